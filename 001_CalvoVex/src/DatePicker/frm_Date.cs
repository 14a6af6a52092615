/*
 * A small fixed tool window holding a MonthCalendar limited to one day and OK and Cancel buttons
 * whose DialogResult closes the form when it is shown as a dialog; Value reads the first selected
 * day.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoVex.DatePicker
{
	/// <summary>
	/// Calendar popup that DatePicker opens: pick a day, then OK or Cancel.
	/// </summary>
	public class frm_Date : Form
	{
		private MonthCalendar cal_Date;
		private Button cmd_OK;
		private Button cmd_Cancel;

		public frm_Date()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cal_Date = new MonthCalendar();
			this.cmd_OK = new Button();
			this.cmd_Cancel = new Button();
			this.SuspendLayout();
			// 
			// cal_Date
			// 
			this.cal_Date.Location = new Point(0, 0);
			this.cal_Date.MaxSelectionCount = 1;
			this.cal_Date.Name = "cal_Date";
			this.cal_Date.DateSelected += new DateRangeEventHandler(this.cal_Date_DateSelected);
			// 
			// cmd_OK
			// 
			this.cmd_OK.DialogResult = DialogResult.OK;
			this.cmd_OK.Location = new Point(8, 166);
			this.cmd_OK.Name = "cmd_OK";
			this.cmd_OK.Size = new Size(75, 23);
			this.cmd_OK.Text = "OK";
			// 
			// cmd_Cancel
			// 
			this.cmd_Cancel.DialogResult = DialogResult.Cancel;
			this.cmd_Cancel.Location = new Point(96, 166);
			this.cmd_Cancel.Name = "cmd_Cancel";
			this.cmd_Cancel.Size = new Size(75, 23);
			this.cmd_Cancel.Text = "Cancel";
			// 
			// frm_Date
			// 
			this.AcceptButton = this.cmd_OK;
			this.CancelButton = this.cmd_Cancel;
			this.ClientSize = new Size(180, 196);
			this.Controls.Add(this.cal_Date);
			this.Controls.Add(this.cmd_OK);
			this.Controls.Add(this.cmd_Cancel);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Name = "frm_Date";
			this.Text = "Date";
			this.ResumeLayout(false);
		}

		public DateTime Value
		{
			get{return cal_Date.SelectionStart;}
			// SetDate selects just the given day.
			set{cal_Date.SetDate(value);}
		}

		/// <summary>
		/// Double-clicking a day, or picking it with the keyboard and Enter, accepts it.
		/// </summary>
		private void cal_Date_DateSelected(object sender, DateRangeEventArgs e)
		{
			cal_Date.SelectionStart = e.Start;
		}
	}
}
