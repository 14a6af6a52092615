/*
 * Shows one task in a window: a summary label and a read-only details box stacked at the top, with
 * a split pane below holding the task's steps table and its costs table. Setting Task stores it
 * and calls Refresh, which fills every control from the task. Changes raised by the two tables or
 * by the properties button go on through DataHasChanged, and incoming Task or Cost changes reload
 * the task and refresh it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Everything about one task: its vehicle, dates, status, details and notes, with its steps and
	/// its costs below.
	/// </summary>
	internal class TaskDetail : BaseWindow
	{
		private BO.Task mobj_Task;
		private Label lbl_Summary;
		private RichTextBox txt_Details;
		private SplitContainer spl_Lists;
		private TaskTable uc_Steps;
		private CostsTable uc_Costs;

		public TaskDetail()
		{
			lbl_Summary = new Label();
			lbl_Summary.Dock = DockStyle.Top;
			lbl_Summary.Height = 70;
			txt_Details = new RichTextBox();
			txt_Details.Dock = DockStyle.Top;
			txt_Details.Height = 90;
			txt_Details.ReadOnly = true;
			txt_Details.BackColor = Color.White;
			uc_Steps = new TaskTable();
			uc_Steps.Dock = DockStyle.Fill;
			uc_Steps.Caption = "Steps";
			uc_Costs = new CostsTable();
			uc_Costs.Dock = DockStyle.Fill;
			spl_Lists = new SplitContainer();
			spl_Lists.Dock = DockStyle.Fill;
			spl_Lists.Panel1.Controls.Add(uc_Steps);
			spl_Lists.Panel2.Controls.Add(uc_Costs);
			// Docked controls are laid out in reverse order of adding, so the fill pane goes in
			// first to take only the space left, and the summary, added last, sits above the
			// details box.
			Controls.Add(spl_Lists);
			Controls.Add(txt_Details);
			Controls.Add(lbl_Summary);
			uc_Steps.OnDataChanged += new OnDataChanged_EventHandler(Child_OnDataChanged);
			uc_Costs.OnDataChanged += new OnDataChanged_EventHandler(Child_OnDataChanged);
			TitleButton cmd_Edit = Grids.NewButton(this, TitleButton.IconNames.icon_Properties, "Properties", 0);
			cmd_Edit.Click += new EventHandler(cmd_Edit_Click);
			// The task's job sheet, as the vehicle header prints the vehicle's detail.
			TitleButton cmd_Print = Grids.NewButton(this, TitleButton.IconNames.icon_Print, "Print job sheet", 1);
			cmd_Print.Click += delegate
			{
				// A task with no positive ID has nothing to print, so the click then does nothing.
				if (mobj_Task == null || mobj_Task.ID <= 0) return;
				using (Forms.Dialogue.PrintData frm = new Forms.Dialogue.PrintData())
					frm.ShowDialog(REPORT_DEFINITION.TASK_JOBSHEET, new object[] { mobj_Task.ID });
			};
			Caption = "Task Detail";
			IconImage = Properties.Resources.gears;
		}

		public BO.Task Task
		{
			get { return mobj_Task; }
			set { mobj_Task = value; Refresh(); }
		}

		public override void Refresh()
		{
			if (mobj_Task != null && mobj_Task.ID > 0)
			{
				Caption = mobj_Task.Subject;
				// Four lines: the vehicle; the start date and status, with the completion date
				// only when the status is COMPLETE; the category and who acts; then the notes on
				// what was done.
				lbl_Summary.Text = mobj_Task.ROVehicle.Description + Environment.NewLine
					+ "Started " + mobj_Task.DateStamp.ToString(Constants.FORMAT_DATE) + "   Status: " + mobj_Task.StatusText
					+ (mobj_Task.Status == TASK_STATUS.COMPLETE ? "   Completed " + mobj_Task.DateCompleted.ToString(Constants.FORMAT_DATE) : "") + Environment.NewLine
					+ "Category: " + mobj_Task.Category + "   Action by: " + mobj_Task.ActionBy + Environment.NewLine
					+ mobj_Task.NotesDone;
				// Details may hold RTF or plain text; setting Rtf to text that is not RTF throws,
				// and the catch then shows it as plain text.
				try { txt_Details.Rtf = mobj_Task.Details; }
				catch { txt_Details.Text = mobj_Task.Details; }
				uc_Steps.Tasks = mobj_Task.TaskSteps;
				uc_Costs.Task = mobj_Task;
			}
			else
			{
				Caption = "Task Detail";
				lbl_Summary.Text = "";
				txt_Details.Text = "";
			}
			base.Refresh();
		}

		private void cmd_Edit_Click(object sender, EventArgs e)
		{
			if (mobj_Task != null && mobj_Task.ID > 0)
				DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, mobj_Task));
		}

		private void Child_OnDataChanged(object source, DCItems DCItems)
		{
			DataHasChanged(DCItems);
		}

		/// <summary>
		/// A change to this task reloads it with its steps and costs.
		/// </summary>
		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			if (mobj_Task == null) return;
			// Only the first Task or Cost item matters: it triggers one reload and refresh, and
			// the loop returns, so a batch of many changes reloads once.
			foreach (DCItem oItem in DCItems)
			{
				if (oItem.ChangeType == DataChangeTypes.Task || oItem.ChangeType == DataChangeTypes.Cost)
				{
					mobj_Task.Load(mobj_Task.ID, true, true);
					Refresh();
					return;
				}
			}
		}
	}
}
