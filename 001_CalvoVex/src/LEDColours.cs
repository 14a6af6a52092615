/*
 * Numbers LED states zero to four; mixed-case aliases reuse the same values.
 */
#region Usings
using System.Windows.Forms;
using System.Resources;
#endregion

namespace CalvoVex
{
	public enum LEDColours
	{
		OFF = 0,
		RED = 1,
		GREEN = 2,
		YELLOW = 3,
		BLUE = 4,
		Off = OFF,
		Red = RED,
		Green = GREEN,
		Amber = YELLOW
	}
}
