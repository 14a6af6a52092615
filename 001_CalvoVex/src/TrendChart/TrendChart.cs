/*
 * Defines chart style and marker enums, several of whose names alias one value, plus two shared
 * static points named for a chart's origin and top-right corner.
 */
#region Usings
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
#endregion

namespace CalvoVex.TrendChart
{
	public enum ChartStyles
	{
		LINE_CHART = 0,
		BAR_CHART = 1,
		LINE = LINE_CHART,
		ZERO_TO_Y_MIN_LINEAR = LINE_CHART
	}

	public enum MarkerTypes
	{
		NONE = 0,
		CROSS = 1,
		FULL_LINE = 2,
		SHORT_LINE = 3,
		DIAMOND = 4,
		TRIANGLE = 5,
		SQUARE = 6,
		Square = SQUARE,
		Circle = 7
	}

    static class TrendBase
    {
        static internal System.Drawing.PointF TrendOrigin;
        static internal System.Drawing.PointF TrendTopRight;
    }
}
