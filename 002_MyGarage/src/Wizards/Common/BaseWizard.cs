using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Wizards.Common
{
    /// <summary>
    /// Base of the wizards: shows one step at a time under its title, with Back, Next, Finish and
    /// Cancel. Next and Finish go on only from a valid step; Finish runs the wizard's work and
    /// closes with OK, Cancel closes with Cancel.
    /// </summary>
    public class BaseWizard : Form
    {
        private WizardSteps mobj_Steps = new WizardSteps();
        private int mi_Active = -1;
        private Label lbl_Title;
        private Button cmd_Back;
        private Button cmd_Next;
        private Button cmd_Finish;
        private Button cmd_Cancel;
        private bool mb_Finished;
        private bool mb_Closing;

        public BaseWizard()
        {
            lbl_Title = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font(SystemFonts.CaptionFont.FontFamily, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0), BackColor = Color.White, Name = "lbl_Title" };
            FlowLayoutPanel pnl_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4), Name = "pnl_Buttons" };
            cmd_Cancel = new Button { Text = "Cancel", Name = "cmd_Cancel" };
            cmd_Finish = new Button { Text = "Finish", Name = "cmd_Finish" };
            cmd_Next = new Button { Text = "Next >", Name = "cmd_Next" };
            cmd_Back = new Button { Text = "< Back", Name = "cmd_Back" };
            pnl_Buttons.Controls.AddRange(new Control[] { cmd_Cancel, cmd_Finish, cmd_Next, cmd_Back });
            // Once Finish has run, the last step stays to show what happened, and Close ends it.
            cmd_Cancel.Click += delegate { Close(); };
            cmd_Back.Click += delegate { ShowStep(mi_Active - 1); };
            cmd_Next.Click += delegate { if (CheckValid()) NextStep(); };
            cmd_Finish.Click += delegate
            {
                if (!CheckValid()) return;
                RunFinishProcess();
                mb_Finished = true;
                cmd_Finish.Enabled = cmd_Back.Enabled = false;
                cmd_Cancel.Text = "Close";
            };
            Controls.Add(pnl_Buttons);
            Controls.Add(lbl_Title);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += delegate { ShowStep(0); };
        }

        /// <summary>
        /// Steps are shown in the order they are added.
        /// </summary>
        protected void AddStep(WizardStep _Step)
        {
            _Step.Dock = DockStyle.Fill;
            _Step.Visible = false;
            mobj_Steps.Add(_Step);
        }

        public int ActiveStepNum
        {
            get { return mi_Active; }
        }

        internal WizardStep ActiveStep
        {
            get { return mi_Active >= 0 && mi_Active < mobj_Steps.Count ? mobj_Steps[mi_Active] : null; }
        }

        private bool CheckValid()
        {
            WizardStep oStep = ActiveStep;
            if (oStep == null || oStep.IsValid) return true;
            // A step that gives no reason is not shown as an empty message: it asks to be completed.
            MessageBox.Show(this, oStep.InvalidText != "" ? oStep.InvalidText : "Please complete this step.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        private void ShowStep(int i_Step)
        {
            if (i_Step < 0 || i_Step >= mobj_Steps.Count) return;
            mi_Active = i_Step;
            for (int i = 0; i < mobj_Steps.Count; i++)
                mobj_Steps[i].Visible = (i == i_Step);
            WizardStep oStep = mobj_Steps[i_Step];
            oStep.BringToFront();
            lbl_Title.Text = oStep.Title;
            cmd_Back.Enabled = i_Step > 0;
            cmd_Next.Enabled = !oStep.IsFinish && i_Step < mobj_Steps.Count - 1;
            cmd_Finish.Enabled = oStep.IsFinish;
        }

        /// <summary>
        /// Moves to the next step (the active one has been found valid).
        /// </summary>
        internal virtual void NextStep()
        {
            ShowStep(mi_Active + 1);
        }

        /// <summary>
        /// The wizard's work, run by Finish.
        /// </summary>
        internal virtual void RunFinishProcess()
        {
        }

        /// <summary>
        /// Cancel, Close and the title bar's X all end here: before Finish the wizard is
        /// cancelled, after it the wizard ends with OK.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!mb_Closing)
            {
                mb_Closing = true;
                if (mb_Finished) DialogResult = DialogResult.OK; else DoCancel();
            }
            base.OnFormClosing(e);
        }

        internal virtual void DoCancel()
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
