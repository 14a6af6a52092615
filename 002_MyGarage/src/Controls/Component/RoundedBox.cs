using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// Panel drawn with a rounded border in its back colour, for grouping controls.
	/// </summary>
	public class RoundedBox : Panel
	{
		private int mi_Radius = 8;

		public RoundedBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The corners outside the border show the parent's colour.
			Color o_Outside = Parent != null ? Parent.BackColor : SystemColors.Control;
			using (SolidBrush o_Brush = new SolidBrush(o_Outside))
				e.Graphics.FillRectangle(o_Brush, ClientRectangle);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath o_Path = General.Common.GetRoundedRect(new RectangleF(0, 0, Width - 1, Height - 1), mi_Radius))
			using (SolidBrush o_Fill = new SolidBrush(BackColor))
			{
				e.Graphics.FillPath(o_Fill, o_Path);
				e.Graphics.DrawPath(Pens.Gray, o_Path);
			}
		}
	}
}
