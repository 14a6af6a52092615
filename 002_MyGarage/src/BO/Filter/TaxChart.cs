/*
 * Keeps the settings of a tax chart filter as named string values in the base filter store, with
 * dates stored as tick counts and flags stored as boolean text. Setting the range end to any time
 * on today's date turns on EndDateIsToday. From then on DateRangeEnd follows the clock instead of
 * the stored value. The two range flags read as false until SavedData is set.
 */
using System;
using System.Data.SqlClient;

namespace MyGarage.BO.Filter
{
    class TaxChart : BaseFilter
    {
        public DateTime DateRangeStart
        {
            get
            {
                // Rebuilds the DateTime from the stored tick count, so the time of day comes back
                // at full precision.
                DateTime gotDate = new DateTime(GetValueLong("DateRangeStart"));
                return gotDate;
            }
            set
            {
                SetValue("DateRangeStart", value.Ticks.ToString());
            }
        }

        public DateTime DateRangeEnd
        {
            get
            {
                // When the flag is on, the stored end is ignored and the current moment is
                // returned. For example, an end set at 09:00 today and read at 15:00 gives 15:00.
                if (this.EndDateIsToday)
                {
                    return DateTime.Now;
                }

                DateTime gotDate = new DateTime(GetValueLong("DateRangeEnd"));
                return gotDate;
            }
            set
            {
                SetValue("DateRangeEnd", value.Ticks.ToString());
                // Only the date parts are compared, so any time today sets the flag and any other
                // date clears it.
                this.EndDateIsToday = (value.Date.Ticks == DateTime.Now.Date.Ticks);
            }
        }

        public bool EndDateIsToday
        {
            get
            {
                return GetValueBool("EndDateIsToday");
            }
            set
            {
                SetValue("EndDateIsToday", value.ToString());
            }
        }

        public bool ByDateRange
        {
            get
            {
                // Without saved data this reports false, whatever value was stored.
                if (!this.SavedData) { return false; }
                return GetValueBool("ByDateRange");
            }
            set
            {
                SetValue("ByDateRange", value.ToString());
            }
        }

        public bool ByPurchaseDateRange
        {
            get
            {
                if (!this.SavedData) { return false; }
                return GetValueBool("ByPurchaseDateRange");
            }
            set
            {
                SetValue("ByPurchaseDateRange", value.ToString());
            }
        }

        public bool SavedData
        {
            get
            {
                return GetValueBool("SavedData");
            }
            set
            {
                SetValue("SavedData", value.ToString());
            }
        }
    }
}
