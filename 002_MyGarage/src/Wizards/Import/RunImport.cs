/*
 * Final wizard step of an import; it is always valid and shows a progress bar plus a caption line
 * that the running import can update through SetProgress.
 */
using System;
using System.Windows.Forms;

using MyGarage.Wizards.Common;

using MyGCore;
using MyGarage.BO;

namespace MyGarage.Wizards.Import
{
    public partial class RunImport : WizardStep
    {
        public RunImport()
        {
            InitializeComponent();
            this.lbl_Progress.Text = "";
        }

        private void RunImport_Load(object sender, EventArgs e)
        {
            
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public int Progress
        {
            get { return this.uc_Progress.Value; }
            // Resets the maximum to 100 on each write, so values act as percentages, and refreshes
            // at once so the bar repaints during the import.
            set
            {
                this.uc_Progress.MaxValue = 100;
                this.uc_Progress.Value = value;
                this.uc_Progress.Refresh();
            }
        }

        public void SetProgress(int i_Progress, string s_Caption)
        {
            this.Progress = i_Progress;
            this.lbl_Progress.Text = s_Caption;
            this.lbl_Progress.Refresh();
        }
    }
}
