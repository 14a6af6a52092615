/*
 * Stores the mileage chart's options in the base filter's XML, one node per option, with bools and
 * numbers as text and dates as tick counts. Until the SavedData flag is stored or OverRideSaved is
 * set, most getters return fixed defaults instead of the XML values. Every setter goes through
 * SetValue, so only a real change restarts the change timer.
 */
using System;
using MyGCore;
namespace MyGarage.BO.Filter
{
    internal class MileageChart:BaseFilter
    {
        public MileageChart() { }
        public bool IncludeFuel
        {
            // Defaults to true until saved data exists; bool.ToString gives True or False, which
            // GetValueBool parses back.
            get
            {
                if (! SavedData)
                    return true;
                else
                    return GetValueBool("IncludeFuel");
            }
            set { SetValue("IncludeFuel", value.ToString()); }
        }

        public bool IncludeTasksStarted
        {
            get 
            {
                if (! SavedData)
                    return true;
                else
                    return GetValueBool("IncludeTasksStarted"); 
            }
            set { SetValue("IncludeTasksStarted", value.ToString()); }
        }

        public bool IncludeVEDRecords
        {
            get
            {
                if (!SavedData)
                    return true;
                else
                    return GetValueBool("IncludeVEDRecords");
            }
            set { SetValue("IncludeVEDRecords", value.ToString()); }
        }

        public bool IncludeTasks
        {
            get
            {
                if (!SavedData)
                    return true;
                else
                    return GetValueBool("IncludeTasks");
            }
            set { SetValue("IncludeTasks", value.ToString()); }
        }

        public bool IncludeOwners
        {
            get
            {
                if (!SavedData)
                    return true;
                else
                    return GetValueBool("IncludeOwners");
            }
            set { SetValue("IncludeOwners", value.ToString()); }
        }

        public bool ByDateRange
        {
            get
            {
                // Date-range filtering is off until saved data says otherwise.
                if (!SavedData)
                    return false;
                else
                    
                return GetValueBool("ByDateRange");
            }
            set { SetValue("ByDateRange", value.ToString()); }
        }

        public bool ZeroAtNew
        {
            get
            {
                if (!SavedData)
                    return false;
                else
                    return GetValueBool("ZeroAtNew");
            }
            set { SetValue("ZeroAtNew", value.ToString()); }
        }

        public int TaskStartDays
        {
            get 
            {
                // The default is 30; once saved data is in use, a missing node reads as 0.
                if (!SavedData)
                    return 30;
                else
                    return GetValueInt("TaskStartDays"); 

            }
            set { SetValue("TaskStartDays", value.ToString()); }
        }

        public System.DateTime DateRangeStart
        {
            get 
            {
                DateTime dt_Result;
                // Not gated by SavedData; a missing node gives 0 ticks, which is
                // DateTime.MinValue.
                dt_Result = new DateTime(GetValueLong("DateRangeStart"));
                return dt_Result;
            }
            set
            {
                SetValue("DateRangeStart", value.Ticks.ToString());
            }
        }

        public System.DateTime DateRangeEnd
        {
            get 
            {
                // When flagged, the end follows the current moment, time of day included, on every
                // read.
                if (EndDateIsToday)
                    return DateTime.Now;

                DateTime dt_Result;
                dt_Result = new DateTime(GetValueLong("DateRangeEnd"));
                return dt_Result;
            }
            set
            {
                SetValue("DateRangeEnd", value.Ticks.ToString());
                // Compares date parts only. Example: setting today at 09:00 stores its ticks and
                // sets EndDateIsToday, so later reads return DateTime.Now instead of the stored
                // value.
                EndDateIsToday = (value.Date.Ticks == DateTime.Now.Date.Ticks);
            }
        }

        public bool EndDateIsToday
        {
            get { return GetValueBool("EndDateIsToday"); }
            set { SetValue("EndDateIsToday", value.ToString()); }
        }

        public bool SavedData
        {
            // OverRideSaved makes the getters use stored values even when SavedData was never
            // written.
            get { return GetValueBool("SavedData") | mbln_OverrideSave; }
            set { SetValue("SavedData", value.ToString()); }
        }

        public bool OverRideSaved
        {
            get { return mbln_OverrideSave; }
            set { mbln_OverrideSave = value; }
        }
        /// <summary>
        /// Kept in memory only; never written to the XML.
        /// </summary>
        private bool mbln_OverrideSave = false;
    }
}
