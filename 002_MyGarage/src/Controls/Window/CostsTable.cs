/*
 * Shows a Costs list in a grid, one row per cost, with its total in a label under it, and opens
 * the properties of a new or selected cost. Assigning Costs or Task redraws the table. Add and
 * Properties pass the popup's result to DataHasChanged. A Cost change notice reloads the list from
 * its parent and redraws it.
 */
using System;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Table of costs (a vehicle's other costs, or a task's costs) with their total; the hidden
	/// first column holds each cost's ID.
	/// </summary>
	internal class CostsTable : BaseWindow
	{
		private Costs mobj_Costs;
		private BO.Task mobj_Task;
		private MyGGrid grd;
		private TitleButton cmd_Add;
		private TitleButton cmd_Edit;
		private Label lbl_Total;

		public CostsTable()
		{
			grd = Grids.NewGrid(this, "ID", "Date", "Item", "Supplier", "Type", "Amount");
			grd.Columns[1].DefaultCellStyle.Format = Constants.FORMAT_DATE;
			grd.Columns[5].DefaultCellStyle.Format = "C";
			grd.CellDoubleClick += delegate { ShowDetails(); };
			lbl_Total = new Label();
			lbl_Total.Dock = DockStyle.Bottom;
			lbl_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Controls.Add(lbl_Total);
			cmd_Add = Grids.NewButton(this, TitleButton.IconNames.icon_Add, "Add new item", 0);
			cmd_Edit = Grids.NewButton(this, TitleButton.IconNames.icon_Properties, "Properties", 1);
			cmd_Add.Click += new EventHandler(cmd_Add_Click);
			cmd_Edit.Click += delegate { ShowDetails(); };
			Caption = "Costs";
			IconImage = Properties.Resources.money2;
		}

		public Costs Costs
		{
			get { return mobj_Costs; }
			set { mobj_Costs = value; Refresh(); }
		}

		/// <summary>
		/// The task whose costs these are; null for a vehicle's own costs.
		/// </summary>
		public BO.Task Task
		{
			get { return mobj_Task; }
			// Only a non-null task replaces the shown costs. Setting null clears the task, so Add
			// then makes costs for the list's own parent, but the rows stay as they were.
			set { mobj_Task = value; if (value != null) Costs = value.Costs; }
		}

		public bool AllowAdd
		{
			get { return cmd_Add.Visible; }
			set { cmd_Add.Visible = value; }
		}

		public override void Refresh()
		{
			base.Refresh();
			// The selection is restored by position, not by cost ID, so the same row index is
			// selected again once the rows are rebuilt.
			int i_Saved = grd.CurrentRowIndex;
			grd.Rows.Clear();
			if (mobj_Costs != null)
			{
				foreach (Cost oCost in mobj_Costs)
					grd.Rows.Add(oCost.ID, oCost.DateStamp, oCost.Item, oCost.Supplier, oCost.CostTypeText, oCost.Amount);
				lbl_Total.Text = "Total " + mobj_Costs.Total.ToString("C");
			}
			grd.SelectByRowIndex(i_Saved);
		}

		private void cmd_Add_Click(object sender, EventArgs e)
		{
			if (mobj_Costs == null) return;
			// A task's costs belong to the task, whatever parent the list was loaded for;
			// otherwise the new cost takes the list's own parent.
			Cost oCost = mobj_Task != null
				? new Cost(mobj_Task.ID, PARENT_TYPES.PARENT_TYPE_TASK)
				: new Cost(mobj_Costs.ParentID, mobj_Costs.ParentType);
			DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_COST, oCost));
		}

		private void ShowDetails()
		{
			if (grd.RowIsSelected)
				DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_COST, grd.SelectedObjectRef));
		}

		/// <summary>
		/// Any cost change reloads the costs.
		/// </summary>
		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				if (oItem.ChangeType == DataChangeTypes.Cost && mobj_Costs != null)
				{
					// Reloads for the first cost notice and returns, so a batch with several cost
					// changes reloads only once.
					mobj_Costs.Load(mobj_Costs.ParentType, mobj_Costs.ParentID);
					Refresh();
					return;
				}
			}
		}
	}
}
