namespace MyGarage.Wizards.Import
{
    partial class RunImport
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_Progress = new System.Windows.Forms.Label();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.uc_Progress = new CalvoVex.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_Progress
            // 
            this.lbl_Progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_Progress.Location = new System.Drawing.Point(10, 107);
            this.lbl_Progress.Name = "lbl_Progress";
            this.lbl_Progress.Size = new System.Drawing.Size(262, 19);
            this.lbl_Progress.TabIndex = 5;
            this.lbl_Progress.Text = "label2";
            this.lbl_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.Location = new System.Drawing.Point(13, 10);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(139, 13);
            this.lbl_Info.TabIndex = 4;
            this.lbl_Info.Text = "Click finish to run the import.";
            // 
            // uc_Progress
            // 
            this.uc_Progress.Colour = System.Drawing.Color.Green;
            this.uc_Progress.Colour2 = System.Drawing.Color.LightGreen;
            this.uc_Progress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uc_Progress.Location = new System.Drawing.Point(10, 126);
            this.uc_Progress.MaxValue = 100;
            this.uc_Progress.Name = "uc_Progress";
            this.uc_Progress.Size = new System.Drawing.Size(262, 23);
            this.uc_Progress.TabIndex = 3;
            this.uc_Progress.Value = 0;
            // 
            // RunImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Progress);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.uc_Progress);
            this.IsFinish = true;
            this.Name = "RunImport";
            this.Title = "Run Import";
            this.Load += new System.EventHandler(this.RunImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Progress;
        private CalvoVex.ProgressBar uc_Progress;
        internal System.Windows.Forms.Label lbl_Info;
    }
}
