/*
 * Lists the recycle bin's items and restores the selected one. A restore takes the item out of the
 * bin and rebuilds the grid. It then raises a change notice for the item's ID, of kind vehicle,
 * fuel or, for any other type, task.
 */
using System;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Table of the deleted vehicles, fuel purchases and tasks; Restore takes the selected one out
	/// of the bin.
	/// </summary>
	internal class RecycleBinGrid : BaseWindow
	{
		private RecycleBin mobj_RecycleBin;
		private MyGGrid grd;

		public RecycleBinGrid()
		{
			grd = Grids.NewGrid(this, "Index", "Type", "Description");
			TitleButton cmd_Restore = Grids.NewButton(this, TitleButton.IconNames.icon_Add, "Restore", 0);
			cmd_Restore.Click += new EventHandler(cmd_Restore_Click);
			Caption = "Recycle Bin";
		}

		public RecycleBin RecycleBinData
		{
			set { mobj_RecycleBin = value; Refresh(); }
		}

		public override void Refresh()
		{
			base.Refresh();
			grd.Rows.Clear();
			if (mobj_RecycleBin == null) return;
			// The hidden first column holds the item's place in the bin.
			for (int i = 0; i < mobj_RecycleBin.Count; i++)
				grd.Rows.Add(i, TypeText(mobj_RecycleBin[i].ParentType), mobj_RecycleBin[i].Description);
		}

		private static string TypeText(PARENT_TYPES _Type)
		{
			switch (_Type)
			{
				case PARENT_TYPES.PARENT_TYPE_VEHICLE: return "Vehicle";
				case PARENT_TYPES.PARENT_TYPE_FUEL: return "Fuel";
				case PARENT_TYPES.PARENT_TYPE_TASK: return "Task";
				// Any other parent type shows an empty Type cell.
				default: return "";
			}
		}

		private void cmd_Restore_Click(object sender, EventArgs e)
		{
			if (mobj_RecycleBin == null || !grd.RowIsSelected) return;
			// The selected row's reference is used as the item's position in the bin.
			RecycleBinItem oItem = mobj_RecycleBin[grd.SelectedObjectRef];
			oItem.Restore();
			mobj_RecycleBin.Remove(oItem);
			// The grid is rebuilt straight after the removal, because later items move up one
			// place and the positions in the hidden column must follow.
			Refresh();
			DCItems oChanges = new DCItems();
			DataChangeTypes _Type = oItem.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE ? DataChangeTypes.Car
				: oItem.ParentType == PARENT_TYPES.PARENT_TYPE_FUEL ? DataChangeTypes.Fuel : DataChangeTypes.Task;
			oChanges.Append(new DCItem(_Type, oItem.ID, null, false, false));
			DataHasChanged(oChanges);
		}
	}
}
