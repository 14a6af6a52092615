using System;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Table of fuel purchases (one vehicle's, or what the fuel filter lets through), with add and
	/// edit; the hidden first column holds each purchase's ID.
	/// </summary>
	internal class FuelTable : BaseWindow
	{
		public event SelectionChanged_EventHandler SelectionChanged;
		private Fuels mobj_Fuels = new Fuels();
		private MyGGrid grd;
		private TitleButton cmd_Add;
		private TitleButton cmd_Edit;

		public FuelTable()
		{
			grd = Grids.NewGrid(this, "ID", "Vehicle", "Date", "Quantity", "Fuel", "Price", "Odometer", "Filling Station");
			grd.Columns[2].DefaultCellStyle.Format = Constants.FORMAT_DATE;
			grd.Columns[3].DefaultCellStyle.Format = "0.00";
			grd.Columns[5].DefaultCellStyle.Format = "0.000";
			grd.CellDoubleClick += delegate { ShowDetails(); };
			grd.SelectionChanged += delegate { if (SelectionChanged != null) SelectionChanged(this, grd.RowIsSelected ? grd.SelectedObjectRef : 0); };
			cmd_Add = Grids.NewButton(this, TitleButton.IconNames.icon_Add, "Add new item", 0);
			cmd_Edit = Grids.NewButton(this, TitleButton.IconNames.icon_Properties, "Properties", 1);
			cmd_Add.Click += new EventHandler(cmd_Add_Click);
			cmd_Edit.Click += delegate { ShowDetails(); };
			Caption = "Fuel";
			IconImage = Properties.Resources.gauge;
		}

		public Fuels Fuels
		{
			get { return mobj_Fuels; }
			set
			{
				if (mobj_Fuels != null) mobj_Fuels.On_FilterChanged -= FilterChanged;
				mobj_Fuels = value ?? new Fuels();
				mobj_Fuels.On_FilterChanged += FilterChanged;
				Refresh();
			}
		}

		private void FilterChanged(object Sender)
		{
			Refresh();
		}

		public override void Refresh()
		{
			base.Refresh();
			int i_Saved = grd.CurrentRowIndex;
			mobj_Fuels.PopulateDataGridView(ref grd);
			grd.SelectByRowIndex(i_Saved);
		}

		public void SelectByID(int _ID)
		{
			grd.SelectByID(_ID);
		}

		private void cmd_Add_Click(object sender, EventArgs e)
		{
			// A purchase of this table's vehicle, when it shows one vehicle's purchases.
			BO.Fuel oFuel = new BO.Fuel();
			if (mobj_Fuels.CarID > 0)
				oFuel.CarID = mobj_Fuels.CarID;
			DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, oFuel));
		}

		private void ShowDetails()
		{
			if (grd.RowIsSelected)
				DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, grd.SelectedObjectRef));
		}

		/// <summary>
		/// Any fuel change reloads the purchases.
		/// </summary>
		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				if (oItem.ChangeType == DataChangeTypes.Fuel)
				{
					// One vehicle's table reloads its purchases; a filtered list reloads through its filter.
					if (mobj_Fuels.CarID > 0 && !mobj_Fuels.Filter.FilterByVehicle) mobj_Fuels.Load(mobj_Fuels.CarID);
					else mobj_Fuels.Load();
					Refresh();
					return;
				}
			}
		}
	}
}
