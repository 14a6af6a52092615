using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// The digit odometer of CalvoVex, showing a vehicle's reading in its distance units. The
	/// reading is drawn as text, white digits on black, zero-padded to NumDigits.
	/// </summary>
	public class Odometer : CalvoVex.Odometer
	{
		private int mi_Value;
		private MyGCore.Enums.DISTANCE_TYPES m_Units = MyGCore.Enums.DISTANCE_TYPES.MILES;

		public int Value
		{
			get { return mi_Value; }
			set
			{
				mi_Value = value;
				Mileage = value;
			}
		}

		/// <summary>
		/// The units of the reading (shown as the tooltip's unit word by the rows).
		/// </summary>
		public MyGCore.Enums.DISTANCE_TYPES Units
		{
			get { return m_Units; }
			set { m_Units = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.Black);
			TextRenderer.DrawText(e.Graphics, mi_Value.ToString(new string('0', NumDigits)), Font, ClientRectangle, Color.White,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
