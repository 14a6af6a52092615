namespace MyGarage.Controls.Window
{
	partial class BaseWindow
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		internal System.Windows.Forms.ToolTip o_Tool;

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
			this.components = new System.ComponentModel.Container();
			this.o_Tool = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// BaseWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "BaseWindow";
			this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
			this.Size = new System.Drawing.Size(325, 238);
			this.Load += new System.EventHandler(this.BaseWindow_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyControl_Paint);
			this.Resize += new System.EventHandler(this.BaseWindow_Resize);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
