/*
 * Collects several trend series, computes combined axis extents across them and turns axis values
 * into label text. ResetMaxMin first refreshes each series' own extents, then takes the overall
 * maxima and minima over the non-empty series and widens the Y range outward to round scale steps.
 * The ToFormatString overloads look at the first point of a series to choose between date,
 * month-number and plain numeric labels. NewDataSet gives each new series a colour from a fixed
 * palette, chosen by its position and cycled.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CalvoVex.TrendChart
{
    public class TrendDataSets : List<TrendDataSet>
    {
        // Array of colours
        private Color[] marr_Colours = { Color.Red, Color.Green, Color.Blue, Color.Indigo, Color.Violet, Color.DarkRed, Color.DarkOrange, Color.DarkSalmon, Color.DarkGreen, Color.DarkBlue, Color.Lavender, Color.LightBlue, Color.Coral };

        /// <summary>
        /// These are the combined extents across all series and are only valid after ResetMaxMin;
        /// Y_Max and Y_Min hold the rounded scale values, not the raw data.
        /// </summary>
        private float mi_MaxX;
        private float mi_MaxY;
        private float mi_MinX;
        private float mi_MinY;

		/// <summary>
		/// When true, and the first non-empty series does not hold dates, the float overload of
		/// ToFormatString labels values as month and year.
		/// </summary>
		public Boolean x_MonthNumber;

        /// <summary>
        /// With no series, every extent is left as it was, which is 0 before the first run.
        /// </summary>
        internal void ResetMaxMin()
        {
            if (this.Count > 0)
            {
                // Each series recomputes its own extents first, because the loops below read those
                // cached values.
                foreach (TrendDataSet ds in this)
                {
                    ds.ResetMaxMin();
                }

                #region Get the Biggest Value

                // Maxima start at zero, so an all-negative chart keeps a Y maximum of 0, which
                // RoundUpScale then lifts to 1.
                mi_MaxX = (float)0;
                for (int i = 0; i < this.Count; i++)
                {
                    // Empty series are skipped, since their cached extents may be stale.
                    if (this[i].Count > 0 && this[i].X_Max > mi_MaxX)
                    {
                        mi_MaxX = this[i].X_Max;
                    }
                }

                mi_MaxY = (float)0;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Count > 0 && this[i].Y_Max > mi_MaxY)
                    {
                        mi_MaxY = this[i].Y_Max;
                    }
                }
                #endregion

                #region Get the smallest value

                // Set mi_MinY to cope with negative numbers
                mi_MinY = (float)100000000;
                // If every series is empty, the minima keep the 100000000 seed, and RoundDownScale
                // later brings Y_Min down to 10000000.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Count > 0 && this[i].Y_Min < mi_MinY)
                    {
                        mi_MinY = this[i].Y_Min;
                    }
                }

                mi_MinX = (float)100000000;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Count > 0 && this[i].X_Min < mi_MinX)
                    {
                        mi_MinX = this[i].X_Min;
                    }
                }
                #endregion

                // Round the smallest and the biggest Y values
                mi_MaxY = RoundUpScale(mi_MaxY);
                // Rounding widens the range outward; for example, Y values from 37 to 1234 give
                // Y_Min 30 and Y_Max 2000, while X stays unrounded.
                mi_MinY = RoundDownScale(mi_MinY);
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

        // Formats a value holding no. of days from 1/1/0001 into a formatted date
        public string ToFormatString(int iValue)
        {
            // The first series must hold at least one point, because the date flag is read from
            // this[0][0] without a check; the default DateTime is day zero, so iValue is a day
            // count from 1 January 0001.
            if (this[0][0].b_IsDate)
            {
                DateTime dt_Date = new DateTime();
                dt_Date = dt_Date.AddDays((double)iValue);
                return dt_Date.ToShortDateString();
            }
            else
                return iValue.ToString();
        }

		// Formats a value holding no. of days from 1/1/0001 into a formatted date
		public string ToFormatString(float sValue)
		{
			// Only the first non-empty series decides the format, and the date flag wins over
			// x_MonthNumber; with no non-empty series the label is an empty string.
			for (int i = 0; i < this.Count ; i++)
			{
				if (this[i].Count > 0)
				{
					if (this[i][0].b_IsDate)
					{
						DateTime dt_Date = new DateTime();
						dt_Date = dt_Date.AddDays((double)sValue);
						return dt_Date.ToShortDateString();
					}
					else if(this.x_MonthNumber)
					{
						return FormatAsMonth(sValue);
					}
					else
						return sValue.ToString();
				}
			}
			return "";
		}


		/// <summary>
		/// The colour index is the series count before adding, so the first series gets Red, the
		/// second Green, and the fourteenth wraps back to Red.
		/// </summary>
		public TrendDataSet NewDataSet(string s_Caption)
		{
			TrendDataSet newds = new TrendDataSet();
			newds.Caption = s_Caption;
			newds.Pen = new Pen(GetColour(this.Count));
			this.Add(newds);
			return newds;
		}

        /// <summary>
        /// Repeatedly subtracting the palette length acts as a modulo for non-negative indexes; for
        /// example, index 27 becomes 1, which is Green.
        /// </summary>
        private Color GetColour(int i_index)
        {
            // Cap the index to the number of colours available
            while (i_index >= marr_Colours.Length)
            {
                i_index -= marr_Colours.Length;
            }
            return marr_Colours[i_index];
        }

        /// <summary>
        /// Returns the widest caption in pixels when drawn in the given font, or 0 when there are
        /// no series.
        /// </summary>
        public int MaxLegendSpace(Font _Font)
        {
            int l_Return = 0;
            int l_Current = 0;
            foreach (TrendDataSet ds in this)
            {
                l_Current = (TextRenderer.MeasureText(ds.Caption, _Font)).Width;
                if (l_Current > l_Return)
                    l_Return = l_Current;
            }

            return l_Return;
        }

		// Formats a month number (year * 12 + month) as month and year
		private string FormatAsMonth(float s_Value)
		{
			// split the month number into year and month
			int value = (int)s_Value;
			// The value is truncated to an int first; 25 gives year 2 and month 1, while 24 gives
			// remainder 0, which becomes month 12 of year 1.
			int y = value / 12;
			int m = value % 12;
			if(m == 0)
			{
				m = 12;
				y--;
			}
			// DateTime rejects years below 1, so month numbers under 13 throw here.
			DateTime date = new DateTime(y, m, 1);

			return date.ToString("MMM-yyyy");

		}



        // Scaling Methods
        private float RoundUpScale(float _Val)
        {
            // Find out what scale we are working on
            if (_Val < 1)
                return 1;
                
            // Returns the first step strictly above the value: 1, 1.5, 2 and 5, then multiples of
            // 10 below 1000, of 1000 below 1,000,000 and of 1,000,000 below 10,000,000; for
            // example, 7 gives 10, and exactly 10 gives 20.
            if (_Val < 1.5)
                return (float)1.5;
                
            if (_Val < 2)
                return 2;
                
            if (_Val < 5)
                return 5;

            for(int i = 1;i < 100;i++)
            {
                // 10s
                if(_Val < 10 * i)
                    return 10 * i;
            }

            for(int i = 1;i < 1000;i++)
            {
                // 1,000s
                if(_Val < 1000 * i)
                    return 1000 * i;
            }

            for(int i = 1;i < 10;i++)
            {
                // 1,000,000s
                if(_Val < 1000000 * i)
                    return 1000000 * i;
            }

            // At 9,000,000 or more no step applies, and the value comes back unrounded.
            return _Val;
        }

        /// <summary>
        /// Searches from 10,000,000 downward for the largest step strictly below the value; for
        /// example, 37 gives 30 and 1000 gives 990.
        /// </summary>
        private float RoundDownScale(float _Val)
        {
            // Find out what scale we are working on
            // Start at high and go low
            for (int i = 10; i > 0; i--)
            {
                // 1,000,000s
                if (_Val > 1000000 * i)
                    return 1000000 * i;
            }

            for (int i = 1000; i > 0; i--)
            {
                // 1,000s
                if (_Val > 1000 * i)
                    return 1000 * i;
            }

            for (int i = 100; i > 0; i--)
            {
                // 10s
                if (_Val > 10 * i)
                    return 10 * i;
            }

            // A value of exactly 10 fails every test in the tens loop and lands here, becoming 5.
            if (_Val > 5)
                return 5;

            if (_Val > 2)
                return 2;
                
            if (_Val > 1.5)
                return (float)1.5;
                
            if (_Val > 1)
                return 1;
        
            // Values of 1 or less, including zero and negatives, are returned unchanged.
            return _Val;
            
        }
    }
}
