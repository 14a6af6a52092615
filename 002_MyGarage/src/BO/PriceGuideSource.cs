/*
 * Edits one price guide source record. Each property reads or writes a field of the
 * Props.PriceGuideSource held as BaseProps. Strings and the picture go through SetValue, while the
 * three colours are assigned directly and followed by MakeDirty. Name carries the only validation
 * rule, checked again on every set. Load(int) fetches the row through the data component and hands
 * it to Load(DataRow), which copies every column and finishes with BeginEdit.
 */
using System;
using System.Data;
using System.Drawing;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A source of price guides (a magazine or website) with the captions of its three values,
    /// for instance the prices of a vehicle in three conditions.
    /// </summary>
    internal class PriceGuideSource : BusinessObject
    {
        /// <summary>
        /// Typed view of BaseProps. The constructor assigns it before any property is touched,
        /// since every property reads and writes through it.
        /// </summary>
        Props.PriceGuideSource MyProps
        {
            get { return (Props.PriceGuideSource)BaseProps; }
            set { BaseProps = value; }
        }

        public PriceGuideSource()
        {
            objDC = new DC.PriceGuideSource();
            MyProps = new Props.PriceGuideSource();
            // Setting Name to "" runs the rule check at once, so a new source starts with the
            // missing-name rule evaluated as broken.
            Name = "";
        }

        public string Name
        {
            get { return MyProps.Name; }
            set
            {
                SetValue(ref MyProps.Name, value);
                // Checked after the value is stored, so the rule follows the current name: it is
                // broken for "" and cleared by any other string.
                RuleBroken("Source must have a name", MyProps.Name == "");
            }
        }

        public string ValueCaption1
        {
            get { return MyProps.ValueCaption1; }
            set { SetValue(ref MyProps.ValueCaption1, value); }
        }

        public string ValueCaption2
        {
            get { return MyProps.ValueCaption2; }
            set { SetValue(ref MyProps.ValueCaption2, value); }
        }

        public string ValueCaption3
        {
            get { return MyProps.ValueCaption3; }
            set { SetValue(ref MyProps.ValueCaption3, value); }
        }

        public string ValueDescription1
        {
            get { return MyProps.ValueDescription1; }
            set { SetValue(ref MyProps.ValueDescription1, value); }
        }

        public string ValueDescription2
        {
            get { return MyProps.ValueDescription2; }
            set { SetValue(ref MyProps.ValueDescription2, value); }
        }

        public string ValueDescription3
        {
            get { return MyProps.ValueDescription3; }
            set { SetValue(ref MyProps.ValueDescription3, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        public Color ColourCondition1
        {
            get { return MyProps.ColourCondition1; }
            // Each colour set calls MakeDirty unconditionally, even when the new colour equals the
            // old one.
            set { MyProps.ColourCondition1 = value; MakeDirty(); }
        }

        public Color ColourCondition2
        {
            get { return MyProps.ColourCondition2; }
            set { MyProps.ColourCondition2 = value; MakeDirty(); }
        }

        public Color ColourCondition3
        {
            get { return MyProps.ColourCondition3; }
            set { MyProps.ColourCondition3 = value; MakeDirty(); }
        }

        public Image Picture
        {
            get { return MyProps.Picture; }
            set { SetValue(ref MyProps.Picture, value); }
        }

        public override string ToString()
        {
            return Name;
        }

        public override void Load(int i_Index)
        {
            // Fetches the row by ID and reuses the row loader. If Fetch returns null,
            // Load(DataRow) only sets DeleteOnSave.
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // Set before the null check, so DeleteOnSave is true even when no row arrives. For a
            // real row it is overwritten below from the Deleted column.
            DeleteOnSave = true;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["ID"]);
                Name = DBFunctions.GetField_String(oRow["Name"]);
                ValueCaption1 = DBFunctions.GetField_String(oRow["ValueCaption1"]);
                ValueCaption2 = DBFunctions.GetField_String(oRow["ValueCaption2"]);
                ValueCaption3 = DBFunctions.GetField_String(oRow["ValueCaption3"]);
                ValueDescription1 = DBFunctions.GetField_String(oRow["ValueDescription1"]);
                ValueDescription2 = DBFunctions.GetField_String(oRow["ValueDescription2"]);
                ValueDescription3 = DBFunctions.GetField_String(oRow["ValueDescription3"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                // Colours are stored as 32-bit ARGB integers. A stored 0 becomes fully transparent
                // black.
                ColourCondition1 = Color.FromArgb(DBFunctions.GetField_Int32(oRow["ColourCondition1"]));
                ColourCondition2 = Color.FromArgb(DBFunctions.GetField_Int32(oRow["ColourCondition2"]));
                ColourCondition3 = Color.FromArgb(DBFunctions.GetField_Int32(oRow["ColourCondition3"]));
                // The picture column may be null or an empty byte array, and both leave Picture
                // null instead of being decoded.
                byte[] b_Picture = oRow["Picture"] as byte[];
                Picture = (b_Picture != null && b_Picture.Length > 0) ? DBFunctions.GetField_Image(b_Picture) : null;
                // Writes the backing field directly, replacing the true set at the top with the
                // stored deleted flag.
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called last, once every property holds the value from the row.
                BeginEdit();
            }
        }
    }
}
