/*
 * Draws a small round badge: a white ellipse with a thin black outline, and the country code
 * centred inside it in a bold copy of the control's font. Setting CountryCode stores the text and
 * invalidates the control so the next paint shows it. Nothing is cached between paints, so each
 * paint redraws the badge from scratch.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CalvoVex
{
	/// <summary>
	/// Summary description for CountrySticker.
	/// </summary>
	public class CountrySticker : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private string mstr_CountryCode = "GB";
		public CountrySticker()
		{
			InitializeComponent();
		}

		private void CountrySticker_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			// Width-3 and Height-3 keep the one-pixel outline inside the client area. At the
			// default 49 by 26 size, the ellipse spans x 1 to 47 and y 1 to 24.
			Rectangle OuterCircle = new Rectangle (1,1,Width-3,Height-3);
			Pen blackPen = new Pen (Color.Black);
			blackPen.Width = 1;

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			e.Graphics.FillEllipse (Brushes.White, OuterCircle);
			e.Graphics.DrawEllipse (blackPen, OuterCircle);
			Font Fnt = new Font (Font.FontFamily, Font.Size, FontStyle.Bold);
			// Text is centred on the full client rectangle rather than the ellipse, which lands on
			// the same centre point.
			Rectangle Dimensions = new Rectangle (0,0, Width, Height);
			StringFormat SF = new StringFormat();
			SF.Alignment = StringAlignment.Center;
			SF.LineAlignment = StringAlignment.Center;
			e.Graphics.DrawString (mstr_CountryCode, Fnt, Brushes.Black, Dimensions, SF);
		}

		public string CountryCode
		{
			get {return mstr_CountryCode;}
			set
			{
				mstr_CountryCode = value;
				Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground (e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CountrySticker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "CountrySticker";
			this.Size = new System.Drawing.Size(49, 26);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CountrySticker_Paint);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
