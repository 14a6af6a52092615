/*
 * Shows a mileage number as a row of digit bitmaps drawn onto a black back buffer, which OnPaint
 * then copies unscaled. Setting Mileage or NumDigits rebuilds the buffer through Refresh, and
 * NumDigits also resizes the control. Resizing always snaps the control back to the size the digit
 * count needs. The background is never erased, so the inherited _backBuffer covers the whole
 * client area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace CalvoVex
{
	public class Odometer : BaseControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// This is used as the length of a substring of a 15-character string, so values above 15
		/// throw in BuildImage.
		/// </summary>
		private int mi_NumDigits=6;
		private int mi_Mileage=0;
		public Odometer()
		{
			// Goes through the setter, so the buffer is built during construction.
			this.Mileage = 0;
		}
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Odometer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Odometer";
			this.Size = new System.Drawing.Size(158, 31);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Every digit cell uses Digit_0's size for layout.
		/// </summary>
		private int DigitWidth
		{
			get{return CalvoVex.Properties.Resources.Digit_0.Width;}
		}

		private int DigitHeight
		{
			get{return CalvoVex.Properties.Resources.Digit_0.Height;}

		}

		/// <summary>
		/// Write-only; the stored value is read only by BuildImage.
		/// </summary>
		public int Mileage
		{
			set
			{
				mi_Mileage=value;
				Refresh();
			}
		}

		public int NumDigits
		{
			get{return mi_NumDigits;}
			set
			{
				mi_NumDigits = value;
				SetSize();
				Refresh();
			}
		}//End NumDigits

		public override void Refresh()
		{
			// The back buffer is rebuilt first, then the base refresh paints from it.
			BuildImage();
			base.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if(_backBuffer==null)
			{
				BuildImage();
			}
			e.Graphics.DrawImageUnscaled(this._backBuffer,0,0);
		}

		private void odometer_Load(object sender, EventArgs e)
		{
			SetSize();

		}

		protected override void OnResize(EventArgs e)
		{
			// Base handling is skipped; any new size is replaced by one worked out from the digit
			// count.
			SetSize();

		}

		private void BuildImage()
		{
			if(_backBuffer!=null)
			{
				_backBuffer.Dispose();
			}
			// The old buffer is disposed first, and the new one matches the current client size.
			_backBuffer=new Bitmap(this.ClientSize.Width,this.ClientSize.Height);
			Graphics graphics=Graphics.FromImage(_backBuffer);
			graphics.Clear(Color.Black);
			

			// With NumDigits 6 the format is "000000", so 1234 becomes "001234". If the number has
			// more digits than that, only the leftmost ones are drawn, so 1234567 shows 123456.
			// For -12 the text is "-000012", and the '-' falls to the default case.
			string nFormat="000000000000000".Substring(0,mi_NumDigits);
			string nMiles=mi_Mileage.ToString(nFormat);
			
			for(int nIndex=0;nIndex < mi_NumDigits; nIndex++)
			{
				Image o_Image;
				switch (nMiles.Substring(nIndex,1))
				{
						
					case"0":
							o_Image=CalvoVex.Properties.Resources.Digit_0;
						break;
					case"1":
						o_Image=CalvoVex.Properties.Resources.Digit_1;
						break;
					case"2":
						o_Image=CalvoVex.Properties.Resources.Digit_2;
						break;
					case"3":
						o_Image=CalvoVex.Properties.Resources.Digit_3;
						break;
					case"4":
						o_Image=CalvoVex.Properties.Resources.Digit_4;
						break;
					case"5":
						o_Image=CalvoVex.Properties.Resources.Digit_5;
						break;
					case"6":
						o_Image=CalvoVex.Properties.Resources.Digit_6;
						break;
					case"7":
						o_Image=CalvoVex.Properties.Resources.Digit_7;
						break;
					case"8":
						o_Image=CalvoVex.Properties.Resources.Digit_8;
						break;
					case"9":
						o_Image=CalvoVex.Properties.Resources.Digit_9;
						break;
					default:
						o_Image=CalvoVex.Properties.Resources.Digit_9;
						break;
				}
				// Digits sit side by side from the left edge, DigitWidth apart.
				Point o_Point=new Point(nIndex*DigitWidth,0);
				graphics.DrawImage(o_Image,o_Point);

			}
			graphics.Dispose();
		}

		private void SetSize()
		{
			this.Height=DigitHeight + 1;
			// Adds a small margin of 1 pixel in height and 2 in width.
			this.Width=DigitWidth * NumDigits +2;
		}//End SetSize

		/// <summary>
		/// Left empty so no erase happens before the buffer is drawn.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			
		}
	}
}
