using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
	/// <summary>
	/// Base of the property dialogs: Save, Delete and Cancel for the business object being
	/// edited, and what changed (ChangedData) for the rest of the program. A save the object's
	/// rules refuse leaves the dialog open and says which rule. The dialogs lay their fields out
	/// with the Add* helpers, a caption and a control to a row.
	/// </summary>
	public class PropsForm : Form
	{
		protected BusinessObject mobj_BO;
		protected bool b_Loaded;
		protected DCItems mobj_ChangedData = new DCItems();
		private TableLayoutPanel tbl_Fields;
		private FlowLayoutPanel pnl_Buttons;
		private Label lbl_Error;
		private Button cmd_Save;
		private Button cmd_Delete;
		private Button cmd_Cancel;

		public PropsForm()
		{
			pnl_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Name = "pnl_Buttons" };
			cmd_Cancel = new Button { Text = "Cancel", Name = "cmd_Cancel", DialogResult = DialogResult.Cancel };
			cmd_Save = new Button { Text = "Save", Name = "cmd_Save" };
			cmd_Delete = new Button { Text = "Delete", Name = "cmd_Delete" };
			pnl_Buttons.Controls.AddRange(new Control[] { cmd_Cancel, cmd_Save, cmd_Delete });
			lbl_Error = new Label { Dock = DockStyle.Bottom, Height = 20, ForeColor = Color.Red, Name = "lbl_Error" };
			cmd_Save.Click += delegate { DoSave(); };
			cmd_Delete.Click += delegate { DoDelete(); };
			Controls.Add(lbl_Error);
			Controls.Add(pnl_Buttons);
			AcceptButton = cmd_Save;
			CancelButton = cmd_Cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		internal BusinessObject BO_Object
		{
			set
			{
				mobj_BO = value;
				AllowDelete = value != null && !value.IsNew;
			}
		}

		/// <summary>
		/// What the dialog saved or deleted.
		/// </summary>
		public DCItems ChangedData
		{
			get { return mobj_ChangedData; }
		}

		public bool AllowDelete
		{
			set { cmd_Delete.Enabled = value; }
		}

		/// <summary>
		/// The rule that refused the last save, or "".
		/// </summary>
		public string ErrorText
		{
			get { return lbl_Error.Text; }
		}

		/// <summary>
		/// Copies the fields into the business object before it is saved.
		/// </summary>
		protected virtual void WriteFields()
		{
		}

		protected virtual void Saved(bool IsNew)
		{
		}

		protected virtual void Deleted(bool IsNew)
		{
		}

		internal void DoSave()
		{
			ValidateChildren();
			if (mobj_BO == null) return;
			WriteFields();
			if (!mobj_BO.IsValid)
			{
				lbl_Error.Text = mobj_BO.InvalidReason();
				return;
			}
			bool b_IsNew = mobj_BO.IsNew;
			mobj_BO.Save();
			Saved(b_IsNew);
			DialogResult = DialogResult.OK;
		}

		private void DoDelete()
		{
			if (mobj_BO == null || mobj_BO.IsNew) return;
			if (MessageBox.Show(this, "Delete " + Text + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			mobj_BO.Delete();
			Deleted(false);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Brings the dialog's own controls in front of the field table; those placed beyond its
		/// width go to the button bar, in their order from the left, where they are seen.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			foreach (Control oControl in Controls.Cast<Control>().OrderByDescending(_C => _C.Left).ToList())
				if (oControl != tbl_Fields && oControl != pnl_Buttons && oControl != lbl_Error)
				{
					if (oControl.Left >= ClientSize.Width) pnl_Buttons.Controls.Add(oControl);
					else oControl.BringToFront();
				}
			base.OnLoad(e);
		}

		#region Field helpers
		private TableLayoutPanel Fields
		{
			get
			{
				if (tbl_Fields == null)
				{
					tbl_Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8), Name = "tbl_Fields" };
					tbl_Fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
					tbl_Fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
					Controls.Add(tbl_Fields);
					tbl_Fields.BringToFront();
					ClientSize = new Size(480, 120);
				}
				return tbl_Fields;
			}
		}

		/// <summary>
		/// Adds a captioned row; the dialog grows with its rows.
		/// </summary>
		protected T AddField<T>(string s_Caption, T _Control) where T : Control
		{
			_Control.Dock = DockStyle.Fill;
			Fields.Controls.Add(new Label { Text = s_Caption, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) });
			Fields.Controls.Add(_Control);
			int i_Height = Math.Min(680, ClientSize.Height + _Control.Height + 8);
			ClientSize = new Size(ClientSize.Width, i_Height);
			return _Control;
		}

		protected TextBox AddText(string s_Caption, string s_Value)
		{
			return AddField(s_Caption, new TextBox { Text = s_Value });
		}

		protected TextBox AddNotes(string s_Caption, string s_Value)
		{
			return AddField(s_Caption, new TextBox { Text = s_Value, Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical });
		}

		protected CalvoVex.DatePicker.DatePicker AddDate(string s_Caption, DateTime _Value)
		{
			CalvoVex.DatePicker.DatePicker dt = new CalvoVex.DatePicker.DatePicker();
			// The picker keeps 1 Jan 1900 for "no date", which it shows blank.
			dt.MinDate = new DateTime(1900, 1, 1);
			dt.Value = _Value < dt.MinDate ? dt.MinDate : _Value;
			return AddField(s_Caption, dt);
		}

		protected CalvoVex.NumberBox.NumberBox AddNumber(string s_Caption, decimal _Value, int i_DecimalPlaces, string s_Symbol)
		{
			CalvoVex.NumberBox.NumberBox txt = new CalvoVex.NumberBox.NumberBox();
			txt.Symbol = s_Symbol;
			txt.DecimalPlaces = i_DecimalPlaces;
			txt.DisplayFormat = i_DecimalPlaces == 0 ? "0" : "0." + new string('0', i_DecimalPlaces);
			txt.Amount = _Value;
			return AddField(s_Caption, txt);
		}

		protected CalvoVex.NumberBox.NumberBox AddMoney(string s_Caption, decimal _Value)
		{
			return AddNumber(s_Caption, _Value, 2, General.Common.CurrencySymbol);
		}

		protected CheckBox AddCheck(string s_Caption, bool b_Value)
		{
			return AddField(s_Caption, new CheckBox { Checked = b_Value });
		}

		/// <summary>
		/// A pick-only list of the items given, with the one whose ID is i_Selected chosen.
		/// </summary>
		protected ComboBox AddCombo(string s_Caption, IEnumerable<Controls.Combos.ComboItem> _Items, int i_Selected)
		{
			ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			foreach (Controls.Combos.ComboItem oItem in _Items)
			{
				cmb.Items.Add(oItem);
				if (oItem.ID == i_Selected) cmb.SelectedItem = oItem;
			}
			if (cmb.SelectedIndex < 0 && cmb.Items.Count > 0) cmb.SelectedIndex = 0;
			return AddField(s_Caption, cmb);
		}

		/// <summary>
		/// The ID of the chosen item of a list made by AddCombo (0 for none).
		/// </summary>
		protected static int ComboID(ComboBox _Combo)
		{
			Controls.Combos.ComboItem oItem = _Combo.SelectedItem as Controls.Combos.ComboItem;
			return oItem == null ? 0 : oItem.ID;
		}

		protected static IEnumerable<Controls.Combos.ComboItem> VehicleItems()
		{
			foreach (RO.Vehicle oCar in General.CacheData.Instance.ROAllVehicles)
				if (!oCar.IsDeleted) yield return new Controls.Combos.ComboItem(oCar.Description, oCar.ID, oCar);
		}

		/// <summary>
		/// The lookup items, after a "none" entry unless s_None is null.
		/// </summary>
		internal static IEnumerable<Controls.Combos.ComboItem> LookupItems(IEnumerable<LUT_Item> _Items, string s_None)
		{
			if (s_None != null)
				yield return new Controls.Combos.ComboItem(s_None, 0, null);
			foreach (LUT_Item oItem in _Items)
				yield return new Controls.Combos.ComboItem(oItem.Description, oItem.ID, oItem);
		}

		protected Controls.Component.ContactSelection AddContact(string s_Caption, int i_ContactID, int i_VehicleID)
		{
			Controls.Component.ContactSelection uc = new Controls.Component.ContactSelection();
			uc.Height = 26;
			AddField(s_Caption, uc);
			uc.ContactID = i_ContactID;
			// The pick can offer the contacts of the record's vehicle.
			uc.VehicleID = i_VehicleID;
			return uc;
		}
		#endregion
	}
}
