/*
 * Draws a round indicator light as an antialiased ellipse filled with a diagonal gradient from
 * white to the chosen colour. Colour picks the hue, and Flash starts a WinForms timer whose ticks
 * toggle a lit phase. While that phase is dark, OnPaint draws the grey of the off colour instead.
 * FlashRate is the timer interval, 1000 ms unless changed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalvoVex
{
	/// <summary>
	/// Round indicator light in one of the LEDColours; when Flash is set it blinks every FlashRate ms.
	/// </summary>
	public class LED : BaseControl
	{
		private LEDColours mi_Colour = LEDColours.OFF;
		private bool mb_Flash = false;
		/// <summary>
		/// Starts true so a light is drawn lit first. The Flash setter resets it for the same
		/// reason whenever flashing is switched on or off.
		/// </summary>
		private bool mb_LitPhase = true;
		private Timer tmr_Flash = new Timer();

		public LED()
		{
			this.Size = new Size(16, 16);
			tmr_Flash.Interval = 1000;
			tmr_Flash.Tick += new System.EventHandler(tmr_Flash_Tick);
		}

		public LEDColours Colour
		{
			get{return mi_Colour;}
			set{mi_Colour = value; DestroyBackBuffer(); Invalidate();}
		}

		public bool Flash
		{
			get{return mb_Flash;}
			set
			{
				mb_Flash = value;
				mb_LitPhase = true;
				tmr_Flash.Enabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Milliseconds between two changes of a flashing light.
		/// </summary>
		public int FlashRate
		{
			get{return tmr_Flash.Interval;}
			set{tmr_Flash.Interval = value;}
		}

		private void tmr_Flash_Tick(object sender, System.EventArgs e)
		{
			mb_LitPhase = !mb_LitPhase;
			Invalidate();
		}

		private static Color LightColour(LEDColours _Colour)
		{
			switch (_Colour)
			{
				case LEDColours.RED:
					return Color.Red;
				case LEDColours.GREEN:
					return Color.LimeGreen;
				case LEDColours.YELLOW:
					return Color.Orange;
				case LEDColours.BLUE:
					return Color.DodgerBlue;
				default:
					// OFF and any other value fall back to grey, which is also the dark phase of a
					// flashing light.
					return Color.DimGray;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color o_Colour = (mb_Flash && !mb_LitPhase) ? LightColour(LEDColours.OFF) : LightColour(mi_Colour);
			// Inset by one and shrunk by three so the one-pixel black outline fits inside the
			// control; the default 16x16 size gives a 13x13 ellipse at (1,1).
			Rectangle r = new Rectangle(1, 1, Width - 3, Height - 3);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (LinearGradientBrush b = new LinearGradientBrush(r, Color.White, o_Colour, LinearGradientMode.ForwardDiagonal))
			{
				e.Graphics.FillEllipse(b, r);
			}
			e.Graphics.DrawEllipse(Pens.Black, r);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The control owns its timer, so it is disposed along with the control.
				tmr_Flash.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
