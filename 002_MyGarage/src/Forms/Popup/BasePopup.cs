using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Forms.Popup
{
	/// <summary>
	/// Base of the small dialogs: a fixed dialog with OK and Cancel along the bottom. OK calls
	/// OKPressed, which subclasses override to keep their choices before the dialog closes.
	/// </summary>
	public class BasePopup : Form
	{
		private CalvoVex.ButtonBar tbl_Buttons;
		private Button cmdOK;
		private Button cmdCancel;

		public BasePopup()
		{
			tbl_Buttons = new CalvoVex.ButtonBar();
			cmdOK = new Button();
			cmdCancel = new Button();
			tbl_Buttons.SuspendLayout();
			SuspendLayout();
			tbl_Buttons.ColumnCount = 3;
			tbl_Buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tbl_Buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
			tbl_Buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 86F));
			tbl_Buttons.Controls.Add(cmdOK, 1, 0);
			tbl_Buttons.Controls.Add(cmdCancel, 2, 0);
			tbl_Buttons.Dock = DockStyle.Bottom;
			tbl_Buttons.Height = 36;
			tbl_Buttons.Name = "tbl_Buttons";
			cmdOK.Text = "OK";
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(80, 26);
			cmdOK.Click += new EventHandler(cmdOK_Click);
			cmdCancel.Text = "Cancel";
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(80, 26);
			cmdCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(tbl_Buttons);
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			tbl_Buttons.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			OKPressed();
		}

		/// <summary>
		/// Closes the dialog with OK.
		/// </summary>
		internal virtual void OKPressed()
		{
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
