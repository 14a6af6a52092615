/*
 * Draws a pie chart with a coloured legend. The chart is rendered once into an off-screen bitmap
 * that each paint then copies to the screen. Assigning PieData turns the raw values into
 * whole-degree slice angles and legend captions, drops the cached bitmap and repaints. A resize
 * also drops the bitmap, so the next paint rebuilds it at the new client size. Captions are built
 * only inside the PieData setter, so PieLegends must already be set when PieData is assigned.
 * LegendPosition 0 puts the legend below the pie; any other value puts it at the right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CalvoVex.PieChart
{
	/// <summary>
	/// Summary description for PieChart.
	/// </summary>
	public class PieChart : System.Windows.Forms.UserControl
	{
		const int c_LegendHeight = 14;
		/// <summary>
		/// Slice angles in whole degrees, one per data point, filled in by the PieData setter.
		/// </summary>
		private int[]		ProcessedData = new int[] {0};
		private float[]		_RawData;
		private string[]	Captions = new string[] {""};
		private Color[]		marr_PieColours = new Color[] {Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Violet,
															   Color.DarkRed, Color.DarkOrange, Color.DarkSalmon, Color.DarkGreen, Color.DarkBlue,
															   Color.Lavender, Color.LightBlue, Color.Coral};
		public string[]		PieLegends;
		private int			mi_NumDataPoints;
		public int			LegendPosition;
		private System.Drawing.Bitmap	_backBuffer;
		private System.ComponentModel.IContainer components = null;

		public PieChart()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			LoadDummyData();
		}

		public Color[] PieColours
		{
			get {return marr_PieColours;}
			set {marr_PieColours = value;}
		}

		public float[] PieData
		{
			set
			{
				DestroyBackBuffer(); 
				_RawData = value;
				mi_NumDataPoints = _RawData.Length;
				ProcessedData = new int[mi_NumDataPoints];
				Captions = new String[mi_NumDataPoints];
				float TotalRaw = 0;
				for (int i = 0 ; i < mi_NumDataPoints; i++)
				{
					TotalRaw += _RawData[i];
				}
				// If the total is zero or negative, every angle stays 0 and the captions stay
				// null, so no slice is drawn.
				if (TotalRaw > 0)
				{
					for (int i = 0 ; i < mi_NumDataPoints; i++)
					{
						// Each share is scaled to degrees and rounded. With data 1 to 10 (total
						// 55), the value 10 gives 10*360/55 ≈ 65.45, which rounds to 65. Because
						// of rounding, the angles need not sum to exactly 360.
						ProcessedData[i] = System.Convert.ToInt16(_RawData[i] * 360 / TotalRaw);
						if (PieLegends != null && i < PieLegends.Length)
						{
							// The percentage uses integer division of the rounded angle. For 65
							// degrees, 6500/360 gives 18, so the caption reads "ten (10.00 =
							// 18%)".
							Captions[i] = String.Format("{0} ({1} = {2}%)",PieLegends[i], _RawData[i].ToString("0.00"), (ProcessedData[i] * 100 / 360));
						}
					}
				}
				Refresh();
			}
		}

		private void PieChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(_backBuffer == null)
			{
				// The bitmap matches the current client size and is reused by every later paint
				// until PieData or a resize destroys it.
				_backBuffer = new Bitmap (ClientSize.Width, ClientSize.Height);	// back buffer not created - create it so that
				// drawing does not flicker - it happens in memory.
				Graphics g = Graphics.FromImage (_backBuffer);
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.Clear (Color.White);
				DrawPieChart (g);
				DrawLegend (g);
			}
			// back buffer created - redraw of component needed - just copy graphics buffer
			// to client area
			e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);		
		}

		private void DrawPieChart (Graphics g)
		{
			int		BottomLimit = 0;

			Rectangle Dimensions = GetPieRectangle(g);

			// Pie Drawing section
			LinearGradientMode GradMode = LinearGradientMode.ForwardDiagonal;
			for (int i = 0 ; i < mi_NumDataPoints ; i++)
			{
				// Zero-degree slices are skipped. BottomLimit carries the running start angle,
				// measured clockwise from the positive x-axis as FillPie expects, so each slice
				// begins where the previous one ended.
				if (ProcessedData[i] > 0)
				{
					// The gradient spans the whole control, so a slice's shading depends on where
					// it sits in the control.
					LinearGradientBrush FillBrush = new LinearGradientBrush(new RectangleF(0,0,Width,Height),
							Color.White, GetPieColour(i), GradMode); 
					g.FillPie (FillBrush, Dimensions, BottomLimit, ProcessedData[i]);
					BottomLimit += ProcessedData[i];
				}
			}
		}

		private void DrawLegend (Graphics g)
		{
			int			LegendTop=0;
			int			LegendLeft=0;

			// Determine dimensions
			if (LegendPosition == 0)
			{
				// With the legend at the bottom, rows of 14 pixels are stacked upward from the
				// bottom edge.
				LegendTop = Height-(mi_NumDataPoints * 14);
				LegendLeft = 20;
			}
			else
			{
				// The side legend is centred vertically. For 10 points at height 227, the top is
				// 113 - 70 = 43. The legend is right-aligned by the widest caption.
				LegendTop = Height/2 - (mi_NumDataPoints * c_LegendHeight/2);
				LegendLeft = Width - (int)LegendWidth(g);
			}

			//Draw the legend
			int ypos = 0;
			if (PieLegends != null)
			{
				for (int i=0 ; i < mi_NumDataPoints ; i++)
				{
					ypos = LegendTop+(i * c_LegendHeight);
					// A caption is drawn only where a legend entry exists, but the colour swatch
					// is always drawn.
					if (i < PieLegends.Length)
						g.DrawString (Captions[i], Font, Brushes.Black, LegendLeft+10, ypos);
					// The 8-pixel swatch sits 2 pixels below the row top, and its caption starts
					// 10 pixels to its right.
					g.FillRectangle (GetPieBrush(i), LegendLeft, ypos+2, 8, 8);
				}
			}
		}

		private Rectangle GetPieRectangle(Graphics g)
		{
// Draw as big a circle as possible but on same X & Y axis, taking into account any legend
			// deal with X axis first
			int YDim = Height;
			int XDim = Width;
			if (LegendPosition == 0)
				YDim = Height-10-(mi_NumDataPoints*c_LegendHeight);
			else			
			{
				YDim = Height-10;
				XDim = Width - (int)LegendWidth(g)-20;
			}
			// Both sides take the smaller dimension, so the pie stays circular. At the default 260
			// by 227 size with a side legend, the height limit is 217 and the width is 240 minus
			// the widest caption.
			if (YDim < XDim)
				XDim = YDim;
			if (XDim < YDim)
				YDim = XDim;
			// Negative sizes are raised to 1 so the rectangle passed to FillPie never has a
			// negative side.
			if (YDim < 0) YDim = 1;
			if (XDim < 0) XDim = 1;
			Rectangle PieRect = new Rectangle(5,5,XDim,YDim);

			return PieRect;
		}

		private Color GetPieColour(int i_index)
		{
			// The index wraps around the palette. With 15 colours, index 17 becomes 2 (Yellow).
			while (i_index >= marr_PieColours.Length)
			{
				i_index-=marr_PieColours.Length;
			}
			return marr_PieColours[i_index];
		}

		private Brush GetPieBrush(int i_Index)
		{
			return new SolidBrush (GetPieColour(i_Index));
		}

		private void LoadDummyData()	
		{
			float[] fData = new float[] {1,2,3,4,5,6,7,8,9,10};
			string[] strLegends = new string[] {"One","Two","Three","Four","Five","six","seven","eight","nine","ten"};

			PieData = fData;
			LegendPosition = 1;
			PieLegends = strLegends;
		}

		private void DestroyBackBuffer ()
		{
			if (_backBuffer != null)
			{
				_backBuffer.Dispose();
				_backBuffer = null;
			}
		}

		private void PieChart_Resize(object sender, System.EventArgs e)
		{
			DestroyBackBuffer();
		}
		/// <summary>
		/// Skipping the background is harmless because the copied bitmap covers the whole client
		/// area.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do nothing - this prevents flickering on resize
		}

		private float LegendWidth (Graphics g)
		{
			float Longest=0;
			// Returns the pixel width of the longest caption, which sizes both the side legend and
			// the space left for the pie.
			for (int i=0; i<Captions.Length; i++)
			{
				SizeF Sz = g.MeasureString(Captions[i], Font);
				if (Sz.Width > Longest)
					Longest = Sz.Width;
			}
			return Longest;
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
			// PieChart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PieChart";
			this.Size = new System.Drawing.Size(260, 227);
			this.Resize += new System.EventHandler(this.PieChart_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PieChart_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
