/*
 * Lists a vehicle's owners in a grid and opens the properties of a new or selected owner. The
 * vehicle ID comes from the Owners list when one is set, or else from CarID. It is used both for
 * new owners and for reloading the list from storage when an owner change notice arrives.
 */
using System;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Table of a vehicle's owners, in order of ownership; the hidden first column holds each
	/// ownership's ID.
	/// </summary>
	internal class OwnersTable : BaseWindow
	{
		private Owners mobj_Owners;
		private int mi_CarID;
		private MyGGrid grd;

		public OwnersTable()
		{
			grd = Grids.NewGrid(this, "ID", "Owner", "From", "To", "Duration", "Distance");
			grd.Columns[2].DefaultCellStyle.Format = Constants.FORMAT_DATE;
			grd.Columns[3].DefaultCellStyle.Format = Constants.FORMAT_DATE;
			grd.CellDoubleClick += delegate { ShowDetails(); };
			TitleButton cmd_Add = Grids.NewButton(this, TitleButton.IconNames.icon_Add, "Add new item", 0);
			TitleButton cmd_Edit = Grids.NewButton(this, TitleButton.IconNames.icon_Properties, "Properties", 1);
			cmd_Add.Click += new EventHandler(cmd_Add_Click);
			cmd_Edit.Click += delegate { ShowDetails(); };
			Caption = "Owners";
			IconImage = Properties.Resources.id_cards;
		}

		public Owners Owners
		{
			set
			{
				mobj_Owners = value;
				// A null list leaves the kept vehicle ID as it was, so Add still files new owners
				// under it.
				if (value != null) mi_CarID = value.CarID;
				Refresh();
			}
		}

		/// <summary>
		/// The vehicle new owners are added to, when the list may be empty.
		/// </summary>
		public int CarID
		{
			get { return mi_CarID; }
			set { mi_CarID = value; }
		}

		public override void Refresh()
		{
			base.Refresh();
			grd.Rows.Clear();
			if (mobj_Owners == null) return;
			// A DateTo in or before 1900 leaves the To cell empty. The distance cell joins the
			// number and its unit text with a space.
			foreach (Owner oOwner in mobj_Owners)
				grd.Rows.Add(oOwner.ID, oOwner.ContactName, oOwner.DateFrom, oOwner.DateTo.Year > 1900 ? (object)oOwner.DateTo : null, oOwner.Duration, oOwner.DistanceDriven + " " + oOwner.DistanceString);
		}

		private void cmd_Add_Click(object sender, EventArgs e)
		{
			Owner oOwner = new Owner();
			oOwner.CarID = mi_CarID;
			DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_OWNER, oOwner));
		}

		private void ShowDetails()
		{
			if (grd.RowIsSelected)
				DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_OWNER, grd.SelectedObjectRef));
		}

		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				// Reloads only when a vehicle ID is known. The reload goes through the Owners
				// setter, so the grid is redrawn once.
				if (oItem.ChangeType == DataChangeTypes.Owner && mi_CarID > 0)
				{
					Owners oOwners = new Owners();
					oOwners.Load(mi_CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
					Owners = oOwners;
					return;
				}
			}
		}
	}
}
