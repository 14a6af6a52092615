/*
 * Edits one road tax or SORN record. Each property reads or writes a field of the Props.VEDRecord
 * held as BaseProps through SetValue. The derived properties work out when the period ended, the
 * cost per month, the display label and whether the record covers today. They can also fetch the
 * record's picture from the store. Load(int) fetches the row and passes it to Load(DataRow), which
 * copies every column and ends with BeginEdit.
 */
using System;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A road tax (VED) purchase of a vehicle, or a SORN declaration, with the period it covers.
    /// </summary>
    internal class VEDRecord : BusinessObject
    {
        /// <summary>
        /// Typed view of BaseProps. The constructor assigns it before any property setter can run.
        /// </summary>
        Props.VEDRecord MyProps
        {
            get { return (Props.VEDRecord)BaseProps; }
            set { BaseProps = value; }
        }

        public VEDRecord()
        {
            objDC = new DC.VEDRecord();
            MyProps = new Props.VEDRecord();
        }

        public int CarID
        {
            get { return MyProps.CarID; }
            set { SetValue(ref MyProps.CarID, value); }
        }

        public decimal Cost
        {
            get { return MyProps.Cost; }
            set { SetValue(ref MyProps.Cost, value); }
        }

        public DateTime DatePurchased
        {
            get { return MyProps.DatePurchased; }
            set { SetValue(ref MyProps.DatePurchased, value); }
        }

        public DateTime DateValidFrom
        {
            get { return MyProps.DateValidFrom; }
            set { SetValue(ref MyProps.DateValidFrom, value); }
        }

        public int Duration
        {
            get { return MyProps.Duration; }
            set { SetValue(ref MyProps.Duration, value); }
        }

        public DateTime DateValidTo
        {
            get { return MyProps.DateValidTo; }
            set { SetValue(ref MyProps.DateValidTo, value); }
        }

        public bool IsSORN
        {
            get { return MyProps.IsSORN; }
            set { SetValue(ref MyProps.IsSORN, value); }
        }

        public bool Surrendered
        {
            get { return MyProps.Surrendered; }
            set { SetValue(ref MyProps.Surrendered, value); }
        }

        public DateTime DateSurrendered
        {
            get { return MyProps.DateSurrendered; }
            set { SetValue(ref MyProps.DateSurrendered, value); }
        }

        public int OdometerAtPurchase
        {
            get { return MyProps.OdometerAtPurchase; }
            set { SetValue(ref MyProps.OdometerAtPurchase, value); }
        }

        public int OdometerAtSurrender
        {
            get { return MyProps.OdometerAtSurrender; }
            set { SetValue(ref MyProps.OdometerAtSurrender, value); }
        }

        public string PurchasedFrom
        {
            get { return MyProps.PurchasedFrom; }
            set { SetValue(ref MyProps.PurchasedFrom, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        /// <summary>
        /// When the period ended: the day it was surrendered, or the end of its validity.
        /// </summary>
        public DateTime DateFinished
        {
            // A surrender cuts the period short. When Surrendered is false, DateSurrendered is
            // ignored and the validity end is used.
            get { return Surrendered ? DateSurrendered : DateValidTo; }
        }

        /// <summary>
        /// What the record costs a month; a SORN costs nothing.
        /// </summary>
        public decimal MonthlyCost
        {
            get
            {
                // SORN records and a Duration of zero or less give 0, which also keeps the
                // division below from ever dividing by zero.
                if (IsSORN || Duration <= 0) return 0;
                // Cost is split evenly over Duration and rounded to two places with decimal's
                // default banker's rounding. 165 over 12 gives 13.75, and 100 over 3 gives 33.33.
                return Math.Round(Cost / Duration, 2);
            }
        }

        public string TypeText
        {
            // The mileage history appends " purchase" to this text for its tax points.
            get { return IsSORN ? LabelText.SORN : LabelText.Tax; }
        }

        /// <summary>
        /// The record covers today: it is the vehicle's current tax or SORN.
        /// </summary>
        public bool IsConnectedToCar
        {
            // Times of day are dropped and both ends count, so a record that starts today or ends
            // today is current. The end is DateFinished, so a surrendered record stops counting
            // after its surrender date.
            get { return DateValidFrom.Date <= DateTime.Now.Date && DateTime.Now.Date <= DateFinished.Date; }
        }

        /// <summary>
        /// The picture of the tax disc or letter, kept as an image of the record.
        /// </summary>
        public Picture Picture
        {
            get
            {
                // A new Picture is built and loaded on every read, so each read goes to the store
                // and returns a separate object.
                Picture oPicture = new Picture(ID, PARENT_TYPES.PARENT_TYPE_VED);
                oPicture.Load();
                return oPicture;
            }
        }

        public bool HasPicture
        {
            // The ID check comes first, so a record with no positive ID answers false without
            // loading a picture.
            get { return ID > 0 && !Picture.IsNew; }
        }

        public override string ToString()
        {
            // Uses DateFinished, so a surrendered record shows its surrender date as the end of
            // the range.
            return TypeText + " " + DateValidFrom.ToString(Constants.FORMAT_DATE) + " - " + DateFinished.ToString(Constants.FORMAT_DATE);
        }

        public override void Load(int i_Index)
        {
            // Fetches the row by ID and reuses the row loader below.
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // Set before the null check, so DeleteOnSave is true even without a row. For a real
            // row it is overwritten from the Deleted column.
            DeleteOnSave = true;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["VEDRecordID"]);
                CarID = DBFunctions.GetField_Int32(oRow["CarID"]);
                Cost = DBFunctions.GetField_Decimal(oRow["Cost"]);
                DatePurchased = DBFunctions.GetField_DateTime(oRow["DatePurchased"]);
                DateValidFrom = DBFunctions.GetField_DateTime(oRow["DateValidFrom"]);
                Duration = DBFunctions.GetField_Int32(oRow["Duration"]);
                DateValidTo = DBFunctions.GetField_DateTime(oRow["DateValidTo"]);
                IsSORN = DBFunctions.GetField_Bool(oRow["IsSORN"]);
                Surrendered = DBFunctions.GetField_Bool(oRow["Surrendered"]);
                DateSurrendered = DBFunctions.GetField_DateTime(oRow["DateSurrendered"]);
                OdometerAtPurchase = DBFunctions.GetField_Int32(oRow["OdometerAtPurchase"]);
                OdometerAtSurrender = DBFunctions.GetField_Int32(oRow["OdometerAtSurrender"]);
                PurchasedFrom = DBFunctions.GetField_String(oRow["PurchasedFrom"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                // Writes the backing field directly, replacing the true set at the top with the
                // stored flag.
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called last, once every property holds the value from the row.
                BeginEdit();
            }
        }
    }
}
