using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// A scrolling column of controls, one under the other, of which one may be selected by a
	/// click (when AllowSelection is set).
	/// </summary>
	public class ControlTable : UserControl
	{
		private int mi_SelectedIndex = -1;
		private bool mb_AllowSelection = true;

		public ControlTable()
		{
			AutoScroll = true;
		}

		public bool AllowSelection
		{
			get { return mb_AllowSelection; }
			set { mb_AllowSelection = value; }
		}

		/// <summary>
		/// Puts the control at the bottom of the table.
		/// </summary>
		public void AddControl(Control _Control)
		{
			int i_Top = 0;
			foreach (Control o_Control in Controls)
				i_Top = Math.Max(i_Top, o_Control.Bottom);
			_Control.Location = new Point(0, i_Top + AutoScrollPosition.Y);
			_Control.Width = ClientSize.Width;
			_Control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_Control.Click += new EventHandler(Control_Click);
			foreach (Control o_Child in _Control.Controls)
				o_Child.Click += new EventHandler(Control_Click);
			Controls.Add(_Control);
		}

		public void Clear()
		{
			mi_SelectedIndex = -1;
			Controls.Clear();
		}

		/// <summary>
		/// -1 when nothing is selected.
		/// </summary>
		public int SelectedIndex
		{
			get { return mi_SelectedIndex; }
			set
			{
				mi_SelectedIndex = (value >= 0 && value < Controls.Count) ? value : -1;
				for (int i = 0; i < Controls.Count; i++)
					Controls[i].BackColor = (i == mi_SelectedIndex && mb_AllowSelection) ? SystemColors.Highlight : BackColor;
			}
		}

		public Control SelectedControl
		{
			get { return mi_SelectedIndex >= 0 ? Controls[mi_SelectedIndex] : null; }
		}

		private void Control_Click(object sender, EventArgs e)
		{
			if (!mb_AllowSelection) return;
			Control o_Control = (Control)sender;
			while (o_Control != null && o_Control.Parent != this)
				o_Control = o_Control.Parent;
			if (o_Control != null)
				SelectedIndex = Controls.IndexOf(o_Control);
		}
	}
}
