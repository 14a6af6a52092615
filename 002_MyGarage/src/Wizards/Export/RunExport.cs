/*
 * A wizard page that shows export progress as a bar and a caption, and it never blocks the wizard
 * from moving on.
 */
using System;
using System.Windows.Forms;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Export
{
    public partial class RunExport : WizardStep
    {
        public RunExport()
        {
            InitializeComponent();

            // Clears the placeholder caption set in the designer.
            this.lbl_Progress.Text = "";
        }//constructor

        public override bool IsValid
        {
            get 
            {
                return true;
            }
        }//IsValid

        public int Progress
        {
            get { return this.uc_Progress.Value; }
            set 
            { 
                // MaxValue is reset to 100 on every set, so the value is treated as a percentage
                // from 0 to 100.
                this.uc_Progress.MaxValue = 100; 
                this.uc_Progress.Value = value;
                // Refresh repaints the control at once instead of waiting for the message loop.
                this.uc_Progress.Refresh();
            }
        }//Progress

        public void SetProgress(int i_Progress, string s_Caption)
        { 
            this.Progress = i_Progress;
            this.lbl_Progress.Text = s_Caption;
            this.lbl_Progress.Refresh();
        }//SetProgress

        private void RunExport_Load(object sender, EventArgs e)
        {

        }
    }//class
}//namespace
