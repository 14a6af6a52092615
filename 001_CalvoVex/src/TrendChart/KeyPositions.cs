/*
 * Static integer codes for key placement; NONE takes HIDDEN's value, 0.
 */
namespace CalvoVex.TrendChart
{
	public class KeyPositions
	{
		public static int HIDDEN=0;
		public static int RIGHT=1;
		public static int NONE=HIDDEN;
		public static int TOP=2;
		public KeyPositions()
		{
		}
	
	}
}//End namespace
