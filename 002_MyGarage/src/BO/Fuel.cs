/*
 * Wraps one fuel purchase around a Props.Fuel record. Setters go through SetValue, Load copies a
 * data row into them and then calls BeginEdit, and the data layer object made in the constructor
 * fetches that row by ID. Quantities live in litres. Report_Amount and Report_Price convert them
 * to the fuel units chosen in the options each time they are read, and TotalAmount multiplies
 * litres by the per-litre price.
 */
using System;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// One fuel purchase of a vehicle: litres, price per litre, odometer and whether the tank was
    /// filled.
    /// </summary>
    class Fuel : BusinessObject
    {
        /// <summary>
        /// A typed view of the base class's BaseProps. Every property below reads and writes
        /// through it, so the constructor sets it before any of them is used.
        /// </summary>
        Props.Fuel MyProps
        {
            get { return (Props.Fuel)BaseProps; }
            set { BaseProps = value; }
        }

        public Fuel()
        {
            objDC = new DC.Fuel();
            MyProps = new Props.Fuel();
            // The defaults the options set for a new purchase.
            MyProps.IsFull = Properties.Options.Default.FuelDefaultIsFull;
            // Setting CarID to 0 runs its rule check, so a new purchase starts with the "must have
            // a vehicle" rule broken until a vehicle is assigned.
            CarID = 0;
        }

        public int CarID
        {
            get { return MyProps.CarID; }
            set
            {
                SetValue(ref MyProps.CarID, value);
                // The condition is passed again on each set, so the check follows the latest ID; 0
                // is the only value that counts as missing.
                RuleBroken("Fuel must have a vehicle", MyProps.CarID == 0);
            }
        }

        public DateTime DateStamp
        {
            get { return MyProps.DateStamp; }
            set { SetValue(ref MyProps.DateStamp, value); }
        }

        /// <summary>
        /// Always held in litres, whatever units the purchase was entered in.
        /// </summary>
        public float Litres
        {
            get { return MyProps.Litres; }
            set { SetValue(ref MyProps.Litres, value); }
        }

        /// <summary>
        /// Price per litre.
        /// </summary>
        public decimal Price
        {
            get { return MyProps.Price; }
            set { SetValue(ref MyProps.Price, value); }
        }

        public int Milage
        {
            get { return MyProps.Milage; }
            set { SetValue(ref MyProps.Milage, value); }
        }

        public string FillingStation
        {
            get { return MyProps.FillingStation; }
            set { SetValue(ref MyProps.FillingStation, value); }
        }

        public int FuelTypeID
        {
            get { return MyProps.FuelTypeID; }
            set { SetValue(ref MyProps.FuelTypeID, value); }
        }

        public bool IsFull
        {
            get { return MyProps.IsFull; }
            set { SetValue(ref MyProps.IsFull, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        /// <summary>
        /// What the purchase cost: litres times price per litre.
        /// </summary>
        public float TotalAmount
        {
            // Price is a decimal cast to float here, so the total carries float rounding. For
            // example, 40 litres at 1.50 gives 60.
            get { return Litres * (float)Price; }
        }

        /// <summary>
        /// The quantity in the units the options choose for fuel purchases.
        /// </summary>
        public float Report_Amount
        {
            get
            {
                // The options are read on every access, so a change of units shows on the next
                // read without reloading the purchase. Any setting other than the two gallon kinds
                // leaves the litres unconverted.
                switch ((Enums.QUANTITY_TYPES)Properties.Options.Default.FuelDefaultUnits)
                {
                    case Enums.QUANTITY_TYPES.IMPGALLONS: return Conversions.LitresToImpGallons(Litres);
                    case Enums.QUANTITY_TYPES.USGALLONS: return Conversions.LitresToUSGallons(Litres);
                    default: return Litres;
                }
            }
        }

        /// <summary>
        /// The price per unit of the options' fuel units.
        /// </summary>
        public float Report_Price
        {
            get
            {
                // A zero converted amount would divide by zero, so the stored price per litre is
                // returned unchanged instead.
                if (Report_Amount == 0) return (float)Price;
                // This is total cost over converted quantity. For example, 40 litres at 1.50 cost
                // 60; if the conversion gives 8.8 gallons, this reads about 6.82 per gallon.
                return TotalAmount / Report_Amount;
            }
        }

        public string CarDescription
        {
            // Looked up in the shared vehicle cache on each read, not stored with the purchase.
            get { return General.CacheData.Instance.get_ROVehicle(CarID).Description; }
        }

        public override string ToString()
        {
            return DateStamp.ToString(Constants.FORMAT_DATE) + " " + Litres.ToString("0.00") + " " + LabelText.DefaultFuelPurchaseUnits;
        }

        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // DeleteOnSave is set before the row is checked. When a row is present,
            // mb_DeleteOnSave is then replaced from its Deleted column.
            DeleteOnSave = true;
            if (oRow != null)
            {
                // The values go through the property setters, so CarID's rule check also runs for
                // the loaded vehicle.
                ID = DBFunctions.GetField_Int32(oRow["FuelID"]);
                CarID = DBFunctions.GetField_Int32(oRow["CarID"]);
                DateStamp = DBFunctions.GetField_DateTime(oRow["DateStamp"]);
                Litres = DBFunctions.GetField_Single(oRow["Litres"]);
                Price = DBFunctions.GetField_Decimal(oRow["Price"]);
                Milage = DBFunctions.GetField_Int32(oRow["Milage"]);
                FillingStation = DBFunctions.GetField_String(oRow["FillingStation"]);
                FuelTypeID = DBFunctions.GetField_Int32(oRow["FuelTypeID"]);
                IsFull = DBFunctions.GetField_Bool(oRow["IsFull"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called only when a row was found, after every field has been copied.
                BeginEdit();
            }
        }
    }
}
