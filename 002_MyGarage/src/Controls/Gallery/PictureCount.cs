/*
 * A 30-pixel badge that paints Count in white inside a steel-blue circle and repaints whenever
 * Count is set. Its transparent back colour lets the parent show in the corners outside the
 * circle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Gallery
{
	/// <summary>
	/// Round badge showing how many pictures a gallery holds.
	/// </summary>
	public class PictureCount : UserControl
	{
		private int mi_Count;

		public PictureCount()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			Size = new Size(30, 30);
		}

		public int Count
		{
			get { return mi_Count; }
			set { mi_Count = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The rectangle stops one pixel short of the right and bottom edges so the circle's
			// outline is not cut off.
			Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
			e.Graphics.FillEllipse(Brushes.SteelBlue, r);
			using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				e.Graphics.DrawString(mi_Count.ToString(), Font, Brushes.White, r, f);
		}
	}
}
