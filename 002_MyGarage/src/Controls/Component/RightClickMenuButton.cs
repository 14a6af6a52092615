using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// A link that opens its context menu when clicked, so the menu's choices are found without a
	/// right click.
	/// </summary>
	public class RightClickMenuButton : LinkLabel
	{
		protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
		{
			base.OnLinkClicked(e);
			if (ContextMenuStrip != null)
				ContextMenuStrip.Show(this, 0, Height);
		}
	}
}
