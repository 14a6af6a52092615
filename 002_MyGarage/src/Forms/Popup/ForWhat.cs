/*
 * Popup offering two radio options, the first checked by default, under a label the constructor
 * clears; its event handlers are empty.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Forms.Popup
{
	public partial class ForWhat : BasePopup
	{
		public ForWhat() : base()
		{
			InitializeComponent();

			lbl_Selection.Text = "";
		}

		private void cmd_Save_Click(object sender, EventArgs e)
		{
		}

		private void ForWhat_Load(object sender, EventArgs e)
		{
		}

		private void cmd_Cancel_Click(object sender, EventArgs e)
		{
		}
	}
}
