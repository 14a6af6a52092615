/*
 * Lays out a report viewer above a Print button; ShowReport hands the request to the viewer and
 * takes its title as the caption only when it reports success.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Forms.RHS
{
	/// <summary>
	/// The Reports section's panel: shows the report the navigation pane asks for.
	/// </summary>
	public class Reports : RHSPanel
	{
		private Controls.Window.ReportView uc_Report;

		public Reports(FormSet _Parent)
		{
			FormSet = _Parent;
			uc_Report = new Controls.Window.ReportView { Dock = DockStyle.Fill };
			Button cmd_Print = new Button { Text = "Print...", Dock = DockStyle.Bottom };
			cmd_Print.Click += delegate { uc_Report.Print(); };
			// Docking runs from the last added control, so the button takes the bottom edge first
			// and the viewer fills the rest.
			Controls.Add(uc_Report);
			Controls.Add(cmd_Print);
			Name = "Reports";
			Text = "Reports";
			Caption = "Reports";
		}

		internal Controls.Window.ReportView ReportView
		{
			get { return uc_Report; }
		}

		public void ShowReport(REPORT_DEFINITION _Which, object[] _Parameters)
		{
			if (uc_Report.ShowReport(_Which, _Parameters))
				Caption = uc_Report.Title;
		}
	}
}
