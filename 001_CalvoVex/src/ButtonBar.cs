/*
 * Paints the panel's whole display rectangle with a diagonal gradient that runs from white at the
 * top-left to royal blue at the bottom-right, redrawn on every paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalvoVex
{
	/// <summary>
	/// Table layout panel for buttons with a gradient background.
	/// </summary>
	public class ButtonBar : TableLayoutPanel
	{
		#region Constructors
		public ButtonBar()
		{
		}
		#endregion
		protected override void OnPaint(PaintEventArgs e)
		{
			LinearGradientMode GradMode = LinearGradientMode.ForwardDiagonal;
			LinearGradientBrush FillBrush = 
				new LinearGradientBrush(this.DisplayRectangle
				, Color.White 
				, Color.RoyalBlue
				, GradMode); 

			e.Graphics.FillRegion(FillBrush, new Region(this.DisplayRectangle));

		}
	}
}
