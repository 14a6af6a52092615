/*
 * Declares two handler signatures that pass a source object and a TrendDataPoint.
 */
#region Usings
#endregion

namespace CalvoVex.TrendChart
{
	public delegate void PointClicked_EventHandler (object source, TrendDataPoint DataPoint);
	public delegate void PointDblClicked_EventHandler (object source, TrendDataPoint DataPoint);
}
