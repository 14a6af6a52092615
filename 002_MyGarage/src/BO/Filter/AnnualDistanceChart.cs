using System;

namespace MyGarage.BO.Filter
{
    /// <summary>
    /// Annual distance chart options: the years shown. Without saved years the chart runs from
    /// ten years ago to this year.
    /// </summary>
    internal class AnnualDistanceChart : BaseFilter
    {
        public AnnualDistanceChart() { }

        public int StartYear
        {
            get
            {
                int i_Year = GetValueInt("StartYear");
                return i_Year == 0 ? DateTime.Now.Year - 10 : i_Year;
            }
            set { SetValue("StartYear", value.ToString()); }
        }

        public int EndYear
        {
            get
            {
                int i_Year = GetValueInt("EndYear");
                return i_Year == 0 ? DateTime.Now.Year : i_Year;
            }
            set { SetValue("EndYear", value.ToString()); }
        }

        public bool SavedData
        {
            get { return GetValueBool("SavedData"); }
            set { SetValue("SavedData", value.ToString()); }
        }
    }
}
