namespace MyGarage.Wizards.Import
{
    partial class Step_SelectFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step_SelectFile));
            this.o_FileOpen = new System.Windows.Forms.OpenFileDialog();
            this.cmd_Select = new System.Windows.Forms.Button();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.lbl_Contents = new System.Windows.Forms.Label();
            this.uc_Registration = new CalvoVex.NumberPlate();
            this.lbl_Car = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // o_FileOpen
            // 
            this.o_FileOpen.FileName = "openFileDialog1";
            this.o_FileOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.o_FileOpen_FileOk);
            // 
            // cmd_Select
            // 
            this.cmd_Select.Location = new System.Drawing.Point(359, 22);
            this.cmd_Select.Name = "cmd_Select";
            this.cmd_Select.Size = new System.Drawing.Size(24, 20);
            this.cmd_Select.TabIndex = 3;
            this.cmd_Select.Text = "...";
            this.cmd_Select.UseVisualStyleBackColor = true;
            this.cmd_Select.Click += new System.EventHandler(this.cmd_Select_Click);
            // 
            // txt_FileName
            // 
            this.txt_FileName.Location = new System.Drawing.Point(30, 22);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(323, 20);
            this.txt_FileName.TabIndex = 2;
            this.txt_FileName.Text = "c:\\mygarage\\export";
            // 
            // lbl_Contents
            // 
            this.lbl_Contents.AutoSize = true;
            this.lbl_Contents.Location = new System.Drawing.Point(27, 61);
            this.lbl_Contents.Name = "lbl_Contents";
            this.lbl_Contents.Size = new System.Drawing.Size(35, 13);
            this.lbl_Contents.TabIndex = 4;
            this.lbl_Contents.Text = "label1";
            // 
            // uc_Registration
            // 
            this.uc_Registration.AutoSize = true;
            this.uc_Registration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uc_Registration.BackgroundImage")));
            this.uc_Registration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uc_Registration.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_Registration.Location = new System.Drawing.Point(30, 103);
            this.uc_Registration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.uc_Registration.Name = "uc_Registration";
            this.uc_Registration.ReadOnly = true;
            this.uc_Registration.Registration = "AB12CDE";
            this.uc_Registration.Size = new System.Drawing.Size(88, 20);
            this.uc_Registration.Style = 0;
            this.uc_Registration.TabIndex = 136;
            this.uc_Registration.Visible = false;
            // 
            // lbl_Car
            // 
            this.lbl_Car.AutoSize = true;
            this.lbl_Car.Location = new System.Drawing.Point(27, 87);
            this.lbl_Car.Name = "lbl_Car";
            this.lbl_Car.Size = new System.Drawing.Size(35, 13);
            this.lbl_Car.TabIndex = 137;
            this.lbl_Car.Text = "label1";
            // 
            // Step_SelectFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Car);
            this.Controls.Add(this.uc_Registration);
            this.Controls.Add(this.lbl_Contents);
            this.Controls.Add(this.cmd_Select);
            this.Controls.Add(this.txt_FileName);
            this.Name = "Step_SelectFile";
            this.Size = new System.Drawing.Size(396, 199);
            this.Load += new System.EventHandler(this.Step_SelectFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog o_FileOpen;
        private System.Windows.Forms.Button cmd_Select;
        private System.Windows.Forms.TextBox txt_FileName;
        private System.Windows.Forms.Label lbl_Contents;
        private CalvoVex.NumberPlate uc_Registration;
        private System.Windows.Forms.Label lbl_Car;
    }
}
