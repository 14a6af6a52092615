namespace MyGarage.Controls.Combos
{
	/// <summary>
	/// An entry of a drop-down list: the text shown, an ID and any object it stands for.
	/// </summary>
	public class ComboItem
	{
		private string mstr_Text;
		private int mi_ID;
		private object mo_Tag;

		public ComboItem(string _Text, int _ID, object _Tag)
		{
			mstr_Text = _Text;
			mi_ID = _ID;
			mo_Tag = _Tag;
		}

		public int ID
		{
			get { return mi_ID; }
		}

		public object Tag
		{
			get { return mo_Tag; }
		}

		public override string ToString()
		{
			return mstr_Text;
		}
	}
}
