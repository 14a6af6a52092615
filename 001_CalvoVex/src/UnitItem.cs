/*
 * Pairs a display caption with an integer value; the constructor sets both through the properties,
 * which stay settable afterwards.
 */
namespace CalvoVex
{
	public class UnitItem
	{
		public UnitItem(string s_Caption,int i_Value)
		{
			Caption=s_Caption;
			Value=i_Value;
		}
		#region Properties
		public string Caption
		{
			get{return mstr_Caption;}
			set{mstr_Caption=value;}
		}
		public int Value
		{
			get { return mi_Value;}
			set{mi_Value=value;}
		}
		private int mi_Value=0;
		private string mstr_Caption="";
		#endregion
	}
}
