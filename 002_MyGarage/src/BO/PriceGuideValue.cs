/*
 * Maps one price guide value row onto a business object holding three decimal amounts, a date
 * stamp and a parent key, and can render it as a grid row with the amounts shown as currency. Load
 * fetches the row through the data-access object, assigns each field through its property setter,
 * and then calls BeginEdit. LUT_Item holds the type, key and description of a lookup entry and
 * saves itself to the LUT table, inserting when its key is zero and updating otherwise. FuelType
 * is a lookup item preset to the fuel type.
 */
using System;
using MyGarage.DC;
using System.Data.SqlClient;
using MyGCore;

namespace MyGarage.BO
{
    class PriceGuideValue:BusinessObject
    {
        private MyGarage.Props.PriceGuideValue MyProps
        {
            get { return (Props.PriceGuideValue)BaseProps; }
            set { BaseProps = value; }
        }
        /// <summary>
        /// The constructor pairs the object with its own data-access object and an empty property
        /// holder; Load and every accessor rely on both being set.
        /// </summary>
        public PriceGuideValue()
        {
            objDC = new DC.PriceGuideValue();
            MyProps = new MyGarage.Props.PriceGuideValue();
        }

        public decimal Value1
        {
            get { return MyProps.Value1; }
            set { SetValue(ref MyProps.Value1, value); }
        }

        public decimal Value2
        {
            get { return MyProps.Value2; }
            set { SetValue(ref MyProps.Value2, value); }
        }

        public decimal Value3
        {
            get { return MyProps.Value3; }
            set { SetValue(ref MyProps.Value3, value); }
        }

        public DateTime DateStamp
        {
            get { return MyProps.DateStamp; }
            // The rule is checked against the value just stored, so a default DateTime, whose
            // Ticks is zero, makes the condition passed to RuleBroken true.
            set { SetValue(ref MyProps.DateStamp, value);RuleBroken("DateStamp must exist", MyProps.DateStamp.Ticks == 0); }
        }

        public int PriceGuideID
        {
            get { return MyProps.PriceGuideID; }
            // A parent key of zero makes the rule condition true.
            set { SetValue(ref MyProps.PriceGuideID, value); RuleBroken("Parent ID", MyProps.PriceGuideID == 0); }
        }

        public override void Load(int i_Index)
        {
            System.Data.DataRow dr = objDC.Fetch(i_Index);
            // When Fetch returns null, the object keeps the values it already holds and BeginEdit
            // is not called.
            if (dr != null)
            {
                ID = DBFunctions.GetField_Int32(dr["PriceGuideValueID"]);
                PriceGuideID = DBFunctions.GetField_Int32(dr["PriceGuideID"]);
                DateStamp = DBFunctions.GetField_DateTime(dr["DateStamp"]);
                Value1 = DBFunctions.GetField_Decimal(dr["Value1"]);
                Value2 = DBFunctions.GetField_Decimal(dr["Value2"]);
                Value3 = DBFunctions.GetField_Decimal(dr["Value3"]);
                // BeginEdit runs only after every field has been assigned through its setter.
                BeginEdit();
            }
        }

        public System.Windows.Forms.DataGridViewRow DataGridViewRow(System.Windows.Forms.DataGridView dGrid)
        {
            System.Windows.Forms.DataGridViewRow dr = new System.Windows.Forms.DataGridViewRow();
            dr.CreateCells(dGrid);
            // The values must follow the column order of the grid passed to CreateCells; "C" uses
            // the current culture, so 1234.5 shows as $1,234.50 under en-US.
            dr.SetValues(new object[]{ID.ToString(),DateStamp,Value1.ToString("C"),Value2.ToString("C"),Value3.ToString("C")});
            return dr;
        }
    }
    class LUT_Item
    {
        public LUT_TYPES LUT_Type
        {
            get { return mi_Type; }
            set { mi_Type = value; }
        }
        /// <summary>
        /// New items default to the category type unless a caller or subclass sets another.
        /// </summary>
        LUT_TYPES mi_Type = LUT_TYPES.LUT_TYPE_CATEGORY;
        int mi_ID;
        public int ID
        {
            get { return mi_ID; }
            set { mi_ID = value; }
        }

        string ms_Description;
        public string Description
        {
            get { return ms_Description; }
            set { ms_Description = value; }
        }
        public LUT_Item() { }
        public LUT_Item(int _ID, string _Description)
        {
            mi_ID = _ID;
            ms_Description = _Description;
        }

        public override string ToString()
        {
            return Description;
        }

        public void Save()
        {
            string sqlCommand="";
            // A zero key marks an item that has not been stored yet.
            if (mi_ID == 0)
            {
                sqlCommand = "INSERT INTO [LUT] (Type,Description) values(@Type,@Description)";
            }
            else
            {
                // An update rewrites only the description; the stored type is left unchanged.
                sqlCommand = "UPDATE [LUT] SET Description = @Description where LUTID =@LUTID";
            }

            DBConnection conn = DBConnection.Instance;
            SqlCommand oSQLComm = new SqlCommand(sqlCommand);
            oSQLComm.Parameters.Add(new SqlParameter("@Description", (object)ms_Description));
            // All three parameters are added on both branches, and each statement uses only the
            // ones it names.
            oSQLComm.Parameters.Add(new SqlParameter("@LUTID", (object)mi_ID));
            oSQLComm.Parameters.Add(new SqlParameter("@Type", (object)(int)mi_Type));

            // An insert gives back the new key, so later saves take the update branch; an update
            // gives back a row count, which is not the key and is not kept.
            int i_Result = conn.WriteData(oSQLComm);
            if (mi_ID == 0)
                mi_ID = i_Result;
        }
    }

    class FuelType : LUT_Item
    {
        public FuelType()
        {
            // Setting the type here means Save inserts a new fuel type entry.
            this.LUT_Type = MyGarage.LUT_TYPES.LUT_TYPE_FUEL;
        }
    }
}
