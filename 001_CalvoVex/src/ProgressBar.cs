/*
 * Draws a horizontal progress bar into the back buffer inherited from BaseControl. It paints a
 * full-width gray-to-white track, then a filled part proportional to Value over MaxValue, then a
 * black outline. Setting Value or MaxValue destroys the buffer and invalidates, so the next paint
 * rebuilds it. Setting either colour only invalidates, so a new colour appears once the buffer is
 * next rebuilt, such as after a value change or a resize.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalvoVex
{
	/// <summary>
	/// Summary description for ProgressBar.
	/// </summary>
	public class ProgressBar : BaseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private int mi_Value;
		private int mi_MaxValue = 100;
		private System.ComponentModel.IContainer components;
		private Color m_BarColor = Color.Green;
		private Color m_BarColor2 = Color.LightGreen;

		public ProgressBar()
		{
			InitializeComponent();
		}

		public Color Colour
		{
			get{return m_BarColor;}
			set
			{
				m_BarColor = value;
				Invalidate();
			}
		}

		public Color Colour2
		{
			get{return m_BarColor2;}
			set
			{
				m_BarColor2 = value;
				Invalidate();
			}
		}

		public int Value
		{
			get{return mi_Value;}
			set
			{
				mi_Value = value;
				DestroyBackBuffer();
			}
		}

		public int MaxValue
		{
			get{return mi_MaxValue;}
			set
			{
				mi_MaxValue = value;
				DestroyBackBuffer();
			}
		}

		
		protected override void OnPaint(PaintEventArgs e)
		{
			if(_backBuffer == null)
			{
				_backBuffer = new Bitmap (ClientSize.Width, ClientSize.Height);	
				Graphics g = Graphics.FromImage (_backBuffer);
				PaintBar(g,Width,Color.Gray, Color.White);
				// Fill width is Width*Value/MaxValue in integer arithmetic. Multiplying first
				// keeps precision: at width 200, Value 30 and MaxValue 100 give 60 pixels. A zero
				// MaxValue skips the fill instead of dividing by zero.
				if (Value > 0 && MaxValue > 0)
					PaintBar(g, Width * Value / MaxValue, m_BarColor, m_BarColor2);
				g.DrawRectangle(Pens.Black, new Rectangle(1, 1,DisplayRectangle.Width-2,DisplayRectangle.Height-2));
			}
			e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);		
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground (e);
		}

		private void PaintBar(Graphics g, float f_End, Color _Colour, Color _Colour2)
		{
			int YPos = 2;
			int Height = this.Height - 2;
			// A zero or negative end width draws nothing, which leaves just the outline.
			if (f_End > 0)
			{
				LinearGradientMode GradMode = LinearGradientMode.Vertical;
				// The inner height is split into two equal halves starting at y=2. At height 20
				// this gives 9-pixel halves covering y 2 to 10 and 11 to 19.
				Height = Height / 2;
				RectangleF Dimensions = new RectangleF(2,YPos,f_End,Height);
				RectangleF Dimensions2 = new RectangleF(2,YPos + Height, f_End, Height);
				LinearGradientBrush FillBrush = new LinearGradientBrush(Dimensions
					, _Colour, _Colour2, GradMode); 
				// Both brushes are defined on the top rectangle, and the gradient repeats below
				// it. Since the bottom half has the same height, it runs from Colour2 back to
				// Colour, mirroring the top half.
				LinearGradientBrush FillBrush2 = new LinearGradientBrush(Dimensions
					, _Colour2, _Colour, GradMode); 
				g.FillRectangle(FillBrush, Dimensions);
				g.FillRectangle(FillBrush2, Dimensions2);
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
