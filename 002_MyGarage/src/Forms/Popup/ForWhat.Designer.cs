namespace MyGarage.Forms.Popup
{
	partial class ForWhat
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
			this.opt_1 = new System.Windows.Forms.RadioButton();
			this.opt_2 = new System.Windows.Forms.RadioButton();
			this.lbl_Selection = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// opt_1
			// 
			this.opt_1.AutoSize = true;
			this.opt_1.Checked = true;
			this.opt_1.Location = new System.Drawing.Point(46, 33);
			this.opt_1.Name = "opt_1";
			this.opt_1.Size = new System.Drawing.Size(85, 17);
			this.opt_1.TabIndex = 0;
			this.opt_1.TabStop = true;
			this.opt_1.Text = "radioButton1";
			this.opt_1.UseVisualStyleBackColor = true;
			// 
			// opt_2
			// 
			this.opt_2.AutoSize = true;
			this.opt_2.Location = new System.Drawing.Point(46, 56);
			this.opt_2.Name = "opt_2";
			this.opt_2.Size = new System.Drawing.Size(85, 17);
			this.opt_2.TabIndex = 1;
			this.opt_2.TabStop = true;
			this.opt_2.Text = "radioButton2";
			this.opt_2.UseVisualStyleBackColor = true;
			// 
			// lbl_Selection
			// 
			this.lbl_Selection.AutoSize = true;
			this.lbl_Selection.Location = new System.Drawing.Point(45, 12);
			this.lbl_Selection.Name = "lbl_Selection";
			this.lbl_Selection.Size = new System.Drawing.Size(67, 13);
			this.lbl_Selection.TabIndex = 10;
			this.lbl_Selection.Text = "lbl_Selection";
			// 
			// ForWhat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 133);
			this.Controls.Add(this.lbl_Selection);
			this.Controls.Add(this.opt_2);
			this.Controls.Add(this.opt_1);
			this.Name = "ForWhat";
			this.Text = "ForWhat";
			this.Load += new System.EventHandler(this.ForWhat_Load);
			this.Controls.SetChildIndex(this.opt_1, 0);
			this.Controls.SetChildIndex(this.opt_2, 0);
			this.Controls.SetChildIndex(this.lbl_Selection, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.RadioButton opt_1;
		public System.Windows.Forms.RadioButton opt_2;
		public System.Windows.Forms.Label lbl_Selection;
	}
}
