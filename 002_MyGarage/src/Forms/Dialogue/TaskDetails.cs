/*
 * Shows one task, or one step of a task, for editing and writes it back on Save.
 * ShowDialog(BO.Task) builds the rows, then hooks the status list so that choosing Complete fills
 * in the completion date. WriteFields copies the controls into the task, moves a top-level task
 * onto the chosen vehicle, and writes the details only if they were edited. After the save, Saved
 * notes the task in ChangedData. It also stores a typed category that was not listed, together
 * with a Config change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGCore;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits one task (or a step of a task). Marking it complete dates it today or at its start,
    /// as the options say.
    /// </summary>
    class TaskDetails : PropsForm
    {
        private TextBox txt_Subject;
        private ComboBox cmb_Vehicle;
        private ComboBox cmb_Status;
        private ComboBox cmb_Priority;
        private ComboBox cmb_Category;
        private CalvoVex.DatePicker.DatePicker dt_Start;
        private CalvoVex.DatePicker.DatePicker dt_DueBy;
        private CalvoVex.DatePicker.DatePicker dt_Completed;
        private CalvoVex.NumberBox.NumberBox txt_StartMileage;
        private CalvoVex.NumberBox.NumberBox txt_Mileage;
        private Controls.Component.ContactSelection uc_ActionBy;
        private CalvoVex.RTF.RTFEditor txt_Details;
        private string ms_DetailsShown;
        private TextBox txt_NotesDone;
        private CheckBox chk_Summary;
        private TextBox txt_SummaryNotes;

        private BO.Task mobj_Task
        {
            get { return (BO.Task)mobj_BO; }
            set { BO_Object = value; }
        }

        public TaskDetails()
        {
            Text = "Task";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Task oTask = new BO.Task();
            if (i_ID > 0) oTask.Load(i_ID);
            return ShowDialog(oTask);
        }

        internal DialogResult ShowDialog(BO.Task _Task)
        {
            mobj_Task = _Task;
            txt_Subject = AddText("Subject", _Task.Subject);
            cmb_Vehicle = AddCombo("Vehicle", VehicleItems(), _Task.VehicleID);
            // A step belongs to its task's vehicle.
            cmb_Vehicle.Enabled = _Task.ParentType != PARENT_TYPES.PARENT_TYPE_TASK;
            cmb_Status = AddCombo("Status", new[] {
                new Controls.Combos.ComboItem("To Do", (int)TASK_STATUS.NOT_DONE, null),
                new Controls.Combos.ComboItem("In Progress", (int)TASK_STATUS.INPROGRESS, null),
                new Controls.Combos.ComboItem("Complete", (int)TASK_STATUS.COMPLETE, null) }, (int)_Task.Status);
            cmb_Priority = AddCombo("Priority", new[] {
                new Controls.Combos.ComboItem("None", (int)TASK_PRIORITIES.NONE, null),
                new Controls.Combos.ComboItem("Low", (int)TASK_PRIORITIES.LOW, null),
                new Controls.Combos.ComboItem("High", (int)TASK_PRIORITIES.HIGH, null),
                new Controls.Combos.ComboItem("Urgent", (int)TASK_PRIORITIES.URGENT, null) }, (int)_Task.Priority);
            // The category is one of the task categories, or a new one typed in (added on save).
            cmb_Category = AddField("Category", new ComboBox());
            // The list holds plain description strings, so Saved can test the typed text against
            // it with Items.Contains.
            foreach (BO.LUT_Item oCategory in General.CacheData.Instance.TaskCategories)
                cmb_Category.Items.Add(oCategory.Description);
            // An imported task's category ends in ';', as the import writes it.
            cmb_Category.Text = _Task.Category.TrimEnd(';');
            dt_Start = AddDate("Started", _Task.DateStamp);
            dt_DueBy = AddDate("Due by", _Task.DueBy);
            dt_Completed = AddDate("Completed", _Task.DateCompleted);
            // A negative start reading is shown as 0 and therefore saved as 0; for example, -1
            // becomes 0.
            txt_StartMileage = AddNumber("Start " + LabelText.Odometer, Math.Max(0, _Task.StartMileage), 0, "");
            txt_Mileage = AddNumber(LabelText.Odometer + " when done", _Task.Milage, 0, "");
            uc_ActionBy = AddContact("Action by", _Task.ActionByContactID, _Task.VehicleID);
            txt_Details = AddField("Details", new CalvoVex.RTF.RTFEditor());
            txt_Details.Height = 120;
            // Details that are not valid RTF make the Rtf setter throw, and are then shown as
            // plain text.
            try { txt_Details.Rtf = _Task.Details; } catch { txt_Details.Text = _Task.Details; }
            // The box gives back more than it was given, so only text the user changed is written.
            ms_DetailsShown = txt_Details.Rtf;
            txt_NotesDone = AddNotes("Notes on what was done", _Task.NotesDone);
            chk_Summary = AddCheck("Summary of its steps", _Task.Summary);
            txt_SummaryNotes = AddNotes("Summary notes", _Task.SummaryNotes);
            // The handler is attached after AddCombo has chosen the stored status, so opening the
            // dialog does not change the completion date.
            cmb_Status.SelectedIndexChanged += new EventHandler(cmb_Status_SelectedIndexChanged);
            b_Loaded = true;
            return ShowDialog();
        }

        /// <summary>
        /// A task marked complete is dated as the options say: today, or the day it started.
        /// </summary>
        private void cmb_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test uses the status the task was loaded with. A task already complete keeps its
            // date, while one stored as In Progress and switched to Complete gets today or the
            // Started value shown.
            if (ComboID(cmb_Status) == (int)TASK_STATUS.COMPLETE && mobj_Task.Status != TASK_STATUS.COMPLETE)
                dt_Completed.Value = Properties.Options.Default.Tasks_DefaultCompleteDate == (int)General.SysOp_Tasks_DefaultCompleteDate.TaskStartDate ? dt_Start.Value : DateTime.Now;
        }

        protected override void WriteFields()
        {
            mobj_Task.Subject = txt_Subject.Text;
            // A step's vehicle and parent are left untouched. Any other task is stored with the
            // chosen vehicle as its parent.
            if (mobj_Task.ParentType != PARENT_TYPES.PARENT_TYPE_TASK)
            {
                mobj_Task.VehicleID = ComboID(cmb_Vehicle);
                mobj_Task.ParentID = mobj_Task.VehicleID;
                mobj_Task.ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE;
            }
            // The list IDs are the enum values themselves, so these casts give back the status and
            // priority chosen.
            mobj_Task.Status = (TASK_STATUS)ComboID(cmb_Status);
            mobj_Task.Priority = (TASK_PRIORITIES)ComboID(cmb_Priority);
            // The trim drops surrounding spaces only. An unchanged imported category is saved
            // without the ';' that was stripped when it was shown.
            mobj_Task.Category = cmb_Category.Text.Trim();
            mobj_Task.DateStamp = dt_Start.Value;
            mobj_Task.DueBy = dt_DueBy.Value;
            mobj_Task.DateCompleted = dt_Completed.Value;
            mobj_Task.StartMileage = (int)txt_StartMileage.Amount;
            mobj_Task.Milage = (int)txt_Mileage.Amount;
            mobj_Task.ActionByContactID = uc_ActionBy.ContactID;
            RO.Contact oContact = General.CacheData.Instance.get_ROContact(uc_ActionBy.ContactID);
            // The name is empty when no contact is chosen (ID 0 or less) or the cache has none for
            // the ID; otherwise it is the contact's ListName.
            mobj_Task.ActionBy = oContact == null || uc_ActionBy.ContactID <= 0 ? "" : oContact.ListName;
            if (txt_Details.Rtf != ms_DetailsShown) mobj_Task.Details = txt_Details.Rtf;
            mobj_Task.NotesDone = txt_NotesDone.Text;
            mobj_Task.Summary = chk_Summary.Checked;
            mobj_Task.SummaryNotes = txt_SummaryNotes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Task, mobj_Task.ID, mobj_Task, IsNew, false));
            // A typed category that does not exactly match a listed description is saved as a new
            // task category after the task itself. An empty category adds nothing.
            if (mobj_Task.Category != "" && !cmb_Category.Items.Contains(mobj_Task.Category))
            {
                new BO.LUT_Item { LUT_Type = LUT_TYPES.LUT_TYPE_CATEGORY, Description = mobj_Task.Category }.Save();
                mobj_ChangedData.Append(new DCItem(DataChangeTypes.Config));
            }
        }

        protected override void Deleted(bool IsNew)
        {
            // The base dialog calls this with IsNew false, because it deletes only a task that has
            // already been saved.
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Task, mobj_Task.ID, mobj_Task, IsNew, true));
        }
    }
}
