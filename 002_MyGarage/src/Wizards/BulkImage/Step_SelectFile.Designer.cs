namespace MyGarage.Wizards.BulkImage
{
    partial class Step_SelectFile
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
            this.o_FileOpen = new System.Windows.Forms.OpenFileDialog();
            this.cmd_Select = new System.Windows.Forms.Button();
            this.lst_Names = new System.Windows.Forms.ListBox();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // o_FileOpen
            // 
            this.o_FileOpen.AddExtension = false;
            this.o_FileOpen.CheckFileExists = false;
            this.o_FileOpen.CheckPathExists = false;
            this.o_FileOpen.Multiselect = true;
            this.o_FileOpen.Title = "Select Images";
            this.o_FileOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.o_FileOpen_FileOk);
            // 
            // cmd_Select
            // 
            this.cmd_Select.Location = new System.Drawing.Point(3, 3);
            this.cmd_Select.Name = "cmd_Select";
            this.cmd_Select.Size = new System.Drawing.Size(71, 25);
            this.cmd_Select.TabIndex = 3;
            this.cmd_Select.Text = "&Browse";
            this.cmd_Select.UseVisualStyleBackColor = true;
            this.cmd_Select.Click += new System.EventHandler(this.cmd_Select_Click);
            // 
            // lst_Names
            // 
            this.lst_Names.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_Names.FormattingEnabled = true;
            this.lst_Names.HorizontalScrollbar = true;
            this.lst_Names.Location = new System.Drawing.Point(128, 10);
            this.lst_Names.Name = "lst_Names";
            this.lst_Names.Size = new System.Drawing.Size(230, 186);
            this.lst_Names.TabIndex = 4;
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Location = new System.Drawing.Point(3, 163);
            this.lbl_Count.Name = "lbl_Count";
            this.lbl_Count.Size = new System.Drawing.Size(35, 13);
            this.lbl_Count.TabIndex = 5;
            this.lbl_Count.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmd_Select);
            this.panel1.Controls.Add(this.lbl_Count);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(118, 188);
            this.panel1.TabIndex = 6;
            // 
            // Step_SelectFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lst_Names);
            this.Controls.Add(this.panel1);
            this.Name = "Step_SelectFile";
            this.Size = new System.Drawing.Size(368, 208);
            this.Load += new System.EventHandler(this.Step_SelectFile_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.OpenFileDialog o_FileOpen;
        private System.Windows.Forms.Button cmd_Select;
        private System.Windows.Forms.ListBox lst_Names;
        private System.Windows.Forms.Label lbl_Count;
        private System.Windows.Forms.Panel panel1;

    }
}
