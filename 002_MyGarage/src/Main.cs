using System.Windows.Forms;

namespace MyGarage
{
	/// <summary>
	/// Shows the section panels the main window docks.
	/// </summary>
	public static class Main
	{
		/// <summary>
		/// Shows a docked panel (it is not a window of its own).
		/// </summary>
		public static void ShowSubForm(Form _Panel)
		{
			((Control)_Panel).Show();
		}
	}
}
