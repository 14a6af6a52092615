/*
 * The BOFilter setter fills the saved-filter list with stored filters of the same filter type,
 * then builds option controls for the kind of list given by FilterType. FilterType must therefore
 * be set before BOFilter. Each option control writes straight into mobj_Filter through a delegate,
 * and mb_Loading stops this while controls are being filled. Picking a saved filter loads it, or
 * clears the filter for the no-filter entry, then rebuilds the options and raises
 * OnSelectedFilterChanged. Save opens a dialog and reports the change through OnDataSaved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
		/// <summary>
		/// Raised with a filter ID after a pick, after Clear (always 0) and after a save.
		/// </summary>
		public event OnSelectedFilterChanged_EventHandler OnSelectedFilterChanged;
		/// <summary>
		/// Raised after a confirmed save, with one Filter change carrying the saved filter's ID.
		/// </summary>
		public event OnDataSaved_EventHandler OnDataSaved;

		private BO.Filter.Filter mobj_Filter;
		/// <summary>
		/// While unset, NONE falls to the default case, which offers only the vehicle choice and
		/// the deleted-items box.
		/// </summary>
		private PARENT_TYPES m_FilterType = PARENT_TYPES.NONE;
		private ComboBox cmb_Saved;
		private Button cmd_Save;
		private Button cmd_Clear;
		private FlowLayoutPanel pnl_Options;
		/// <summary>
		/// Set while controls are filled, because setting their values raises change events; those
		/// events must not be written back into the filter or taken as a pick of a saved filter.
		/// </summary>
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
			// The controls are added in this order because docking lays out the last-added control
			// first. The saved-filter list takes the very top, the buttons go under it, and the
			// options fill the rest.
			Controls.Add(pnl_Options);
			Controls.Add(pnl_Buttons);
			Controls.Add(cmb_Saved);
		}

		/// <summary>
		/// The kind of list filtered, which decides the choices offered.
		/// </summary>
		public PARENT_TYPES FilterType
		{
			// The value is only stored and takes effect on the next BuildOptions.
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
			// ID 0 marks the entry that means no saved filter.
			cmb_Saved.Items.Add(new Combos.ComboItem("(no saved filter)", 0, null));
			DataTable oTable = new DC.Filter().FetchIDs(mobj_Filter.FilterType);
			if (oTable != null)
				foreach (DataRow oRow in oTable.Rows)
					cmb_Saved.Items.Add(new Combos.ComboItem(MyGCore.DBFunctions.GetField_String(oRow["Name"]), MyGCore.DBFunctions.GetField_Int32(oRow["ID"]), null));
			// The list starts on the no-filter entry and then moves to the stored filter whose ID
			// matches. A filter that has not been saved (ID 0) keeps the first entry.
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
					// Index 0 is All, 1 is Not sold and 2 is Sold. With BySoldStatus set,
					// SoldStatus 1 shows index 1 and any other status shows index 2. Picking All
					// clears BySoldStatus and stores SoldStatus 2.
					AddChoice("Sold", new[] { "All", "Not sold", "Sold" }, mobj_Filter.BySoldStatus ? (mobj_Filter.SoldStatus == 1 ? 1 : 2) : 0,
						i => { mobj_Filter.BySoldStatus = i > 0; mobj_Filter.SoldStatus = i == 1 ? 1 : 2; });
					AddChoice("Road legal", new[] { "All", "Legal", "Not legal" }, mobj_Filter.ByIsLegalStatus ? (mobj_Filter.IsLegalStatus == 1 ? 1 : 2) : 0,
						i => { mobj_Filter.ByIsLegalStatus = i > 0; mobj_Filter.IsLegalStatus = i == 1 ? 1 : 2; });
					// Empty text, after trimming, turns the category filter off; any other text
					// turns it on and keeps the text.
					AddText("Categories", mobj_Filter.SelectedCarCategories, s => { mobj_Filter.FilterByCarCategories = s != ""; mobj_Filter.SelectedCarCategories = s; });
					break;
				// Contact lists use the filter's vehicle-category fields.
				case PARENT_TYPES.PARENT_TYPE_CONTACT:
					AddText("Categories", mobj_Filter.SelectedCarCategories, s => { mobj_Filter.FilterByCarCategories = s != ""; mobj_Filter.SelectedCarCategories = s; });
					break;
				case PARENT_TYPES.PARENT_TYPE_FUEL:
					AddVehicle();
					AddFuelType();
					AddCarCategories();
					AddCheck("Last", mobj_Filter.ByLastInterval, b => mobj_Filter.ByLastInterval = b);
					CalvoVex.WMYSelection uc_Last = new CalvoVex.WMYSelection { Quantity = mobj_Filter.LastInterval, UnitsValue = mobj_Filter.LastIntervalUnits };
					// Applied on each change of the count or the units; the filter's delay groups the keystrokes.
					EventHandler ApplyLast = delegate { if (!mb_Loading) { mobj_Filter.LastInterval = uc_Last.Quantity; mobj_Filter.LastIntervalUnits = uc_Last.UnitsValue; } };
					// The interval picker's child controls are hooked one by one. Any text change,
					// and any selection change in a drop-down, copies both the count and the
					// units.
					foreach (Control oPart in uc_Last.Controls)
					{
						oPart.TextChanged += ApplyLast;
						if (oPart is ComboBox) ((ComboBox)oPart).SelectedIndexChanged += ApplyLast;
					}
					pnl_Options.Controls.Add(uc_Last);
					AddCheck("Between dates", mobj_Filter.FilterByDates, b => mobj_Filter.FilterByDates = b);
					// Both dates are written whether or not Between dates is ticked.
					AddDate(mobj_Filter.DateRange_Start, d => mobj_Filter.DateRange_Start = d);
					AddDate(mobj_Filter.DateRange_End, d => mobj_Filter.DateRange_End = d);
					break;
				case PARENT_TYPES.PARENT_TYPE_GALLERY:
					AddVehicle();
					AddCarCategories();
					AddText("Categories", mobj_Filter.SelectedGalleryCategories, s => { mobj_Filter.FilterByGalleryCategories = s != ""; mobj_Filter.SelectedGalleryCategories = s; });
					break;
				default:
					AddVehicle();
					break;
			}
			// This box is added for every kind of list, after that list's own choices.
			AddCheck("Show Deleted Items", mobj_Filter.IncludeDeleted, b => mobj_Filter.IncludeDeleted = b);
			mb_Loading = false;
		}

		private void AddCarCategories()
		{
			AddText("Vehicle categories", mobj_Filter.SelectedCarCategories, s => { mobj_Filter.FilterByCarCategories = s != ""; mobj_Filter.SelectedCarCategories = s; });
		}

		/// <summary>
		/// Each Add helper puts its control in pnl_Options and wires its change event to _Apply,
		/// which is skipped while mb_Loading is set.
		/// </summary>
		private void AddCheck(string s_Caption, bool b_Value, Action<bool> _Apply)
		{
			CheckBox chk = new CheckBox { Text = s_Caption, AutoSize = true, Checked = b_Value };
			chk.CheckedChanged += delegate { if (!mb_Loading) _Apply(chk.Checked); };
			pnl_Options.Controls.Add(chk);
		}

		private void AddDate(DateTime _Value, Action<DateTime> _Apply)
		{
			CalvoVex.DatePicker.DatePicker dt = new CalvoVex.DatePicker.DatePicker { Value = _Value, Width = 180 };
			dt.ValueChanged += delegate { if (!mb_Loading) _Apply(dt.Value); };
			pnl_Options.Controls.Add(dt);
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
			// Text is trimmed before it is applied, so text made only of spaces counts as empty.
			txt.TextChanged += delegate { if (!mb_Loading) _Apply(txt.Text.Trim()); };
			pnl_Options.Controls.Add(txt);
		}

		private void AddVehicle()
		{
			// Vehicles are read from the cached current vehicles on each fill. A filter not
			// limited to a vehicle shows the all-vehicles entry, ID 0.
			AddIDChoice("Vehicle", "(All vehicles)", () => General.CacheData.Instance.ROCurrentVehicles.Select(_C => new Combos.ComboItem(_C.Description, _C.ID, _C)),
				mobj_Filter.FilterByVehicle ? mobj_Filter.VehicleID : 0, i => { mobj_Filter.FilterByVehicle = i > 0; mobj_Filter.VehicleID = i; });
		}

		private void AddFuelType()
		{
			AddIDChoice("Fuel type", "(All fuel types)", () => General.CacheData.Instance.FuelTypes.Select(_T => new Combos.ComboItem(_T.Description, _T.ID, _T)),
				mobj_Filter.FilterByFuelType ? mobj_Filter.FuelType : 0, i => { mobj_Filter.FilterByFuelType = i > 0; mobj_Filter.FuelType = i; });
		}

		/// <summary>
		/// A list of the items, after s_All (ID 0), with the one whose ID is i_Selected chosen; a
		/// new choice hands its ID to _Apply. The items are read again each time the list opens, so
		/// a vehicle added since is offered.
		/// </summary>
		private void AddIDChoice(string s_Caption, string s_All, Func<IEnumerable<Combos.ComboItem>> _Items, int i_Selected, Action<int> _Apply)
		{
			AddCaption(s_Caption);
			ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
			Action<int> Fill = i_ID =>
			{
				// The earlier flag is saved and restored, so a fill that runs inside BuildOptions
				// does not end BuildOptions' loading state early.
				bool b_Loading = mb_Loading;
				mb_Loading = true;
				List<Combos.ComboItem> o_Items = new List<Combos.ComboItem> { new Combos.ComboItem(s_All, 0, null) };
				o_Items.AddRange(_Items());
				cmb.Items.Clear();
				cmb.Items.AddRange(o_Items.ToArray());
				// If the ID is no longer among the items, for example a vehicle gone from the
				// cache, the all entry is selected instead.
				cmb.SelectedItem = o_Items.Find(_I => _I.ID == i_ID) ?? o_Items[0];
				mb_Loading = b_Loading;
			};
			Fill(i_Selected);
			// The refill keeps the current choice by its ID, and mb_Loading stops the refill from
			// applying that choice again.
			cmb.DropDown += delegate { Fill(((Combos.ComboItem)cmb.SelectedItem).ID); };
			// Picking the all entry hands on 0, which the callers treat as no filter on that
			// field.
			cmb.SelectedIndexChanged += delegate { if (!mb_Loading) _Apply(((Combos.ComboItem)cmb.SelectedItem).ID); };
			pnl_Options.Controls.Add(cmb);
		}

		/// <summary>
		/// Loads the chosen saved filter into the list's filter; "no saved filter" clears it.
		/// </summary>
		private void cmb_Saved_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This skips the selection made by LoadSavedFilters and any pick made before a filter
			// is given.
			if (mb_Loading || mobj_Filter == null) return;
			int i_ID = ((Combos.ComboItem)cmb_Saved.SelectedItem).ID;
			if (i_ID > 0)
				mobj_Filter.Load(i_ID);
			else
				ClearFilter();
			// The options are rebuilt so the controls show the loaded or cleared values.
			BuildOptions();
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, i_ID);
		}

		private void ClearFilter()
		{
			// The type is saved before Clear and put back afterwards, so the filter keeps its kind
			// whatever Clear resets.
			FILTER_TYPES _Type = mobj_Filter.FilterType;
			mobj_Filter.ID = 0;
			mobj_Filter.Name = "";
			mobj_Filter.DeleteOnSave = false;
			mobj_Filter.Clear();
			mobj_Filter.FilterType = _Type;
		}

		private void cmd_Clear_Click(object sender, EventArgs e)
		{
			if (mobj_Filter == null) return;
			ClearFilter();
			// The saved-filter list is reloaded; with the ID now 0, it falls back to the no-filter
			// entry.
			LoadSavedFilters();
			BuildOptions();
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, 0);
		}

		private void cmd_Save_Click(object sender, EventArgs e)
		{
			if (mobj_Filter == null) return;
			using (Forms.Popup.SaveFilter frm = new Forms.Popup.SaveFilter())
			{
				// Cancelling leaves everything as it was. The dialog is disposed before the rest
				// runs.
				if (frm.ShowDialog(mobj_Filter) != DialogResult.OK) return;
			}
			DCItems oChanges = new DCItems();
			// The change is recorded with the filter's ID before a deleted filter is cleared back
			// to 0.
			oChanges.Append(new DCItem(DataChangeTypes.Filter, mobj_Filter.ID));
			// A deleted filter leaves the pane cleared, so a new save writes a new filter.
			if (mobj_Filter.IsDeleted) ClearFilter();
			LoadSavedFilters();
			BuildOptions();
			if (OnDataSaved != null) OnDataSaved(this, oChanges);
			// The ID is reported after any clearing, so it is 0 after a delete.
			if (OnSelectedFilterChanged != null) OnSelectedFilterChanged(this, mobj_Filter.ID);
		}
	}
}
