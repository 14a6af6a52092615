using System;
using System.Drawing;

namespace MyGarage.Controls.TimeLine
{
    /// <summary>
    /// One change point of a vehicle's time line: from this date the bar is drawn in these two
    /// colours (a gradient), until the next point.
    /// </summary>
    internal class TimeLineData
    {
        public DateTime DatePoint;
        public Color BrushColour;
        public Color BrushColour2;

        public TimeLineData(DateTime _DatePoint, Color _BrushColour, Color _BrushColour2)
        {
            DatePoint = _DatePoint;
            BrushColour = _BrushColour;
            BrushColour2 = _BrushColour2;
        }
    }
}
