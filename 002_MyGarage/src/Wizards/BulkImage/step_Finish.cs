/*
 * Final wizard page for a bulk image import. It shows a result label at the top and a captioned
 * progress bar along the bottom, which the import updates through SetProgress.
 */
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.BulkImage
{
    /// <summary>
    /// Last page of the image import: the progress of the import and its result.
    /// </summary>
    public class step_Finish : WizardStep
    {
        private CalvoVex.ProgressBar uc_Progress;
        private Label lbl_Progress;
        public Label lbl_Result;

        public step_Finish()
        {
            lbl_Result = new Label { Dock = DockStyle.Top, Height = 40, Name = "lbl_Result" };
            uc_Progress = new CalvoVex.ProgressBar { Dock = DockStyle.Bottom, Height = 20, MaxValue = 100 };
            lbl_Progress = new Label { Dock = DockStyle.Bottom, Height = 19, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(lbl_Result);
            Controls.Add(lbl_Progress);
            // The last control added is docked first, so the progress bar takes the bottom edge
            // and its caption sits just above it.
            Controls.Add(uc_Progress);
        }

        public void SetProgress(int i_Progress, string s_Caption)
        {
            // The scale is reset to 100, so i_Progress reads as a percent. Refresh repaints at
            // once, even while the import is still running.
            uc_Progress.MaxValue = 100;
            uc_Progress.Value = i_Progress;
            uc_Progress.Refresh();
            lbl_Progress.Text = s_Caption;
            lbl_Progress.Refresh();
        }
    }
}
