using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Forms
{
	/// <summary>
	/// The main window: a section button for each form set below the navigation pane on the
	/// left, the section's panel on the right, and a menu for what no section starts (options,
	/// calculator, export and import, recycle bin, help).
	/// </summary>
	public class MainForm : Form
	{
		private MenuStrip mnu_Main;
		private SplitContainer spl_Main;
		private Panel pnl_Buttons;
		private Dictionary<formSetTypes, FormSet> mobj_FormSets = new Dictionary<formSetTypes, FormSet>();
		private FormSet mobj_Active;
		private bool mb_SoftwareRegistered;

		public MainForm()
		{
			mb_SoftwareRegistered = new General.License().LicenseFileValid;
			InitializeComponent();
			CreateFormSets();
			ShowFormSet(formSetTypes.Home);
		}

		private void InitializeComponent()
		{
			mnu_Main = new MenuStrip();
			spl_Main = new SplitContainer();
			pnl_Buttons = new Panel();
			SuspendLayout();
			ToolStripMenuItem mnu_File = new ToolStripMenuItem("&File");
			mnu_File.DropDownItems.Add("&Export a vehicle...", null, delegate { new Wizards.Wizards().RunExportWizard(); });
			mnu_File.DropDownItems.Add("&Import a vehicle...", null, mnu_Import_Click);
			mnu_File.DropDownItems.Add(new ToolStripSeparator());
			mnu_File.DropDownItems.Add("E&xit", null, delegate { Close(); });
			ToolStripMenuItem mnu_Tools = new ToolStripMenuItem("&Tools");
			mnu_Tools.DropDownItems.Add("System &Options...", null, mnu_Options_Click);
			mnu_Tools.DropDownItems.Add("&Calculator...", null, delegate { using (Popup.Calculator frm = new Popup.Calculator()) frm.ShowDialog(this); });
			mnu_Tools.DropDownItems.Add("&Recycle Bin", null, mnu_RecycleBin_Click);
			ToolStripMenuItem mnu_Help = new ToolStripMenuItem("&Help");
			mnu_Help.DropDownItems.Add("&Contents", null, delegate { General.Common.OpenWebsite(Constants.HELPSITE_CONTENTS); });
			mnu_Help.DropDownItems.Add("&Website", null, delegate { General.Common.OpenWebsite(Constants.WEBSITE_URL); });
			mnu_Help.DropDownItems.Add("&Donate", null, delegate { General.Common.OpenWebsite(Constants.DONATION_URL); });
			mnu_Main.Items.AddRange(new ToolStripItem[] { mnu_File, mnu_Tools, mnu_Help });
			pnl_Buttons.Dock = DockStyle.Bottom;
			pnl_Buttons.Height = 38 * Enum.GetValues(typeof(formSetTypes)).Length;
			spl_Main.Dock = DockStyle.Fill;
			spl_Main.Panel1.Controls.Add(pnl_Buttons);
			Controls.Add(spl_Main);
			Controls.Add(mnu_Main);
			MainMenuStrip = mnu_Main;
			Text = "MyGarage" + (mb_SoftwareRegistered ? "" : " (unregistered)");
			Size = new Size(1100, 760);
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
			PerformLayout();
			spl_Main.SplitterDistance = 260;
		}

		/// <summary>
		/// A form set and its section button for each section, the first at the top.
		/// </summary>
		private void CreateFormSets()
		{
			string[] a_Captions = { "Home", "Vehicles", "Contacts", "Tasks", "Fuel", "Insurance", "Galleries", "Values", "Reports" };
			int[] a_Icons = { 4, 2, 11, 1, 3, 9, 0, 8, 10 };
			foreach (formSetTypes _Type in Enum.GetValues(typeof(formSetTypes)))
			{
				NaviButton oButton = new NaviButton();
				oButton.Caption = a_Captions[(int)_Type];
				oButton.IconIndex = a_Icons[(int)_Type];
				oButton.Name = "cmd_" + _Type.ToString();
				formSetTypes _Section = _Type;
				oButton.Click += delegate { ShowFormSet(_Section); };
				pnl_Buttons.Controls.Add(oButton);
				mobj_FormSets.Add(_Type, new FormSet(_Type, oButton, this));
			}
		}

		/// <summary>
		/// Switches to a section: the old one is hidden, the new one docked.
		/// </summary>
		internal void ShowFormSet(formSetTypes _Type)
		{
			FormSet oSet = mobj_FormSets[_Type];
			if (oSet == mobj_Active) return;
			if (mobj_Active != null)
				mobj_Active.Hide();
			mobj_Active = oSet;
			oSet.Show(spl_Main);
		}

		internal FormSet ActiveFormSet
		{
			get { return mobj_Active; }
		}

		internal FormSet GetFormSet(formSetTypes _Type)
		{
			return mobj_FormSets[_Type];
		}

		/// <summary>
		/// True only with a valid licence file beside the program.
		/// </summary>
		public bool SoftwareRegistered
		{
			get { return mb_SoftwareRegistered; }
		}

		/// <summary>
		/// Passes what changed to every section.
		/// </summary>
		public void DataChanged(DCItems _Items)
		{
			if (_Items == null || _Items.Count == 0) return;
			foreach (FormSet oSet in mobj_FormSets.Values)
				oSet.DataChanged(_Items);
		}

		public void ShowInsurance()
		{
			ShowFormSet(formSetTypes.Insurance);
		}

		private void mnu_Options_Click(object sender, EventArgs e)
		{
			using (Dialogue.SystemOptions frm = new Dialogue.SystemOptions())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					DCItems oItems = new DCItems();
					oItems.Append(new DCItem(DataChangeTypes.Config));
					DataChanged(oItems);
				}
			}
		}

		private void mnu_Import_Click(object sender, EventArgs e)
		{
			int i_CarID = new Wizards.Wizards().RunImportWizard();
			if (i_CarID > 0)
			{
				DCItems oItems = new DCItems();
				oItems.Append(new DCItem(DataChangeTypes.Car, i_CarID, null, true, false));
				// The import may also have added tasks, contacts, fuel and cost types and categories.
				oItems.Append(new DCItem(DataChangeTypes.Task));
				oItems.Append(new DCItem(DataChangeTypes.Contact));
				oItems.Append(new DCItem(DataChangeTypes.Config));
				DataChanged(oItems);
			}
		}

		private void mnu_RecycleBin_Click(object sender, EventArgs e)
		{
			ShowFormSet(formSetTypes.Home);
			RHS.RecycleBin oBin = (RHS.RecycleBin)mobj_Active.DisplayRHS(formSet_RHS.RecycleBin);
			oBin.Show();
		}

		/// <summary>
		/// The settings (filters chosen, splitter places, sort order) are kept for the next start.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Properties.Settings.Default.Save();
			base.OnFormClosed(e);
		}
	}
}
