/*
 * Shows one reminder for editing: its subject, how it falls due, the date and reading it is due
 * at, its category and its warning settings. ShowDialog(int) loads the reminder or starts a new
 * one, ShowDialog(BO.Reminder) builds the rows, and WriteFields copies every control back on Save
 * before Saved notes the change in ChangedData. The choices offered for when it falls due depend
 * on whether the reminder belongs to a vehicle.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a reminder: what it is about, when it falls due (a date, a reading, or the first of
    /// both) and its own warning, or the options' one.
    /// </summary>
    class Reminder : PropsForm
    {
        private TextBox txt_Subject;
        private ComboBox cmb_Trigger;
        private CalvoVex.DatePicker.DatePicker dt_Date;
        private CalvoVex.NumberBox.NumberBox txt_Mileage;
        private CheckBox chk_Monitoring;
        private ComboBox cmb_Category;
        private CheckBox chk_UseOwn;
        private CalvoVex.NumberBox.NumberBox txt_WarningDays;
        private CalvoVex.NumberBox.NumberBox txt_WarningMiles;
        private TextBox txt_Notes;

        private BO.Reminder mobj_Reminder
        {
            get { return (BO.Reminder)mobj_BO; }
            set { BO_Object = value; }
        }

        public Reminder()
        {
            Text = "Reminder";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Reminder oReminder = new BO.Reminder();
            if (i_ID > 0) oReminder.Load(i_ID);
            return ShowDialog(oReminder);
        }

        internal DialogResult ShowDialog(BO.Reminder _Reminder)
        {
            mobj_Reminder = _Reminder;
            txt_Subject = AddText("Subject", _Reminder.Subject);
            // The item IDs 1, 2 and 3 are the values WriteFields stores as TriggerType.
            Controls.Combos.ComboItem[] a_Triggers = {
                new Controls.Combos.ComboItem("On a date", 1, null),
                new Controls.Combos.ComboItem("At a reading", 2, null),
                new Controls.Combos.ComboItem("Whichever comes first", 3, null) };
            // Readings belong to vehicles, so other reminders fall due on a date only.
            cmb_Trigger = AddCombo("Due", _Reminder.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE ? a_Triggers : new[] { a_Triggers[0] }, _Reminder.TriggerType);
            dt_Date = AddDate("Date", _Reminder.ReminderDate);
            // The date and reading rows are always shown, and both are saved whichever way of
            // falling due is chosen.
            txt_Mileage = AddNumber(LabelText.Odometer, _Reminder.ReminderMileage, 0, "");
            chk_Monitoring = AddCheck("Monitoring", _Reminder.Monitoring);
            // The "(none)" entry carries ID 0, so a reminder with no category opens on it and
            // saving writes 0.
            cmb_Category = AddCombo("Category", LookupItems(new BO.ReminderCategories(), "(none)"), _Reminder.ReminderTypeID);
            chk_UseOwn = AddCheck("Own warning", _Reminder.WarningUseOwn);
            // Both warning values are saved whether or not Own warning is ticked.
            txt_WarningDays = AddNumber("Warning days", _Reminder.WarningDays, 0, "");
            txt_WarningMiles = AddNumber("Warning distance", _Reminder.WarningMiles, 0, "");
            txt_Notes = AddNotes("Notes", _Reminder.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Reminder.Subject = txt_Subject.Text;
            // A reminder not on a vehicle lists only ID 1, so one stored with TriggerType 2 opens
            // with "On a date" chosen and is saved as 1.
            mobj_Reminder.TriggerType = ComboID(cmb_Trigger);
            mobj_Reminder.ReminderDate = dt_Date.Value;
            mobj_Reminder.ReminderMileage = (int)txt_Mileage.Amount;
            mobj_Reminder.Monitoring = chk_Monitoring.Checked;
            mobj_Reminder.ReminderTypeID = ComboID(cmb_Category);
            mobj_Reminder.WarningUseOwn = chk_UseOwn.Checked;
            mobj_Reminder.WarningDays = (int)txt_WarningDays.Amount;
            mobj_Reminder.WarningMiles = (int)txt_WarningMiles.Amount;
            mobj_Reminder.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Reminder, mobj_Reminder.ID, mobj_Reminder, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Reminder, mobj_Reminder.ID, mobj_Reminder, IsNew, true));
        }
    }
}
