/*
 * Opens a report in a modal window with Print and Close buttons. ShowDialog asks the report view
 * to build the report first, and shows the window, titled with the report's title, only when that
 * succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Forms.Dialogue
{
	/// <summary>
	/// A report shown in a window of its own (for instance a vehicle's detail from its panel).
	/// </summary>
	public class PrintData : Form
	{
		private Controls.Window.ReportView uc_Report;

		public PrintData()
		{
			uc_Report = new Controls.Window.ReportView { Dock = DockStyle.Fill };
			// This button's DialogResult and the form's CancelButton both make Close or Escape end
			// the dialog with Cancel.
			Button cmd_Close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
			Button cmd_Print = new Button { Text = "Print...", Dock = DockStyle.Bottom };
			cmd_Print.Click += delegate { uc_Report.Print(); };
			Controls.Add(uc_Report);
			Controls.Add(cmd_Print);
			Controls.Add(cmd_Close);
			CancelButton = cmd_Close;
			Size = new Size(700, 500);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
		}

		public DialogResult ShowDialog(REPORT_DEFINITION _Which, object[] _Parameters)
		{
			// When the report cannot be built, the window is never shown and the caller gets
			// Cancel.
			if (!uc_Report.ShowReport(_Which, _Parameters))
				return DialogResult.Cancel;
			Text = uc_Report.Title;
			return ShowDialog();
		}
	}
}
