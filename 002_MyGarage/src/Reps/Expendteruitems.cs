/*
 * Builds a date-ordered list of spending records for a vehicle report. Expenditures is configured
 * through its public fields (date range, Include flags, selection type and ID), and then Load
 * clears it and runs one SQL query for each enabled category. Each query names its columns
 * DateStamp, ExType, ExDescription, CarDescripton, ExAmount and Mileage, so PopulateFromRow can
 * map every row the same way. Insurance is handled differently: policy IDs are fetched, each
 * policy is loaded as an object, and the car selection is checked in code. Filter and FilteredCars
 * are loaded on first use and kept for the life of the object.
 */
using System;
using System.Data;
using System.Text;
using MyGarage.BO;
using MyGarage.DC;
using MyGCore;
using MyGarage.RO;
using MyGarage.BO.Filter;
using System.Collections.Generic;

namespace MyGarage.Reps
{
	/// <summary>
	/// One report line. ExpenditureType is set by casting the integer ExType column straight to
	/// ExpenItemTypes, so each query's ExType value decides which label ExpenditureTypeString
	/// shows.
	/// </summary>
	public class ExpendItem
	{
		/// <summary>
		/// Every item built in this file overwrites this default with a date from the database or
		/// the policy.
		/// </summary>
		private DateTime m_DateStamp = DateTime.Now;
		private ExpenItemTypes m_ExpenditureType;
		private string m_Description = "";
        private string m_CarDescription = "";
		private decimal m_Amount;
        private int m_Mileage;

		/// <summary>
		/// Gets or sets the date stamp
		/// </summary>
		public DateTime DateStamp
		{
			get { return m_DateStamp; }
			set { m_DateStamp = value; }
		}

		public ExpenItemTypes ExpenditureType
		{
			get { return m_ExpenditureType; }
			set { m_ExpenditureType = value; }
		}

		/// <summary>
		/// Display label for the report. VED uses LabelText.Tax so it matches the description
		/// written by the VED query. None and any value not listed give an empty string.
		/// </summary>
		public string ExpenditureTypeString
		{
			get
			{
				switch (m_ExpenditureType)
				{
					case ExpenItemTypes.None:
						return "";
					case ExpenItemTypes.Fuel:
						return "Fuel";
					case ExpenItemTypes.Task:
						return "Task";
					case ExpenItemTypes.Insurance:
						return "Insurance";
					case ExpenItemTypes.VED:
						return LabelText.Tax;
                    case ExpenItemTypes.VehicleCost:
                        return "Vehicle Cost";
                    case ExpenItemTypes.NonVehicleCost:
                      return "Other Cost";
                    default:
                         return "";
                }
				
			}
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

        public string CarDescription
        {
            get { return m_CarDescription; }
            set { m_CarDescription = value; }
        }

		public decimal Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

        public int Mileage
        {
            get { return m_Mileage; }
            set { m_Mileage = value; }
        }
	}

    /// <summary>
    /// The public fields below act as Load's parameters and must be set before calling it. Headings
    /// reads the same fields, so it describes the settings as they are when it is read.
    /// </summary>
    public class Expenditures : List<ExpendItem>
    {
        #region Class Data

        /// <summary>
        /// Only the date part of StartDate and EndDate reaches the SQL, so both are whole-day
        /// bounds. An EndDate with any time of day still includes that entire day.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        public bool IncludeFuelPurchases = true;
        public bool IncludeInsurance = true;
        public bool IncludeTasks = true;
        public bool IncludeOtherCosts = true;
        /// <summary>
        /// When false, each query that joins Cars adds a condition dropping records dated before
        /// Cars.DatePurchased. Non-vehicle costs and insurance ignore this flag.
        /// </summary>
        public bool IncludePreviousOwners = true;
        public bool IncludeVED = true;
        /// <summary>
        /// True lists each task cost line separately. False sums the costs for each task and date.
        /// </summary>
        public bool ShowTaskBreakdown;
        /// <summary>
        /// Unlike the other Include flags, this defaults to false.
        /// </summary>
        public bool IncludeNonVehicleCost;
        /// <summary>
        /// Read as a car ID for SpecificCar and as a filter ID for CarFilter (passed to
        /// Filter.Load). It is not used for All.
        /// </summary>
        public int SelectionID;
        public ExpenCarSelectionType SelectionType;

        /// <summary>
        /// Lazily filled by the Filter property. It is not reset, so a later change to SelectionID
        /// does not reload it.
        /// </summary>
        private BO.Filter.Filter mobj_Filter;
        /// <summary>
        /// Lazily filled by FilteredCars and shared by every query and by the insurance check.
        /// </summary>
        private RO.Vehicles mobj_FilteredCars;

        #endregion

        #region Loaders

        public void Load()
        {
            // Clearing first means that a repeated Load replaces the items instead of adding
            // duplicates.
            this.Clear();

            DBConnection Conn = DBConnection.Instance;
            StringBuilder SQL = new StringBuilder();

            if (IncludeFuelPurchases)
            {
                // The fuel amount is computed as Price * Litres, and ExType is the literal 1
                // rather than a cast enum value.
                SQL.Append("Select DateStamp, 1 as ExType, CAST(Litres as varchar) + ' Litres of fuel' as ExDescription, Registration as CarDescripton, [Price] * [Litres] as ExAmount, Milage as Mileage From Fuel inner join Cars on Cars.CarID = Fuel.CarID");
                // The dates are written as yyyy-MM-dd and passed to CONVERT with style 102.
                // The range runs up to the start of the day after EndDate, so both EndDate itself
                // and StartDate are kept.
                SQL.Append(" Where Fuel.Deleted = 0 AND Cars.Deleted = 0 AND DateStamp >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND DateStamp < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");
                if (!IncludePreviousOwners)
                {
                    SQL.Append(" AND DateStamp >= Cars.DatePurchased");
                }
                if (SelectionType == ExpenCarSelectionType.SpecificCar)
                    SQL.Append(" AND Fuel.CarID = " + SelectionID.ToString());
                if (SelectionType == ExpenCarSelectionType.CarFilter)
                {
                    // Reading FilteredCarIDs loads the filter and its cars on first use.
                    SQL.Append(" AND Fuel.CarID in( " + FilteredCarIDs + ")");
                }
                this.PopulateFromTable(Conn.FetchDataTable(SQL.ToString()));

            }

            if (IncludeTasks)
            {
                // A fresh builder is needed here, because appending to the fuel SQL would produce
                // one invalid statement.
                SQL = new StringBuilder();

                // With the breakdown, each cost row becomes its own item, and its description is
                // prefixed with the task subject in brackets.
                if (ShowTaskBreakdown)
                {

                    SQL.Append("Select Costs.DateStamp as DateStamp , 2 as ExType, '[' + Tasks.Subject + '] ' + Costs.Item as ExDescription, Cars.Registration as CarDescripton, Amount as ExAmount, Tasks.Milage as Mileage ");
                    SQL.Append(" FROM Costs INNER JOIN Tasks ON Tasks.TaskID = Costs.ParentID INNER JOIN Cars ON Tasks.CarID = Cars.CarID");
                    SQL.Append(" Where Costs.Deleted = 0 And Cars.Deleted = 0 and Tasks.Deleted = 0 AND Costs.ParentType = " + ((int)CostItemParentType.Task).ToString() + " AND Costs.DateStamp >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND Costs.DateStamp < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");
                    if (!IncludePreviousOwners)
                    {
                        SQL.Append(" AND Costs.DateStamp >= Cars.DatePurchased");
                    }
                    if (SelectionType == ExpenCarSelectionType.SpecificCar)
                        SQL.Append(" AND Cars.CarID = " + SelectionID.ToString());
                    if (SelectionType == ExpenCarSelectionType.CarFilter)
                    {
                        // The same cars as the fuel query: the filter's own cars.
                        SQL.Append(" AND Cars.CarID in( " + FilteredCarIDs + ")");
                    }
                }
                else
                {
                    // Without the breakdown, amounts are summed per task and cost date.
                    // Costs.DateStamp is among the grouping columns, so costs of 10 and 15 for one
                    // task on the same day give one item of 25, while the same costs on two days
                    // give two items.
                    SQL.Append("Select Costs.DateStamp as DateStamp , 2 as ExType, Tasks.Subject as ExDescription, Cars.Registration as CarDescripton, sum(Amount) as ExAmount, Tasks.Milage as Mileage ");
                    SQL.Append(" FROM Costs INNER JOIN Tasks ON Tasks.TaskID = Costs.ParentID INNER JOIN Cars ON Tasks.CarID = Cars.CarID");
                    SQL.Append(" Where Costs.Deleted = 0 And Cars.Deleted = 0 and Tasks.Deleted = 0 AND Costs.ParentType = " + ((int)CostItemParentType.Task).ToString() + " AND Costs.DateStamp >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND Costs.DateStamp < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");
                    if (!IncludePreviousOwners)
                    {
                        SQL.Append(" AND Costs.DateStamp >= Cars.DatePurchased");
                    }
                    if (SelectionType == ExpenCarSelectionType.SpecificCar)
                        SQL.Append(" AND Cars.CarID = " + SelectionID.ToString());
                    if (SelectionType == ExpenCarSelectionType.CarFilter)
                    {
                        SQL.Append(" AND Cars.CarID in( " + FilteredCarIDs + ")");
                    }

                    SQL.Append(" Group by Costs.ParentType,Costs.ParentID,Costs.DateStamp,Tasks.Subject,Cars.Registration,Tasks.Milage");
                }

                this.PopulateFromTable(Conn.FetchDataTable(SQL.ToString()));

            }

            if (IncludeOtherCosts)
            {
                SQL = new StringBuilder();
                // Costs attached directly to a car join Costs.ParentID to Cars.CarID. These rows
                // carry a null Mileage, and how it converts is left to DBFunctions.GetField_Int32.
                SQL.Append("Select Costs.DateStamp as DateStamp , " + ((int)ExpenItemTypes.VehicleCost).ToString() + " as ExType, Costs.Item as ExDescription, Cars.Registration as CarDescripton, Amount as ExAmount, null as Mileage ");
                SQL.Append(" FROM Costs INNER JOIN Cars ON Cars.CarID = Costs.ParentID ");
                SQL.Append(" Where Costs.Deleted = 0 And Cars.Deleted = 0 AND Costs.ParentType = " + ((int)CostItemParentType.Car).ToString() + " AND Costs.DateStamp >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND Costs.DateStamp < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");
                
                if (!IncludePreviousOwners)
                {
                    SQL.Append(" AND Costs.DateStamp >= Cars.DatePurchased");
                }

                if (SelectionType == ExpenCarSelectionType.SpecificCar)
                    SQL.Append(" AND Cars.CarID = " + SelectionID.ToString());
                if (SelectionType == ExpenCarSelectionType.CarFilter)
                {
                    SQL.Append(" AND Cars.CarID in( " + FilteredCarIDs + ")");
                }

                this.PopulateFromTable(Conn.FetchDataTable(SQL.ToString()));
            }

            if (IncludeNonVehicleCost)
            {
                SQL = new StringBuilder();
                // This query has no Cars join, an empty car description, and no previous-owner or
                // selection condition. These costs therefore appear whatever SelectionType is.
                SQL.Append("Select Costs.DateStamp as DateStamp , " + ((int)ExpenItemTypes.NonVehicleCost).ToString() + " as ExType, Costs.Item as ExDescription, '' as CarDescripton, Amount as ExAmount, null as Mileage ");
                SQL.Append(" FROM Costs ");
                SQL.Append(" Where Costs.Deleted = 0  AND Costs.ParentType = " + ((int)CostItemParentType.NonVehicle).ToString() + " AND Costs.DateStamp >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND Costs.DateStamp < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");

                this.PopulateFromTable(Conn.FetchDataTable(SQL.ToString()));
            }

            if (IncludeInsurance)
            {
                SQL = new StringBuilder();
                // Only policy IDs are read here. A policy is included when its StartDate falls in
                // the range, and the per-car items are built in ProcessInsurancePolicies.
                SQL.Append("Select PolicyID From InsurancePolicies");
                SQL.Append(" Where StartDate >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND StartDate < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");

                this.ProcessInsurancePolicies(Conn.FetchDataTable(SQL.ToString()));
            }

            if (IncludeVED)
            {
                SQL = new StringBuilder();
                // The VED purchase date serves as the item date, and LabelText.Tax is written
                // inside a SQL string literal to form the description.
                SQL.Append("Select VEDRecords.DatePurchased as DateStamp , " + ((int)ExpenItemTypes.VED).ToString() + " as ExType, '" + LabelText.Tax + " Purchase' as ExDescription, Cars.Registration as CarDescripton, VEDRecords.Cost as ExAmount, VEDRecords.OdometerAtPurchase as Mileage ");
                SQL.Append(" FROM VEDRecords INNER JOIN Cars ON VEDRecords.CarID = Cars.CarID");
                SQL.Append(" Where VEDRecords.Deleted = 0 And Cars.Deleted = 0 AND VEDRecords.DatePurchased >= CONVERT(DATETIME, '" + StartDate.ToString("yyyy-MM-dd") + "', 102) AND VEDRecords.DatePurchased < CONVERT(DATETIME, '" + EndDate.AddDays(1).ToString("yyyy-MM-dd") + "', 102)");
                if (!IncludePreviousOwners)
                {
                    SQL.Append(" AND VEDRecords.DatePurchased >= Cars.DatePurchased");
                }
                if (SelectionType == ExpenCarSelectionType.SpecificCar)
                    SQL.Append(" AND Cars.CarID = " + SelectionID.ToString());
                if (SelectionType == ExpenCarSelectionType.CarFilter)
                {
                    SQL.Append(" AND Cars.CarID in( " + FilteredCarIDs + ")");
                }
                this.PopulateFromTable(Conn.FetchDataTable(SQL.ToString()));
            }

            // Each query adds its rows in its own order, and this sort interleaves all categories
            // by date. List.Sort is not stable, so items with equal DateStamp values may appear in
            // any order.
            this.Sort(delegate(ExpendItem Ex1, ExpendItem Ex2)
            {
                return Ex1.DateStamp.CompareTo(Ex2.DateStamp);
            });
        }
        #endregion

        #region Loading From Db

        /// <summary>
        /// A null table adds nothing.
        /// </summary>
        private void PopulateFromTable(DataTable oTable)
        {
            if (oTable != null)
            {
                foreach (DataRow oRow in oTable.Rows)
                {
                    this.PopulateFromRow(oRow);
                }
            }
        }

        /// <summary>
        /// The column names must match the aliases used in Load, including the CarDescripton
        /// spelling.
        /// </summary>
        private void PopulateFromRow(DataRow oRow)
        {
            if (oRow != null)
            {
                ExpendItem oItem = new ExpendItem();
                oItem.DateStamp = DBFunctions.GetField_DateTime(oRow["DateStamp"]);
                oItem.ExpenditureType = (ExpenItemTypes)DBFunctions.GetField_Int32(oRow["ExType"]);
                oItem.Description = DBFunctions.GetField_String(oRow["ExDescription"]);
                oItem.CarDescription = DBFunctions.GetField_String(oRow["CarDescripton"]);
                oItem.Amount = DBFunctions.GetField_Decimal(oRow["ExAmount"]);
                oItem.Mileage = DBFunctions.GetField_Int32(oRow["Mileage"]);
                this.Add((oItem));
            }
        }

        /// <summary>
        /// Each policy ID is loaded as a full InsurancePolicy, and one item is added for each
        /// vehicle policy. The item is dated by the policy StartDate, and its amount is that car's
        /// CalculatedPremium. The insurance SQL has no car join, so the selection is applied in
        /// code below.
        /// </summary>
        private void ProcessInsurancePolicies(DataTable _Table)
        {
            foreach (DataRow oRow in _Table.Rows)
            {
                MyGarage.BO.InsurancePolicy oPolicy = new MyGarage.BO.InsurancePolicy(0);
                oPolicy.Load(Convert.ToInt32(oRow["PolicyID"]));
                foreach (MyGarage.BO.VehiclePolicy oCarPolicy in oPolicy.CarPolicies)
                {
                    ExpendItem oItem = new ExpendItem();
                    oItem.DateStamp = oPolicy.StartDate;
                    oItem.ExpenditureType = ExpenItemTypes.Insurance;
                    oItem.Description = oPolicy.Insurer.BusinessName + " - " + oPolicy.PolicyNumber;
                    oItem.CarDescription = oCarPolicy.ROVehicle.Registration;
                    oItem.Amount = oCarPolicy.CalculatedPremium;
                    oItem.Mileage = oCarPolicy.Mileage;
                    // For selection types not listed, the item is not added.
                    switch (this.SelectionType)
                    {
                        case ExpenCarSelectionType.All:
                            this.Add(oItem);
                            break;
                        case ExpenCarSelectionType.SpecificCar:
                            if (this.SelectionID == oCarPolicy.CarID)
                                this.Add(oItem);
                            break;
                        case ExpenCarSelectionType.CarFilter:
                            // This is a linear scan of the cached filtered cars. The break stops
                            // after the first match, so each vehicle policy is added at most once.
                            foreach (MyGarage.RO.Vehicle oCar in this.FilteredCars)
                            {
                                if (oCarPolicy.CarID == oCar.ID)
                                {
                                    this.Add(oItem);
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #endregion

        #region Other Props

        /// <summary>
        /// A new list is built on every read. The SpecificCar case loads the vehicle from the
        /// database on each read, and the CarFilter case may trigger the lazy Filter load.
        /// </summary>
        public Headings Headings
        {
            get
            {
                Headings oHeads = new Headings();
                oHeads.Add(new Heading("From " + StartDate.ToShortDateString()));
                oHeads.Add(new Heading("To " + EndDate.ToShortDateString()));
                if (IncludeFuelPurchases)
                    oHeads.Add(new Heading("Includes Fuel Purchases"));
                if (IncludeTasks)
                    oHeads.Add(new Heading("Includes Task Costs"));
                if (IncludeOtherCosts)
                    oHeads.Add(new Heading("Includes Other Vehicle Costs"));
                if (IncludeInsurance)
                    oHeads.Add(new Heading("Includes Insurance Policies"));
                if (IncludeVED)
                    oHeads.Add(new Heading("Includes " + LabelText.Tax + " Purchases"));
                if (IncludePreviousOwners)
                    oHeads.Add(new Heading("Includes Data from previous owners"));
                if (IncludeNonVehicleCost)
                    oHeads.Add(new Heading("Includes Non-Vehicle Costs"));
                switch (SelectionType)
                {
                    case ExpenCarSelectionType.All:
                        oHeads.Add(new Heading("For all vehicles"));
                        break;
                    case ExpenCarSelectionType.SpecificCar:
                        MyGarage.RO.Vehicle oCar = new MyGarage.RO.Vehicle();
                        oCar.Load(SelectionID);
                        oHeads.Add(new Heading("For " + oCar.Description));
                        break;
                    case ExpenCarSelectionType.CarFilter:
                        oHeads.Add(new Heading("Vehicles filtered by " + this.Filter.Name));
                        break;
                    default:
                        break;
                }
                return oHeads;

            }
        }

        /// <summary>
        /// Loaded once, using SelectionID as a vehicle filter ID, and cached afterwards.
        /// </summary>
        private BO.Filter.Filter Filter
        {
            get
            {
                if (mobj_Filter == null)
                {
                    mobj_Filter = new BO.Filter.Filter(FILTER_TYPES.VEHICLES);
                    mobj_Filter.Load(this.SelectionID);
                }
                return mobj_Filter;
            }
        }

        /// <summary>
        /// The list is loaded only if SelectionType is CarFilter at the first read. Otherwise it
        /// stays empty and cached, even if SelectionType changes later.
        /// </summary>
        private RO.Vehicles FilteredCars
        {
            get
            {
                if (mobj_FilteredCars == null)
                {
                    mobj_FilteredCars = new RO.Vehicles();
                    if (this.SelectionType == ExpenCarSelectionType.CarFilter)
                    {
                        mobj_FilteredCars.Filter = this.Filter;
                        mobj_FilteredCars.Load();
                    }
                }
                return mobj_FilteredCars;
            }
        }

        /// <summary>
        /// The IDs of FilteredCars for an IN list. The trailing "0" closes the comma-separated list
        /// and keeps IN valid when no cars match. For example, cars 5 and 9 give "5,9,0", and an
        /// empty filter gives "0".
        /// </summary>
        private string FilteredCarIDs
        {
            get
            {
                string sCarIDs = "";
                // Each car ID is followed by a comma, and the final "0" in the return completes
                // the list.
                foreach (MyGarage.RO.Vehicle oCar in FilteredCars)
                    sCarIDs = sCarIDs + oCar.ID.ToString() + ",";
                return sCarIDs + "0";
            }
        }
        #endregion
    }
	
}
