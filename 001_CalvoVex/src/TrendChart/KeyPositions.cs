namespace CalvoVex.TrendChart
{
	/// <summary>
	/// Marker values for where a chart key is placed.
	/// </summary>
	public class KeyPositions
	{
		public static int HIDDEN=0;
		public static int RIGHT=1;
		public KeyPositions()
		{
		}
	
	}
}//End namespace
