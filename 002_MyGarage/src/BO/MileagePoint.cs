using System;

namespace MyGarage.BO
{
    /// <summary>
    /// One odometer reading of a vehicle's mileage history and the record it comes from.
    /// </summary>
    internal class MileagePoint
    {
        public DateTime DateStamp;
        public int Mileage;
        public string Subject = "";
        /// <summary>
        /// HISTORY_ENTRY_TYPE of the source record (0 for the "zero at new" point).
        /// </summary>
        public int EntryType;
        public int ItemID;

        /// <summary>
        /// "x_type_id", so a chart point can name the record to open.
        /// </summary>
        public string Tag
        {
            get { return "x_" + EntryType.ToString() + "_" + ItemID.ToString(); }
        }
    }
}
