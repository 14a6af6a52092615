using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Filter
{
	/// <summary>
	/// The filter panel of a section: pick a saved filter, change what it lets through, and save
	/// it under a name. It edits the list's own filter object (BOFilter), so the list reloads as
	/// soon as a choice changes.
	/// </summary>
	public class Filter : UserControl
	{
		public event OnSelectedFilterChanged_EventHandler OnSelectedFilterChanged;
		public event OnDataSaved_EventHandler OnDataSaved;

		private BO.Filter.Filter mobj_Filter;
		private PARENT_TYPES m_FilterType = PARENT_TYPES.NONE;
		private ComboBox cmb_Saved;
		private Button cmd_Save;
		private Button cmd_Clear;
		private FlowLayoutPanel pnl_Options;
		private bool mb_Loading;

		public Filter()
		{
			cmb_Saved = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
			cmb_Saved.SelectedIndexChanged += new EventHandler(cmb_Saved_SelectedIndexChanged);
			FlowLayoutPanel pnl_Buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
			cmd_Save = new Button { Text = "Save...", AutoSize = true };
			cmd_Clear = new Button { Text = "Clear", AutoSize = true };
			cmd_Save.Click += new EventHandler(cmd_Save_Click);
			cmd_Clear.Click += new EventHandler(cmd_Clear_Click);
			pnl_Buttons.Controls.Add(cmd_Save);
			pnl_Buttons.Controls.Add(cmd_Clear);
			pnl_Options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			Controls.Add(pnl_Options);
			Controls.Add(pnl_Buttons);
			Controls.Add(cmb_Saved);
		}

		/// <summary>
		/// The kind of list filtered, which decides the choices offered.
		/// </summary>
		public PARENT_TYPES FilterType
		{
			set { m_FilterType = value; }
		}

		internal BO.Filter.Filter BOFilter
		{
			get { return mobj_Filter; }
			set
			{
				mobj_Filter = value;
				LoadSavedFilters();
				BuildOptions();
			}
		}

		private void LoadSavedFilters()
		{
			mb_Loading = true;
			cmb_Saved.Items.Clear();
			cmb_Saved.Items.Add(new Combos.ComboItem("(no saved filter)", 0, null));
			DataTable oTable = new DC.Filter().FetchIDs(mobj_Filter.FilterType);
			if (oTable != null)
				foreach (DataRow oRow in oTable.Rows)
					cmb_Saved.Items.Add(new Combos.ComboItem(MyGCore.DBFunctions.GetField_String(oRow["Name"]), MyGCore.DBFunctions.GetField_Int32(oRow["ID"]), null));
			cmb_Saved.SelectedIndex = 0;
			foreach (Combos.ComboItem oItem in cmb_Saved.Items)
				if (oItem.ID == mobj_Filter.ID && oItem.ID > 0) cmb_Saved.SelectedItem = oItem;
			mb_Loading = false;
		}

		/// <summary>
		/// Puts in the choices this kind of list has, showing the filter's current values.
		/// </summary>
		private void BuildOptions()
		{
			mb_Loading = true;
			pnl_Options.Controls.Clear();
			switch (m_FilterType)
			{
				case PARENT_TYPES.PARENT_TYPE_VEHICLE:
					AddChoice("Sold", new[] { "All", "Not sold", "Sold" }, mobj_Filter.BySoldStatus ? (mobj_Filter.SoldStatus == 1 ? 1 : 2) : 0,
						i => { mobj_Filter.BySoldStatus = i > 0; mobj_Filter.SoldStatus = i == 1 ? 1 : 2; });
					AddChoice("Road legal", new[] { "All", "Legal", "Not legal" }, mobj_Filter.ByIsLegalStatus ? (mobj_Filter.IsLegalStatus == 1 ? 1 : 2) : 0,
						i => { mobj_Filter.ByIsLegalStatus = i > 0; mobj_Filter.IsLegalStatus = i == 1 ? 1 : 2; });
					AddText("Categories", mobj_Filter.SelectedCarCategories, s => { mobj_Filter.FilterByCarCategories = s != ""; mobj_Filter.SelectedCarCategories = s; });
					break;
				case PARENT_TYPES.PARENT_TYPE_CONTACT:
					AddText("Categories", mobj_Filter.SelectedCarCategories, s => { mobj_Filter.FilterByCarCategories = s != ""; mobj_Filter.SelectedCarCategories = s; });
					break;
				case PARENT_TYPES.PARENT_TYPE_FUEL:
					AddVehicle();
					AddFuelType();
					AddChoice("Period", new[] { "All", "Last 3 months", "Last 12 months", "Last 3 years" }, PeriodIndex(),
						i => { mobj_Filter.ByLastInterval = i > 0; mobj_Filter.LastIntervalUnits = i == 3 ? 1 : 12; mobj_Filter.LastInterval = i == 1 ? 3 : i == 2 ? 12 : 3; });
					break;
				case PARENT_TYPES.PARENT_TYPE_GALLERY:
					AddVehicle();
					AddText("Categories", mobj_Filter.SelectedGalleryCategories, s => { mobj_Filter.FilterByGalleryCategories = s != ""; mobj_Filter.SelectedGalleryCategories = s; });
					break;
				default:
					AddVehicle();
					break;
			}
			CheckBox chk_Deleted = new CheckBox { Text = "Show Deleted Items", AutoSize = true, Checked = mobj_Filter.IncludeDeleted };
			chk_Deleted.CheckedChanged += delegate { if (!mb_Loading) mobj_Filter.IncludeDeleted = chk_Deleted.Checked; };
			pnl_Options.Controls.Add(chk_Deleted);
			mb_Loading = false;
		}

		private int PeriodIndex()
		{
			if (!mobj_Filter.ByLastInterval) return 0;
			if (mobj_Filter.LastIntervalUnits == 1) return 3;
			return mobj_Filter.LastInterval == 3 ? 1 : 2;
		}

		private void AddCaption(string s_Caption)
		{
			pnl_Options.Controls.Add(new Label { Text = s_Caption, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
		}

		private void AddChoice(string s_Caption, string[] a_Items, int i_Selected, Action<int> _Apply)
		{
			AddCaption(s_Caption);
			ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
			cmb.Items.AddRange(a_Items);
			cmb.SelectedIndex = i_Selected;
			cmb.SelectedIndexChanged += delegate { if (!mb_Loading) _Apply(cmb.SelectedIndex); };
			pnl_Options.Controls.Add(cmb);
		}

		private void AddText(string s_Caption, string s_Value, Action<string> _Apply)
		{
			AddCaption(s_Caption + " (separate with ;)");
			TextBox txt = new TextBox { Text = s_Value, Width = 180 };
			txt.Leave += delegate { if (!mb_Loading) _Apply(txt.Text.Trim()); };
			pnl_Options.Controls.Add(txt);
		}

		private void AddVehicle()
		{
			List<Combos.ComboItem> o_Items = new List<Combos.ComboItem>();
			o_Items.Add(new Combos.ComboItem("(All vehicles)", 0, null));
			foreach (RO.Vehicle oCar in General.CacheData.Instance.ROCurrentVehicles)
				o_Items.Add(new Combos.ComboItem(oCar.Description, oCar.ID, oCar));
			AddIDChoice("Vehicle", o_Items, mobj_Filter.FilterByVehicle ? mobj_Filter.VehicleID : 0,
				i => { mobj_Filter.FilterByVehicle = i > 0; mobj_Filter.VehicleID = i; });
		}

		private void AddFuelType()
		{
			List<Combos.ComboItem> o_Items = new List<Combos.ComboItem>();
			o_Items.Add(new Combos.ComboItem("(All fuel types)", 0, null));
			foreach (BO.FuelType oType in General.CacheData.Instance.FuelTypes)
				o_Items.Add(new Combos.ComboItem(oType.Description, oType.ID, oType));
			AddIDChoice("Fuel type", o_Items, mobj_Filter.FilterByFuelType ? mobj_Filter.FuelType : 0,
				i => { mobj_Filter.FilterByFuelType = i > 0; mobj_Filter.FuelType = i; });
		}

		/// <summary>
		/// A list of items, the first meaning "all" (ID 0), with the one whose ID is i_Selected
		/// chosen; a new choice hands its ID to _Apply.
		/// </summary>
		private void AddIDChoice(string s_Caption, List<Combos.ComboItem> _Items, int i_Selected, Action<int> _Apply)
		{
			AddCaption(s_Caption);
			ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
			cmb.Items.AddRange(_Items.ToArray());
			cmb.SelectedItem = _Items.Find(_I => _I.ID == i_Selected) ?? _Items[0];
			cmb.SelectedIndexChanged += delegate { if (!mb_Loading) _Apply(((Combos.ComboItem)cmb.SelectedItem).ID); };
			pnl_Options.Controls.Add(cmb);
		}

		/// <summary>
		/// Loads the chosen saved filter into the list's filter; "no saved filter" clears it.
		/// </summary>
		private void cmb_Saved_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mb_Loading || mobj_Filter == null) return;
			int i_ID = ((Combos.ComboItem)cmb_Saved.SelectedItem).ID;
			if (i_ID > 0)
				mobj_Filter.Load(i_ID);
			else
				ClearFilter();
			BuildOptions();
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, i_ID);
		}

		private void ClearFilter()
		{
			FILTER_TYPES _Type = mobj_Filter.FilterType;
			mobj_Filter.ID = 0;
			mobj_Filter.Name = "";
			mobj_Filter.Clear();
			mobj_Filter.FilterType = _Type;
		}

		private void cmd_Clear_Click(object sender, EventArgs e)
		{
			if (mobj_Filter == null) return;
			ClearFilter();
			LoadSavedFilters();
			BuildOptions();
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, 0);
		}

		private void cmd_Save_Click(object sender, EventArgs e)
		{
			if (mobj_Filter == null) return;
			using (Forms.Popup.SaveFilter frm = new Forms.Popup.SaveFilter())
			{
				if (frm.ShowDialog(mobj_Filter) != DialogResult.OK) return;
			}
			LoadSavedFilters();
			DCItems oChanges = new DCItems();
			oChanges.Append(new DCItem(DataChangeTypes.Filter, mobj_Filter.ID));
			if (OnDataSaved != null) OnDataSaved(this, oChanges);
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, mobj_Filter.ID);
		}
	}
}
