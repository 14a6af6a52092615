using System;

namespace MyGarage.BO
{
    /// <summary>
    /// One line of the activity list. ParentID is the record the line opens (the fuel purchase,
    /// task, reminder, policy or tax record, or the vehicle for due dates and anniversaries).
    /// </summary>
    internal class ActivityEntry
    {
        private ACTIVITY_TYPES m_ActivityType;
        public PARENT_TYPES ParentType;
        public int ParentID;
        public int CarID;
        /// <summary>
        /// Year 2200 means the line has no date.
        /// </summary>
        public DateTime DateStamp;
        public string Subject = "";
        public string Description = "";

        public ActivityEntry(ACTIVITY_TYPES _Type, DateTime _Date, PARENT_TYPES _ParentType, int _ParentID, int _CarID, string _Subject)
        {
            m_ActivityType = _Type;
            DateStamp = _Date;
            ParentType = _ParentType;
            ParentID = _ParentID;
            CarID = _CarID;
            Subject = _Subject;
            Description = _Subject;
        }

        public ACTIVITY_TYPES ActivityType
        {
            get { return m_ActivityType; }
            set { m_ActivityType = value; }
        }
    }
}
