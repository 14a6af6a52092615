/*
 * Wraps one contact row as an editable business object. Each getter reads a field of the
 * Props.Contact held in BaseProps, and each setter passes a ref to that field through SetValue,
 * except ContactType, which assigns the field and calls MakeDirty itself. Load(int) fetches a row
 * by ID through the data class and passes it to Load(DataRow), which fills every property through
 * its setter and then calls BeginEdit. The insurance policy count is fetched on first read and
 * kept in the props until the next load.
 */
using System;
using System.Data;
using System.Drawing;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A contact: a person or business the household deals with (insurers, suppliers, owners).
    /// </summary>
    class Contact : BusinessObject
    {
        /// <summary>
        /// Casts BaseProps to the contact property set. The constructor assigns one before anything
        /// is read, so the cast holds for objects made here.
        /// </summary>
        protected Props.Contact MyProps
        {
            get { return (Props.Contact)BaseProps; }
            set { BaseProps = value; }
        }

        public Contact()
        {
            objDC = new DC.Contact();
            MyProps = new Props.Contact();
            // Set through the setter so the name rule is evaluated at once; a new contact starts
            // with an empty name and so with the rule's condition true.
            ListName = "";
        }

        public string ListName
        {
            get { return MyProps.ListName; }
            set
            {
                SetValue(ref MyProps.ListName, value);
                // The condition is passed again on every assignment, so setting a non-empty name
                // passes false for it.
                RuleBroken("Contact must have a name", MyProps.ListName == "");
            }
        }

        public string BusinessName
        {
            get { return MyProps.BusinessName; }
            set { SetValue(ref MyProps.BusinessName, value); }
        }

        public string ContactName
        {
            get { return MyProps.ContactName; }
            set { SetValue(ref MyProps.ContactName, value); }
        }

        public string Address1
        {
            get { return MyProps.Address1; }
            set { SetValue(ref MyProps.Address1, value); }
        }

        public string Address2
        {
            get { return MyProps.Address2; }
            set { SetValue(ref MyProps.Address2, value); }
        }

        public string Address3
        {
            get { return MyProps.Address3; }
            set { SetValue(ref MyProps.Address3, value); }
        }

        public string Address4
        {
            get { return MyProps.Address4; }
            set { SetValue(ref MyProps.Address4, value); }
        }

        public string Postcode
        {
            get { return MyProps.Postcode; }
            set { SetValue(ref MyProps.Postcode, value); }
        }

        public string Telephone
        {
            get { return MyProps.Telephone; }
            set { SetValue(ref MyProps.Telephone, value); }
        }

        public string Mobile
        {
            get { return MyProps.Mobile; }
            set { SetValue(ref MyProps.Mobile, value); }
        }

        public string Fax
        {
            get { return MyProps.Fax; }
            set { SetValue(ref MyProps.Fax, value); }
        }

        public string Email
        {
            get { return MyProps.Email; }
            set { SetValue(ref MyProps.Email, value); }
        }

        public string Website
        {
            get { return MyProps.Website; }
            set { SetValue(ref MyProps.Website, value); }
        }

        public string Categories
        {
            get { return MyProps.Categories; }
            set { SetValue(ref MyProps.Categories, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        public CONTACT_TYPE ContactType
        {
            get { return MyProps.ContactType; }
            // Unlike the other setters, this calls MakeDirty even when the value is unchanged.
            set { MyProps.ContactType = value; MakeDirty(); }
        }

        public Image Picture
        {
            get { return MyProps.Picture; }
            set { SetValue(ref MyProps.Picture, value); }
        }

        /// <summary>
        /// Number of insurance policies with this contact as insurer, counted once per load; a
        /// contact not saved (such as the "-- Not Selected --" entry) holds none.
        /// </summary>
        public int InsurancePolicyCount
        {
            get
            {
                // A negative count means not yet fetched. Load sets -1, so the first read after
                // each load queries once and later reads reuse the number. An unsaved contact with
                // ID 0 gets 0 without a query.
                if (MyProps.NumInsurancePolicies < 0)
                    MyProps.NumInsurancePolicies = ID == 0 ? 0 : ((DC.Contact)objDC).PolicyCount(ID);
                return MyProps.NumInsurancePolicies;
            }
        }

        public override string ToString()
        {
            return ListName;
        }

        public override void Load(int i_Index)
        {
            // If Fetch yields a null row, Load(DataRow) changes nothing except DeleteOnSave.
            Load(objDC.Fetch(i_Index));
        }

        public void Load(DataRow oRow)
        {
            // Set before the null check, so even a missing row leaves DeleteOnSave true. For a
            // found row, the field mb_DeleteOnSave is set from the Deleted column near the end.
            DeleteOnSave = true;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["ContactID"]);
                // Values go through the setters, so ListName re-evaluates its rule and the other
                // fields pass through SetValue while loading.
                ContactType = (CONTACT_TYPE)DBFunctions.GetField_Int32(oRow["ContactType"]);
                ListName = DBFunctions.GetField_String(oRow["ListName"]);
                BusinessName = DBFunctions.GetField_String(oRow["BusinessName"]);
                ContactName = DBFunctions.GetField_String(oRow["ContactName"]);
                Address1 = DBFunctions.GetField_String(oRow["Address1"]);
                Address2 = DBFunctions.GetField_String(oRow["Address2"]);
                Address3 = DBFunctions.GetField_String(oRow["Address3"]);
                Address4 = DBFunctions.GetField_String(oRow["Address4"]);
                Postcode = DBFunctions.GetField_String(oRow["Postcode"]);
                Telephone = DBFunctions.GetField_String(oRow["Telephone"]);
                Mobile = DBFunctions.GetField_String(oRow["Mobile"]);
                Fax = DBFunctions.GetField_String(oRow["Fax"]);
                Email = DBFunctions.GetField_String(oRow["Email"]);
                Website = DBFunctions.GetField_String(oRow["Website"]);
                Categories = DBFunctions.GetField_String(oRow["Categories"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                // The as cast gives null for DBNull or anything that is not a byte array. That, or
                // an empty array, leaves the contact with no picture.
                byte[] b_Picture = oRow["Picture"] as byte[];
                Picture = (b_Picture != null && b_Picture.Length > 0) ? DBFunctions.GetField_Image(b_Picture) : null;
                // Reset after the fields are filled so that the policy count is fetched again for
                // this ID.
                MyProps.NumInsurancePolicies = -1;
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called last, once every field holds the stored value.
                BeginEdit();
            }
        }
    }
}
