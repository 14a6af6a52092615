namespace MyGarage.Wizards.BulkImage
{
    partial class BulkImage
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.step_Files = new MyGarage.Wizards.BulkImage.Step_SelectFile();
            this.step_Settings = new MyGarage.Wizards.BulkImage.step_DefaultSettings();
            this.step_Finish = new MyGarage.Wizards.BulkImage.step_Finish();
            this.SuspendLayout();
            // 
            // step_Files
            // 
            this.step_Files.IsFinish = false;
            this.step_Files.Location = new System.Drawing.Point(31, 46);
            this.step_Files.Name = "step_Files";
            this.step_Files.Padding = new System.Windows.Forms.Padding(10);
            this.step_Files.Size = new System.Drawing.Size(117, 89);
            this.step_Files.TabIndex = 85;
            this.step_Files.Title = "Wizard Step";
            // 
            // step_Settings
            // 
            this.step_Settings.IsFinish = false;
            this.step_Settings.Location = new System.Drawing.Point(254, 59);
            this.step_Settings.Name = "step_Settings";
            this.step_Settings.Padding = new System.Windows.Forms.Padding(10);
            this.step_Settings.Size = new System.Drawing.Size(72, 72);
            this.step_Settings.TabIndex = 86;
            this.step_Settings.Title = "Wizard Step";
            // 
            // step_Finish
            // 
            this.step_Finish.IsFinish = false;
            this.step_Finish.Location = new System.Drawing.Point(393, 59);
            this.step_Finish.Name = "step_Finish";
            this.step_Finish.Padding = new System.Windows.Forms.Padding(10);
            this.step_Finish.Size = new System.Drawing.Size(81, 76);
            this.step_Finish.TabIndex = 87;
            this.step_Finish.Title = "Wizard Step";
            // 
            // BulkImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 281);
            this.Controls.Add(this.step_Finish);
            this.Controls.Add(this.step_Settings);
            this.Controls.Add(this.step_Files);
            this.Name = "BulkImage";
            this.Text = "Bulk Image Import";
            this.Controls.SetChildIndex(this.step_Files, 0);
            this.Controls.SetChildIndex(this.step_Settings, 0);
            this.Controls.SetChildIndex(this.step_Finish, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private Step_SelectFile step_Files;
        private step_DefaultSettings step_Settings;
        private step_Finish step_Finish;
    }
}
