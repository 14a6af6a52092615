/*
 * Edits a contact in a dialogue built one row per field. ShowDialog(int) loads the contact for a
 * positive ID or starts a blank one. The object overload then sets it as the form's business
 * object, adds each control, decides whether Delete is offered and marks the form loaded before
 * showing it. WriteFields copies the edited values back onto that same object, and Saved and
 * Deleted record the change as a Contact DCItem.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a contact: names, address, telephone numbers, web and categories, and whether it is
    /// an insurer. A contact may be deleted unless CheckDeleteAllowed says otherwise.
    /// </summary>
    public class ContactDetails : PropsForm
    {
        private TextBox txt_ListName;
        private TextBox txt_BusinessName;
        private TextBox txt_ContactName;
        private TextBox txt_Address1;
        private TextBox txt_Address2;
        private TextBox txt_Address3;
        private TextBox txt_Address4;
        private TextBox txt_Postcode;
        private TextBox txt_Telephone;
        private TextBox txt_Mobile;
        private TextBox txt_Fax;
        private TextBox txt_Email;
        private TextBox txt_Website;
        private TextBox txt_Categories;
        private CheckBox chk_Insurer;
        private TextBox txt_Notes;

        /// <summary>
        /// Typed view of the base's business object: the setter goes through BO_Object and the
        /// getter casts mobj_BO back. It has to be set before any field is read or written, because
        /// every field access goes through it.
        /// </summary>
        internal BO.Contact _Contact
        {
            get { return (BO.Contact)mobj_BO; }
            set { BO_Object = value; }
        }

        public ContactDetails()
        {
            Text = "Contact";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Contact oContact = new BO.Contact();
            // An ID of zero or less skips the load, so a blank contact is edited.
            if (i_ID > 0) oContact.Load(i_ID);
            return ShowDialog(oContact);
        }

        internal DialogResult ShowDialog(BO.Contact _Object)
        {
            _Contact = _Object;
            txt_ListName = AddText("List name", _Object.ListName);
            txt_BusinessName = AddText("Business name", _Object.BusinessName);
            txt_ContactName = AddText("Contact name", _Object.ContactName);
            txt_Address1 = AddText("Address", _Object.Address1);
            // The three extra address lines have empty captions, so only the first address line is
            // labelled.
            txt_Address2 = AddText("", _Object.Address2);
            txt_Address3 = AddText("", _Object.Address3);
            txt_Address4 = AddText("", _Object.Address4);
            txt_Postcode = AddText("Postcode", _Object.Postcode);
            txt_Telephone = AddText("Telephone", _Object.Telephone);
            txt_Mobile = AddText("Mobile", _Object.Mobile);
            txt_Fax = AddText("Fax", _Object.Fax);
            txt_Email = AddText("Email", _Object.Email);
            txt_Website = AddText("Website", _Object.Website);
            txt_Categories = AddText("Categories", _Object.Categories);
            // The tick shows INSURER only; a contact of any other type appears unticked.
            chk_Insurer = AddCheck("Insurer", _Object.ContactType == CONTACT_TYPE.INSURER);
            txt_Notes = AddNotes("Notes", _Object.Notes);
            // Runs after every control is added and before b_Loaded is set; being virtual, it lets
            // a subclass change whether Delete is offered.
            CheckDeleteAllowed();
            b_Loaded = true;
            return ShowDialog();
        }

        /// <summary>
        /// Decides whether Delete is offered; a saved contact may be deleted.
        /// </summary>
        internal virtual void CheckDeleteAllowed()
        {
            AllowDelete = !_Contact.IsNew;
        }

        protected override void WriteFields()
        {
            _Contact.ListName = txt_ListName.Text;
            _Contact.BusinessName = txt_BusinessName.Text;
            _Contact.ContactName = txt_ContactName.Text;
            _Contact.Address1 = txt_Address1.Text;
            _Contact.Address2 = txt_Address2.Text;
            _Contact.Address3 = txt_Address3.Text;
            _Contact.Address4 = txt_Address4.Text;
            _Contact.Postcode = txt_Postcode.Text;
            _Contact.Telephone = txt_Telephone.Text;
            _Contact.Mobile = txt_Mobile.Text;
            _Contact.Fax = txt_Fax.Text;
            _Contact.Email = txt_Email.Text;
            _Contact.Website = txt_Website.Text;
            _Contact.Categories = txt_Categories.Text;
            // The tick maps to INSURER or NONE only, so a contact of any other type is saved back
            // as NONE.
            _Contact.ContactType = chk_Insurer.Checked ? CONTACT_TYPE.INSURER : CONTACT_TYPE.NONE;
            _Contact.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            // The item differs from the one in Deleted only in its last argument, false here and
            // true there.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Contact, _Contact.ID, _Contact, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Contact, _Contact.ID, _Contact, IsNew, true));
        }
    }
}
