/*
 * Shows one vehicle ownership in a property dialog and writes the edits back to it.
 * ShowDialog(int) loads the record, or starts a new one for an ID of 0 or less, and
 * ShowDialog(BO.Owner) builds one row per field from the record's values before showing the dialog
 * modally. When Save is pressed, the base dialog calls WriteFields to copy the controls into the
 * record, checks the record and saves it, and Saved then notes the change in ChangedData; Delete
 * ends in Deleted instead.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits an ownership of a vehicle: the owner, when and at what readings it began and ended.
    /// </summary>
    class OwnerDetail : PropsForm
    {
        private ComboBox cmb_Vehicle;
        private Controls.Component.ContactSelection uc_Owner;
        private CalvoVex.NumberBox.NumberBox txt_OwnerNumber;
        private CalvoVex.DatePicker.DatePicker dt_From;
        private CalvoVex.NumberBox.NumberBox txt_MileageFrom;
        private CalvoVex.DatePicker.DatePicker dt_To;
        private CalvoVex.NumberBox.NumberBox txt_MileageTo;
        private TextBox txt_Notes;

        private BO.Owner mobj_Owner
        {
            get { return (BO.Owner)mobj_BO; }
            set { BO_Object = value; }
        }

        public OwnerDetail()
        {
            Text = "Owner";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Owner oOwner = new BO.Owner();
            if (i_ID > 0) oOwner.Load(i_ID);
            return ShowDialog(oOwner);
        }

        internal DialogResult ShowDialog(BO.Owner _Owner)
        {
            mobj_Owner = _Owner;
            // VehicleItems leaves out deleted vehicles. An owner whose CarID is not in the list,
            // such as 0 for a new record, opens with the first vehicle chosen, and saving writes
            // that vehicle's ID.
            cmb_Vehicle = AddCombo("Vehicle", VehicleItems(), _Owner.CarID);
            uc_Owner = AddContact("Owner", _Owner.ContactID, _Owner.CarID);
            txt_OwnerNumber = AddNumber("Owner number", _Owner.OwnerNumber, 0, "");
            dt_From = AddDate("Date from", _Owner.DateFrom);
            txt_MileageFrom = AddNumber(LabelText.Odometer + " from", _Owner.DistanceFrom, 0, "");
            // An end date earlier than 1 Jan 1900 is shown blank and is saved back as 1 Jan 1900
            // unless the user picks a date.
            dt_To = AddDate("Date to", _Owner.DateTo);
            txt_MileageTo = AddNumber(LabelText.Odometer + " to", _Owner.DistanceTo, 0, "");
            txt_Notes = AddNotes("Notes", _Owner.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Owner.CarID = ComboID(cmb_Vehicle);
            mobj_Owner.ContactID = uc_Owner.ContactID;
            // The boxes show no decimals, and the cast drops any fraction, so 12345.7 is stored as
            // 12345.
            mobj_Owner.OwnerNumber = (int)txt_OwnerNumber.Amount;
            mobj_Owner.DateFrom = dt_From.Value;
            mobj_Owner.DistanceFrom = (int)txt_MileageFrom.Amount;
            mobj_Owner.DateTo = dt_To.Value;
            mobj_Owner.DistanceTo = (int)txt_MileageTo.Amount;
            mobj_Owner.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Owner, mobj_Owner.ID, mobj_Owner, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Owner, mobj_Owner.ID, mobj_Owner, IsNew, true));
        }
    }
}
