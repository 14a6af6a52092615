using System;

namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for a Reminder
    /// </summary>
    class Reminder : BaseProps
    {
        public int ParentID;
        public PARENT_TYPES ParentType;
        public string Subject = "";
        /// <summary>
        /// 1 date, 2 distance, 3 whichever comes first (BO/TriggerTypes)
        /// </summary>
        public int TriggerType = 1;
        public string TriggerInfo = "";
        public DateTime ReminderDate = DateTime.Now;
        public int ReminderMileage;
        public bool Monitoring = true;
        public int ReminderTypeID;
        public string Notes = "";
        public int WarningDays;
        public int WarningMiles;
        public bool WarningUseOwn = false;
    }
}
