/*
 * Shows a small popup with a status label above a progress bar from the CalvoVex library. The
 * bar's maximum, its current value and the label text are exposed as properties, so a caller can
 * report progress through them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvoVex;

namespace MyGarage.Forms.Popup
{
    /// <summary>
    /// Displays a progress bar
    /// </summary>
    public class Progress : Form
    {
        private IContainer components;
        private Label lbl_Progress;
        private CalvoVex.ProgressBar uc_Progress;

        /// <summary>
        /// Constructor
        /// </summary>
        public Progress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the maximum value of the progress bar
        /// </summary>
        public int MaxValue
        {
            set { uc_Progress.MaxValue = value; }
            get { return uc_Progress.MaxValue; }
        }

        /// <summary>
        /// Set the amount of progress
        /// </summary>
        public int Value 
        {
            set
            {
                uc_Progress.Value = value;
                // Refresh repaints at once, so each new value shows even while the caller keeps
                // the UI thread busy.
                uc_Progress.Refresh();
            }
            get { return uc_Progress.Value; }
        }

        /// <summary>
        /// String to display
        /// </summary>
        public string Action
        {
            // Until a caller sets this, the label shows the designer text "label2".
            set { lbl_Progress.Text = value; }
            get { return lbl_Progress.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off, the popup has no close button, so code must close it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Progress = new Label();
            this.uc_Progress = new CalvoVex.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_Progress
            // 
            this.lbl_Progress.Dock = DockStyle.Bottom;
            this.lbl_Progress.Location = new Point(10, 21);
            this.lbl_Progress.Name = "lbl_Progress";
            this.lbl_Progress.Size = new Size(387, 19);
            this.lbl_Progress.TabIndex = 4;
            this.lbl_Progress.Text = "label2";
            this.lbl_Progress.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // uc_Progress
            // 
            this.uc_Progress.Colour = Color.Green;
            this.uc_Progress.Colour2 = Color.LightGreen;
            this.uc_Progress.Dock = DockStyle.Bottom;
            this.uc_Progress.Location = new Point(10, 40);
            this.uc_Progress.MaxValue = 100;
            this.uc_Progress.Name = "uc_Progress";
            this.uc_Progress.Size = new Size(387, 23);
            this.uc_Progress.TabIndex = 3;
            this.uc_Progress.Value = 0;
            // 
            // Progress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(407, 73);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Progress);
            this.Controls.Add(this.uc_Progress);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progress";
            this.Padding = new Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.ResumeLayout(false);
        }
    }
}
