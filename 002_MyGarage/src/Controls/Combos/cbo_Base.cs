using System.Windows.Forms;

namespace MyGarage.Controls.Combos
{
	/// <summary>
	/// Base of the program's drop-down lists: a pick-only list of ComboItems.
	/// </summary>
	public class cbo_Base : ComboBox
	{
		public cbo_Base()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
}
