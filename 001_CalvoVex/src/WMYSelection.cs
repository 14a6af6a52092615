using System.Windows.Forms;

namespace CalvoVex
{
	/// <summary>
	/// "n weeks / months / years" picker. UnitsValue is the number of such units in a year
	/// (52, 12 or 1), as the filters store it.
	/// </summary>
	public class WMYSelection : UserControl
	{
		private NumberBox.NumberBox txt_Quantity;
		private ComboBox cmb_Units;

		public WMYSelection()
		{
			this.txt_Quantity = new NumberBox.NumberBox();
			this.cmb_Units = new ComboBox();
			this.SuspendLayout();
			this.txt_Quantity.DecimalPlaces = 0;
			// A count, not money.
			this.txt_Quantity.Symbol = "";
			this.txt_Quantity.DisplayFormat = "0";
			this.txt_Quantity.Location = new System.Drawing.Point(0, 0);
			this.txt_Quantity.Name = "txt_Quantity";
			this.txt_Quantity.Size = new System.Drawing.Size(40, 20);
			this.cmb_Units.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_Units.DisplayMember = "Caption";
			this.cmb_Units.Location = new System.Drawing.Point(44, 0);
			this.cmb_Units.Name = "cmb_Units";
			this.cmb_Units.Size = new System.Drawing.Size(76, 21);
			this.cmb_Units.Items.Add(new UnitItem("Weeks", 52));
			this.cmb_Units.Items.Add(new UnitItem("Months", 12));
			this.cmb_Units.Items.Add(new UnitItem("Years", 1));
			this.cmb_Units.SelectedIndex = 0;
			this.Controls.Add(this.txt_Quantity);
			this.Controls.Add(this.cmb_Units);
			this.Name = "WMYSelection";
			this.Size = new System.Drawing.Size(121, 21);
			this.ResumeLayout(false);
		}

		public int Quantity
		{
			get{return (int)txt_Quantity.Amount;}
			set{txt_Quantity.Amount = value;}
		}

		/// <summary>
		/// A value that is none of 52, 12 and 1 leaves the choice as it is.
		/// </summary>
		public int UnitsValue
		{
			get{return ((UnitItem)cmb_Units.SelectedItem).Value;}
			set
			{
				foreach (UnitItem o_Item in cmb_Units.Items)
				{
					if (o_Item.Value == value)
					{
						cmb_Units.SelectedItem = o_Item;
					}
				}
			}
		}
	}
}
