namespace MyGarage.Wizards.BulkImage
{
    partial class step_DefaultSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_Caption = new System.Windows.Forms.TextBox();
            this.chk_UseFileName = new System.Windows.Forms.CheckBox();
			this.txtNotes = new System.Windows.Forms.TextBox();
			dt_Date = new CalvoVex.DatePicker.DatePicker();
            chk_UseFileDate = new System.Windows.Forms.CheckBox();
            lbl_Date = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            chk_ExclueRandom = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // dt_Date
            // 
            dt_Date.Location = new System.Drawing.Point(70, 13);
            dt_Date.Name = "dt_Date";
            dt_Date.Size = new System.Drawing.Size(126, 20);
            dt_Date.TabIndex = 0;
            // 
            // chk_UseFileDate
            // 
            chk_UseFileDate.AutoSize = true;
            chk_UseFileDate.Location = new System.Drawing.Point(248, 17);
            chk_UseFileDate.Name = "chk_UseFileDate";
            chk_UseFileDate.Size = new System.Drawing.Size(90, 17);
            chk_UseFileDate.TabIndex = 1;
            chk_UseFileDate.Text = "Use File Date";
            chk_UseFileDate.UseVisualStyleBackColor = true;
            chk_UseFileDate.CheckedChanged += new System.EventHandler(this.chk_UseFileDate_CheckedChanged);
            // 
            // lbl_Date
            // 
            lbl_Date.AutoSize = true;
            lbl_Date.Location = new System.Drawing.Point(13, 17);
            lbl_Date.Name = "lbl_Date";
            lbl_Date.Size = new System.Drawing.Size(30, 13);
            lbl_Date.TabIndex = 2;
            lbl_Date.Text = "Date";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 49);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 3;
            label1.Text = "Caption";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 102);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 4;
            label2.Text = "Notes";
            // 
            // chk_ExclueRandom
            // 
            chk_ExclueRandom.AutoSize = true;
            chk_ExclueRandom.Location = new System.Drawing.Point(73, 72);
            chk_ExclueRandom.Name = "chk_ExclueRandom";
            chk_ExclueRandom.Size = new System.Drawing.Size(169, 17);
            chk_ExclueRandom.TabIndex = 5;
            chk_ExclueRandom.Text = "Exclude From Random Picture";
            chk_ExclueRandom.UseVisualStyleBackColor = true;
            // 
            // txt_Caption
            // 
            this.txt_Caption.Location = new System.Drawing.Point(70, 46);
            this.txt_Caption.Name = "txt_Caption";
            this.txt_Caption.Size = new System.Drawing.Size(172, 20);
            this.txt_Caption.TabIndex = 6;
            // 
            // chk_UseFileName
            // 
            this.chk_UseFileName.AutoSize = true;
            this.chk_UseFileName.Location = new System.Drawing.Point(248, 47);
            this.chk_UseFileName.Name = "chk_UseFileName";
            this.chk_UseFileName.Size = new System.Drawing.Size(95, 17);
            this.chk_UseFileName.TabIndex = 7;
            this.chk_UseFileName.Text = "Use File Name";
            this.chk_UseFileName.UseVisualStyleBackColor = true;
            this.chk_UseFileName.CheckedChanged += new System.EventHandler(this.chk_UseFileName_CheckedChanged);
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(70, 102);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(260, 84);
            this.txtNotes.TabIndex = 70;
            // 
            // step_DefaultSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.chk_UseFileName);
            this.Controls.Add(this.txt_Caption);
            this.Controls.Add(chk_ExclueRandom);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(lbl_Date);
            this.Controls.Add(chk_UseFileDate);
            this.Controls.Add(dt_Date);
            this.Name = "step_DefaultSettings";
            this.Size = new System.Drawing.Size(343, 199);
            this.Load += new System.EventHandler(this.step_DefaultSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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

        private CalvoVex.DatePicker.DatePicker dt_Date;
        private System.Windows.Forms.CheckBox chk_UseFileDate;
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_ExclueRandom;
        private System.Windows.Forms.TextBox txt_Caption;
        private System.Windows.Forms.CheckBox chk_UseFileName;
        private System.Windows.Forms.TextBox txtNotes;
    }
}
