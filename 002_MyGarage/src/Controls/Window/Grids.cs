using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Builds the parts the table windows share: the read-only, full-row grid filling the window
	/// (first column the hidden ID) and the small title-bar buttons.
	/// </summary>
	internal static class Grids
	{
		public static MyGGrid NewGrid(BaseWindow _Window, params string[] _Columns)
		{
			MyGGrid grd = new MyGGrid();
			grd.AllowUserToAddRows = false;
			grd.AllowUserToDeleteRows = false;
			grd.AllowUserToResizeRows = false;
			grd.BackgroundColor = SystemColors.Window;
			grd.BorderStyle = BorderStyle.None;
			grd.Dock = DockStyle.Fill;
			grd.MultiSelect = false;
			grd.ReadOnly = true;
			grd.RowHeadersVisible = false;
			grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			foreach (string s_Column in _Columns)
			{
				DataGridViewTextBoxColumn o_Column = new DataGridViewTextBoxColumn();
				o_Column.HeaderText = s_Column;
				o_Column.Name = s_Column;
				o_Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				grd.Columns.Add(o_Column);
			}
			grd.Columns[0].Visible = false;
			grd.Columns[grd.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			_Window.Controls.Add(grd);
			return grd;
		}

		/// <summary>
		/// A button in the title bar, the i_Place'th from the right.
		/// </summary>
		public static TitleButton NewButton(BaseWindow _Window, TitleButton.IconNames _Icon, string s_ToolTip, int i_Place)
		{
			TitleButton cmd = new TitleButton();
			cmd.IconName = _Icon;
			cmd.ToolTipText = s_ToolTip;
			cmd.Size = new Size(23, 23);
			cmd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmd.Location = new Point(_Window.Width - 33 - 23 * i_Place, 4);
			_Window.Controls.Add(cmd);
			cmd.BringToFront();
			return cmd;
		}
	}
}
