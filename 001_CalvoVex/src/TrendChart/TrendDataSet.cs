/*
 * Holds one series of trend points as a list, together with the pen, caption, number format and
 * marker type used for that series. The extent properties only return cached fields, so
 * ResetMaxMin must run after points change for X_Max, Y_Max, X_Min and Y_Min to match the data.
 * AddPoint creates a point that carries the series' current pen and marker type, then appends it.
 */
#region Usings
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

namespace CalvoVex.TrendChart
{
    public class TrendDataSet : List<TrendDataPoint>
    {
        public Pen Pen = new Pen(Color.Red);
        public string y_Format = "0";
        public string Caption = "Data";
        public MarkerTypes MarkerType;

        private float mi_MaxX;
        private float mi_MaxY;
        private float mi_MinX;
        private float mi_MinY;

        GraphicsPath mobj_Path = new GraphicsPath();

        /// <summary>
        /// On an empty list nothing is updated, so the previous extents stay in place.
        /// </summary>
        internal void ResetMaxMin()
        {
            if (this.Count > 0)
            {
                #region Get the Biggest Value
                // Maxima start at zero rather than at the first point, so all-negative data leaves
                // them at 0; for example, y values -3 and -7 give Y_Max 0.
                mi_MaxX = (float)0;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].x_MaxValue > mi_MaxX)
                    {
                        mi_MaxX = this[i].x_MaxValue;
                    }
                }

                mi_MaxY = (float)0;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].y_Value > mi_MaxY)
                    {
                        mi_MaxY = this[i].y_Value;
                    }
                }
                #endregion

                #region Get the smallest value
                mi_MinY = this[0].y_Value;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].y_Value < mi_MinY)
                    {
                        mi_MinY = this[i].y_Value;
                    }
                }

                // The minimum reads x_Value, whereas the maximum above reads x_MaxValue.
                mi_MinX = this[0].x_Value;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].x_Value < mi_MinX)
                    {
                        mi_MinX = this[i].x_Value;
                    }
                }
                #endregion
            }
        }

        public float X_Max
        {
            get
            {
                return mi_MaxX;
            }
        }

        public float Y_Max
        {
            get
            {
                return mi_MaxY;
            }
        }

        public float Y_Min
        {
            get
            {
                return mi_MinY;
            }
        }

        public float X_Min
        {
            get
            {
                return mi_MinX;
            }
        }

        /// <summary>
        /// Nothing in this class adds figures to the path; the setter lets a caller replace it
        /// outright.
        /// </summary>
        public GraphicsPath Path
        {
            get
            {
                return mobj_Path;
            }

            set
            {
                mobj_Path = value;
            }
        }

        public TrendDataPoint AddPoint()
        {
            TrendDataPoint pnt_New = new TrendDataPoint();
            // Pen and MarkerType are read when the point is created, so assigning new ones to the
            // series later does not reach points already added.
            pnt_New.MarkerPen = this.Pen;
            pnt_New.MarkerType = this.MarkerType;
            this.Add(pnt_New);
            return pnt_New;
        }
    }
}
