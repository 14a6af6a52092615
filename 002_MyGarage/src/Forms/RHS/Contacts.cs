/*
 * Shows the contact list in a table. On load, the list's filter is loaded from the ID kept in
 * settings, then the list is loaded and handed to the table. Changes raised by the table are
 * passed to the main form's DataChanged. In this panel's DataChanged, any contact or insurer
 * change reloads the whole list; otherwise the table updates itself from the change items.
 */
using System;
using System.Windows.Forms;
using MyGarage.Controls.Window;

namespace MyGarage.Forms.RHS
{
	/// <summary>
	/// The Contacts section's panel: the contact list, narrowed by the section's saved filter.
	/// </summary>
	public class Contacts : RHSPanel
	{
		private ContactTable uc_ContactTable;
		private RO.Contacts mobj_Contacts = new RO.Contacts();

		public Contacts(FormSet _Parent)
		{
			FormSet = _Parent;
			uc_ContactTable = new ContactTable { Dock = DockStyle.Fill, Caption = "Contacts", IconImage = Properties.Resources.id_cards };
			uc_ContactTable.OnDataChanged += new OnDataChanged_EventHandler(Control_OnDataChanged);
			Controls.Add(uc_ContactTable);
			Name = "Contacts";
			Text = "Contacts";
			Caption = "Contacts";
			Load += new EventHandler(Contacts_Load);
		}

		internal RO.Contacts ContactList
		{
			get { return mobj_Contacts; }
		}

		private void Contacts_Load(object sender, EventArgs e)
		{
			// The filter is loaded before the list so that the list is narrowed by it.
			mobj_Contacts.Filter.Load(Properties.Settings.Default.Filter_Contacts);
			mobj_Contacts.Load();
			uc_ContactTable.Contacts = mobj_Contacts;
			Loaded = true;
		}

		private void Control_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
		{
			FormSet.MainForm.DataChanged(DCItems);
		}

		public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
			foreach (MyGarage.DataChanged.DCItem oItem in DCItems)
			{
				if (oItem.ChangeType == MyGarage.DataChanged.DataChangeTypes.Contact || oItem.ChangeType == MyGarage.DataChanged.DataChangeTypes.Insurer)
				{
					mobj_Contacts.Load();
					uc_ContactTable.Contacts = mobj_Contacts;
					// One reload covers the whole batch, so the loop stops here and the per-item
					// table update is skipped.
					return;
				}
			}
			uc_ContactTable.UpdateFromDataChanged(DCItems);
		}
	}
}
