using System.Windows.Forms;

namespace MyGarage.Forms
{
	/// <summary>
	/// Base form of the panels the main window docks (the right-hand section panels).
	/// </summary>
	public class SharedForm : Form
	{
	}
}
