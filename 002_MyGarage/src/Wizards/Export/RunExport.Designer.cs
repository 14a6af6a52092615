namespace MyGarage.Wizards.Export
{
    partial class RunExport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uc_Progress = new CalvoVex.ProgressBar();
            this.lbl_Progress = new System.Windows.Forms.Label();
            this.lbl_Result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // uc_Progress
            // 
            this.uc_Progress.Colour = System.Drawing.Color.Green;
            this.uc_Progress.Colour2 = System.Drawing.Color.LightGreen;
            this.uc_Progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uc_Progress.Location = new System.Drawing.Point(10, 203);
            this.uc_Progress.MaxValue = 100;
            this.uc_Progress.Name = "uc_Progress";
            this.uc_Progress.Size = new System.Drawing.Size(363, 23);
            this.uc_Progress.TabIndex = 0;
            this.uc_Progress.Value = 0;
            // 
            // lbl_Progress
            // 
            this.lbl_Progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_Progress.Location = new System.Drawing.Point(10, 184);
            this.lbl_Progress.Name = "lbl_Progress";
            this.lbl_Progress.Size = new System.Drawing.Size(363, 19);
            this.lbl_Progress.TabIndex = 2;
            this.lbl_Progress.Text = "label2";
            this.lbl_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Result
            // 
            this.lbl_Result.AutoSize = true;
            this.lbl_Result.Location = new System.Drawing.Point(27, 30);
            this.lbl_Result.Name = "lbl_Result";
            this.lbl_Result.Size = new System.Drawing.Size(35, 13);
            this.lbl_Result.TabIndex = 3;
            this.lbl_Result.Text = "label1";
            this.lbl_Result.Visible = false;
            // 
            // RunExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Result);
            this.Controls.Add(this.lbl_Progress);
            this.Controls.Add(this.uc_Progress);
            this.Name = "RunExport";
            this.Size = new System.Drawing.Size(383, 236);
            this.Load += new System.EventHandler(this.RunExport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CalvoVex.ProgressBar uc_Progress;
        private System.Windows.Forms.Label lbl_Progress;
        public System.Windows.Forms.Label lbl_Result;


    }
}
