using System;
using System.Data;

using MyGCore;

using MyGarage.DC;
using MyGarage.General;
using MyGarage.Properties;
using MyGarage.Props;

namespace MyGarage.BO
{
    /// <summary>
    /// Cost object
    /// </summary>
    internal class Cost : BusinessObject
    {
        // Member Variables
        private bool mb_PaidVAT = true; // boolean for whether incurs vat
        private bool mb_CalculatingAmount = false;

        private Task mobj_ParentTask; // parent 

        // Properties
        private MyGarage.Props.Cost MyProps
        {
            get
            {
				return (MyGarage.Props.Cost)this.BaseProps;
            }
            set
            {
                BaseProps = value;
            }
        }

		#region Constants
		
		/// <summary>
		/// Defaults to true, so UnitCost is derived from Amount. Set it to false to derive Amount
		/// from UnitCost.
		/// </summary>
		public bool CalculateBaseOnAmount = true;

		#endregion

		#region Constructors
		
		/// <summary>
		/// New Cost
		/// </summary>
		public Cost()
        {
            objDC = new MyGarage.DC.Cost();
            MyProps = new MyGarage.Props.Cost();
            InitialiseBusinessRules();
        }

        /// <summary>
        /// New cost for a given parent
        /// </summary>
        /// <param name="_PID">Parent ID</param>
        /// <param name="_PType">Parent type</param>
        public Cost(int _PID, PARENT_TYPES _PType)
        {
            objDC = new MyGarage.DC.Cost();
            MyProps = new MyGarage.Props.Cost();
            MyProps.ParentType = _PType;
            MyProps.ParentID = _PID;
            InitialiseBusinessRules();
            PaidVAT = true;
        }

        /// <summary>
        /// Existing cost
        /// </summary>
        /// <param name="_Cost">Cost to copy</param>
        public Cost(Cost _Cost)
        {
            // Unlike the other constructors, this one doesn't call InitialiseBusinessRules. Every
            // value comes from the source cost.
            objDC = new MyGarage.DC.Cost();
            MyProps = new MyGarage.Props.Cost();
            // Amount is copied before Quantity, UnitCost and VATRate. Each setter recalculates
            // from whatever has been copied so far, so the final figures depend on this order.
            Amount = _Cost.Amount;
            this.CostType = _Cost.CostType;
            this.DateStamp = _Cost.DateStamp;
            this.Estimate = _Cost.Estimate;
            this.ID = _Cost.ID;
            this.Item = _Cost.Item;
            this.Notes = _Cost.Notes;
            MyProps.ParentID = _Cost.ParentID;
            MyProps.ParentType = _Cost.ParentType;
            this.Quantity = _Cost.Quantity;
            this.Supplier = _Cost.Supplier;
            this.SupplierCode = _Cost.SupplierCode;
            this.SupplierContactID = _Cost.SupplierContactID;
            this.UnitCost = _Cost.UnitCost;
            this.VATRate = _Cost.VATRate;
        }

		#endregion

		/// <summary>
		/// Called by the constructor to setup the basic business rules
		/// </summary>
		private void InitialiseBusinessRules()
        {
            this.Amount = 0;
            this.Item = "";
            this.Quantity = 0;
            this.UnitCost = 0;
            // Setting VATRate here runs CalculateAmounts. With Quantity at zero, nothing is
            // derived yet.
            this.VATRate = DEFAULT_VAT;
        }

        // Public Get/Set

        public DateTime DateStamp
        {
            get { return MyProps.DateStamp; }
            set { SetValue(ref MyProps.DateStamp, value); }
        }

        public string Item
        {
            get { return MyProps.Item; }
            set
            {
                SetValue(ref MyProps.Item, value, 64);
                // The rule is checked against the stored value, after SetValue has applied its
                // 64-character limit.
                RuleBroken("Must specify the item", MyProps.Item == "");
            }
        }

        public bool Estimate
        {
            get { return MyProps.Estimate; }
            set { MyProps.Estimate = value; }
        }

        /// <summary>
        /// Cost Type
        /// </summary>
        public int CostType
        {
			get { return MyProps.CostType; }
			set { SetValue(ref MyProps.CostType, value); }
        }

        public string SupplierCode
        {
            get { return MyProps.SupplierCode; }
            set { SetValue(ref MyProps.SupplierCode, value, 50); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

		/// <summary>
		/// Stores the ID of a supplier contact (if there is one)
		/// </summary>
		public int SupplierContactID
        {
            get { return MyProps.SupplierContactID; }
            set
            {
                SetValue(ref MyProps.SupplierContactID, value);
                // A supplier not named follows the contact (the import sets only the ID).
                if (MyProps.Supplier == "" && value > 0) Supplier = Task.ContactName(value);
            }
        }

		/// <summary>
		/// Gets the parent task object
		/// </summary>
		public Task ParentTask
        {
            get
            {
                // Loaded lazily, and only for costs whose parent is a task. Other parent types
                // return null unless a task has been assigned.
                if ((mobj_ParentTask == null) && (ParentType == PARENT_TYPES.PARENT_TYPE_TASK))
                {
                    mobj_ParentTask = new Task();
                    mobj_ParentTask.Load(ParentID);
                }
                return mobj_ParentTask;
            }
            set { mobj_ParentTask = value;}
        }

		/// <summary>
		/// Gets the ID of the cost's parent
		/// </summary>
		public int ParentID
        {
            get
            {
				return MyProps.ParentID;
            }
        }

		/// <summary>
		/// Gets the type of the cost's parent
		/// </summary>
		public PARENT_TYPES ParentType
        {
            get
            {
				return MyProps.ParentType;
            }
        }

		/// <summary>
		/// gets the description of a cost Type
		/// </summary>
		public string CostTypeText
        {
            get
            {
                // gets description for a cost type
                if (CostType > 0)
                {
                    try
                    {
                        return CacheData.Instance.CostTypes.CostFromType(CostType).Description;
                    }
                    catch
                    {
                        return "Cost Type Error";
                    }
                }
                return "";
            }
        }

		/// <summary>
		/// Gets the default VAT rate
		/// </summary>
		private float DEFAULT_VAT
        {
            get
            {
                return (float)MyGarage.Properties.Options.Default.DefaultVAT;
            }
        }

		/// <summary>
		/// Free text for supplier name
		/// </summary>
		public string Supplier
        {
            get { return MyProps.Supplier; }
			set 
			{ 
				MyProps.Supplier = value;
				// Truncate very long values - was being used in a very silly way by users!
				if (MyProps.Supplier.Length > 32)
				{
					MyProps.Supplier = MyProps.Supplier.Substring(0,32);
				}
			}

        }

        /// <summary>
        /// Gets/Sets the VAT Rate
        /// </summary>
        public float VATRate
        {
            get 
            {
                return MyProps.VATRate;
            }
            set 
            { 
                SetValue(ref MyProps.VATRate, value);
                // Some costs exc. vat and so need to do something
                CalculateAmounts();
            }
        }

		/// <summary>
		/// Quantity of the item
		/// </summary>
		public float Quantity
        {
			get { return MyProps.Quantity; }
			set 
			{
				SetValue(ref MyProps.Quantity, value);
				// Some costs exc. vat and so need to do something
				CalculateAmounts();
				// The check runs after the recalculation, so a quantity of zero or less is still
				// stored and only marks the rule as broken.
				RuleBroken("Quantity must be greater than 0", MyProps.Quantity <= 0);
			}
        }

		/// <summary>
		/// Unit cost of item (inc VAT)
		/// </summary>
		public decimal UnitCost
        {
			get { return MyProps.UnitCost; }
			set 
			{ 
				SetValue(ref MyProps.UnitCost, value);
				// Some costs exc. vat and so need to do something
				CalculateAmounts();
			}
        }

		/// <summary>
		/// Total cost of item inc VAT
		/// </summary>
		public decimal Amount
        {
			get { return MyProps.Amount; }
			set 
			{ 
				SetValue(ref MyProps.Amount, value); 
				// Some costs exc. vat and so need to do something
				CalculateAmounts(); 
			}
        }

		/// <summary>
		/// Gets the VAT component of the cost
		/// </summary>
		public decimal VATAmount
        {
            get
            {
                if (PaidVAT)
                {
                    // return the vat
                    return (Amount - (UnitCost * (decimal)(float)Quantity));
                }
                // else return 0
                return 0;
            }
        }

        // Methods

        public override void Load(int i_Index)
        {
            DataRow oRow;
            oRow = objDC.Fetch(i_Index);
            Load(oRow);
        }

        public void Load(DataRow oRow)
        {
            // always paid VAT when loaded
            PaidVAT = true;

            // costs are delete on save as a default
            DeleteOnSave = true;

            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["CostID"]);
                MyProps.DateStamp = DBFunctions.GetField_DateTime(oRow["DateStamp"]);
                // Amount is set before Quantity, UnitCost and VATRate. Each setter recalculates,
                // so the later assignments run the calculation again with the fields already
                // loaded.
                Amount = DBFunctions.GetField_Decimal(oRow["Amount"]);
                Item = DBFunctions.GetField_String(oRow["Item"]);
                MyProps.Supplier = DBFunctions.GetField_String(oRow["Supplier"]);
                MyProps.Estimate = DBFunctions.GetField_Bool(oRow["Estimate"]);
                MyProps.ParentID = DBFunctions.GetField_Int32(oRow["ParentID"]);
                MyProps.ParentType = (PARENT_TYPES)DBFunctions.GetField_Int32(oRow["ParentType"]);
                MyProps.CostType = DBFunctions.GetField_Int32(oRow["CostType"]);
                Quantity = DBFunctions.GetField_Single(oRow["Quantity"]);
                UnitCost = DBFunctions.GetField_Decimal(oRow["UnitCost"]);
                // Written straight to the props, which skips the recalculation the VATRate setter
                // would trigger.
                MyProps.VATRate = DBFunctions.GetField_Single(oRow["VATRate"]);
                MyProps.SupplierCode = DBFunctions.GetField_String(oRow["SupplierCode"]);
                SupplierContactID = DBFunctions.GetField_Int32(oRow["SupplierContactID"]);
                MyProps.Notes = DBFunctions.GetField_String(oRow["Notes"]);
                // This overwrites the default set above with the value of the stored Deleted flag.
                DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]); // unusual

                // most be set to false if no vat rate
                PaidVAT = (VATRate != 0);
            }

            // so no edits count them
            BeginEdit();
        }

		/// <summary>
		/// Whether VAT was paid on the cost
		/// </summary>
		public bool PaidVAT
        {
            get
            {
                // The result is based only on VATRate, never on the stored flag. A zero rate
                // always means no VAT, whatever was last assigned.
                if (VATRate == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                // check for a change in the value
                SetValue(ref mb_PaidVAT, value);

                // changed so set the VATRate
                if (mb_PaidVAT)
                {
                    if (VATRate == 0)
                    {
                        VATRate = DEFAULT_VAT;
                    }
                }
                else
                {
                    VATRate = 0;
                }

                // recalculate vat amounts
                CalculateAmounts();
            }
        }

        /// <summary>
        /// Private method as events are dependent on property values
        /// </summary>
        private void CalculateAmounts()
        {
            // prevent recursion
            if (!mb_CalculatingAmount)
            {
                // The flag is set before the setters below run. Setting UnitCost or Amount calls
                // back into this method, and the flag turns that call into a no-op, so the loop
                // stops.
                mb_CalculatingAmount = true;
                float f;

                // With a quantity of zero or less, no division is tried and both figures stay as
                // they were.
                if (MyProps.Quantity > 0)
                {
                    if (CalculateBaseOnAmount)
                    {
                        // Spreads the total over the quantity. With a total of 120 and a quantity
                        // of 2 this gives 60 per unit. CalculateBaseOnAmount picks which of Amount
                        // and UnitCost is the input and which is derived.
                        UnitCost = MyProps.Amount / (decimal)(float)MyProps.Quantity;

                        // convert based on VAT amount
                        if (PaidVAT)
                        {
                            // Takes VAT back out of the per-unit figure. At a rate of 20, 60 / 1.2
                            // gives 50, so UnitCost holds the price before VAT while Amount holds
                            // the total with VAT. The sum runs in float, so the stored decimal can
                            // pick up float rounding.
                            f = (float)(float)(MyProps.UnitCost) / (1.0f + (float)(MyProps.VATRate) / 100);
                            UnitCost = Convert.ToDecimal(f);
                        }
                    }
                    else
                    {
                        // Works the other way, building the total from the unit price. With a unit
                        // price of 50 and a quantity of 2 this gives 100.
                        Amount = MyProps.UnitCost * (decimal)(float)MyProps.Quantity;
                        // convert based on VAT amount
                        if (PaidVAT)
                        {
                            // Adds VAT to that total. At a rate of 20, 100 + 100 * 20 / 100 gives
                            // 120.
                            f = (float)(float)(MyProps.Amount) + (((float)(float)MyProps.Amount) * (float)(MyProps.VATRate) / 100);
                            Amount = Convert.ToDecimal(f);
                        }
                    }
                }
                mb_CalculatingAmount = false;
            }
        }

		/// <summary>
		/// Returns a representative string for the instance of the object
		/// </summary>
		/// <returns>String representative</returns>
		public override string ToString()
		{
			return Item + " (" + this.Amount.ToString("C") + ")";
		}
	}
}
