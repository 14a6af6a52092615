/*
 * Edits one road tax record in a modal dialog. ShowDialog by ID loads the record, or keeps a blank
 * one for an ID of 0 or less. The record overload then makes it the form's business object, builds
 * one control per field from its values, links Months to the valid-to date and shows the dialog.
 * WriteFields copies every control back onto that same record, and Saved and Deleted each queue a
 * VED change item for it that differs only in the deletion flag.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a road tax (VED) purchase or SORN: the period it covers, what it cost, and whether it
    /// was surrendered early.
    /// </summary>
    class VEDDetail : PropsForm
    {
        /// <summary>
        /// The controls exist only once ShowDialog(record) has built them, so WriteFields needs
        /// that call to have run first.
        /// </summary>
        private ComboBox cmb_Vehicle;
        private CheckBox chk_SORN;
        private CalvoVex.NumberBox.NumberBox txt_Cost;
        private CalvoVex.DatePicker.DatePicker dt_Purchased;
        private TextBox txt_PurchasedFrom;
        private CalvoVex.DatePicker.DatePicker dt_ValidFrom;
        private CalvoVex.NumberBox.NumberBox txt_Duration;
        private CalvoVex.DatePicker.DatePicker dt_ValidTo;
        private CalvoVex.NumberBox.NumberBox txt_OdometerAtPurchase;
        private CheckBox chk_Surrendered;
        private CalvoVex.DatePicker.DatePicker dt_Surrendered;
        private CalvoVex.NumberBox.NumberBox txt_OdometerAtSurrender;
        private TextBox txt_Notes;

        /// <summary>
        /// Reads the base's business object as a VEDRecord; the cast throws if it holds another
        /// type.
        /// </summary>
        private BO.VEDRecord mobj_Record
        {
            get { return (BO.VEDRecord)mobj_BO; }
            set { BO_Object = value; }
        }

        public VEDDetail()
        {
            Text = LabelText.Tax;
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.VEDRecord oRecord = new BO.VEDRecord();
            if (i_ID > 0) oRecord.Load(i_ID);
            return ShowDialog(oRecord);
        }

        internal DialogResult ShowDialog(BO.VEDRecord _Record)
        {
            mobj_Record = _Record;
            cmb_Vehicle = AddCombo("Vehicle", VehicleItems(), _Record.CarID);
            chk_SORN = AddCheck(LabelText.SORN, _Record.IsSORN);
            // Where LabelText.HasSorn is false the box is disabled, but it still shows the
            // record's value and WriteFields writes that value back.
            chk_SORN.Enabled = LabelText.HasSorn;
            txt_Cost = AddMoney("Cost", _Record.Cost);
            dt_Purchased = AddDate("Bought", _Record.DatePurchased);
            txt_PurchasedFrom = AddText("Bought from", _Record.PurchasedFrom);
            dt_ValidFrom = AddDate("Valid from", _Record.DateValidFrom);
            txt_Duration = AddNumber("Months", _Record.Duration, 0, "");
            // Valid to is recomputed only when Months is validated, not when Valid from changes.
            // From the 1st of March for 12 months gives the last day of February; from 31 January
            // for 1 month, AddMonths stops at the end of February and the day taken off gives the
            // day before that.
            dt_ValidTo = AddDate("Valid to", _Record.DateValidTo);
            txt_OdometerAtPurchase = AddNumber(LabelText.Odometer + " when bought", _Record.OdometerAtPurchase, 0, "");
            chk_Surrendered = AddCheck("Surrendered", _Record.Surrendered);
            dt_Surrendered = AddDate("Surrendered on", _Record.DateSurrendered);
            txt_OdometerAtSurrender = AddNumber(LabelText.Odometer + " when surrendered", _Record.OdometerAtSurrender, 0, "");
            txt_Notes = AddNotes("Notes", _Record.Notes);
            // A new period runs its months from the day it starts.
            txt_Duration.Validated += delegate { dt_ValidTo.Value = dt_ValidFrom.Value.AddMonths((int)txt_Duration.Amount).AddDays(-1); };
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Record.CarID = ComboID(cmb_Vehicle);
            mobj_Record.IsSORN = chk_SORN.Checked;
            mobj_Record.Cost = txt_Cost.Amount;
            mobj_Record.DatePurchased = dt_Purchased.Value;
            mobj_Record.PurchasedFrom = txt_PurchasedFrom.Text;
            mobj_Record.DateValidFrom = dt_ValidFrom.Value;
            // The cast drops any fraction of the months.
            mobj_Record.Duration = (int)txt_Duration.Amount;
            mobj_Record.DateValidTo = dt_ValidTo.Value;
            mobj_Record.OdometerAtPurchase = (int)txt_OdometerAtPurchase.Amount;
            mobj_Record.Surrendered = chk_Surrendered.Checked;
            mobj_Record.DateSurrendered = dt_Surrendered.Value;
            mobj_Record.OdometerAtSurrender = (int)txt_OdometerAtSurrender.Amount;
            mobj_Record.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.VED, mobj_Record.ID, mobj_Record, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.VED, mobj_Record.ID, mobj_Record, IsNew, true));
        }
    }
}
