using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// Edits an activity list's configuration: which kinds of line it shows and how many days back
	/// and ahead it looks.
	/// </summary>
	public class ActivityEntryConfig : UserControl
	{
		private CheckedListBox lst_Types;
		private NumericUpDown txt_DaysBack;
		private NumericUpDown txt_DaysAhead;
		private BO.ActivityConfig mobj_Config;

		public ActivityEntryConfig()
		{
			lst_Types = new CheckedListBox();
			lst_Types.Location = new Point(0, 0);
			lst_Types.Size = new Size(260, 340);
			lst_Types.CheckOnClick = true;
			// The names are shown through the Format handler below.
			lst_Types.FormattingEnabled = true;
			foreach (ACTIVITY_TYPES _Type in Enum.GetValues(typeof(ACTIVITY_TYPES)))
				lst_Types.Items.Add(_Type);
			lst_Types.Format += delegate (object s, ListControlConvertEventArgs e) { e.Value = e.ListItem.ToString().Replace("ACTIVITY_", "").Replace("_", " "); };
			txt_DaysBack = NewNumber(new Point(380, 0), "Days back");
			txt_DaysAhead = NewNumber(new Point(380, 30), "Days ahead");
			Controls.Add(lst_Types);
			Size = new Size(434, 384);
		}

		private NumericUpDown NewNumber(Point _At, string s_Caption)
		{
			Label lbl = new Label();
			lbl.Text = s_Caption;
			lbl.Location = new Point(_At.X - 110, _At.Y + 3);
			lbl.AutoSize = true;
			Controls.Add(lbl);
			NumericUpDown txt = new NumericUpDown();
			txt.Location = _At;
			txt.Width = 50;
			txt.Maximum = 3650;
			Controls.Add(txt);
			return txt;
		}

		/// <summary>
		/// Shows the configuration of the set (hides UserControl's Load event name).
		/// </summary>
		public new void Load(ACTIVITY_CONFIG_SETS _Set)
		{
			mobj_Config = new BO.ActivityConfig(_Set);
			for (int i = 0; i < lst_Types.Items.Count; i++)
				lst_Types.SetItemChecked(i, mobj_Config.Show((ACTIVITY_TYPES)lst_Types.Items[i]));
			txt_DaysBack.Value = Math.Min(txt_DaysBack.Maximum, mobj_Config.DaysBack);
			txt_DaysAhead.Value = Math.Min(txt_DaysAhead.Maximum, mobj_Config.DaysAhead);
		}

		public void Save()
		{
			if (mobj_Config == null) return;
			for (int i = 0; i < lst_Types.Items.Count; i++)
				mobj_Config.SetShow((ACTIVITY_TYPES)lst_Types.Items[i], lst_Types.GetItemChecked(i));
			mobj_Config.DaysBack = (int)txt_DaysBack.Value;
			mobj_Config.DaysAhead = (int)txt_DaysAhead.Value;
			mobj_Config.Save();
		}
	}
}
