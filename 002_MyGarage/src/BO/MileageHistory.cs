/*
 * Builds a vehicle's odometer timeline from fuel purchases, started and completed tasks, and road
 * tax records. The chart filter switches each of these sources on or off. Every candidate reading
 * goes through AddIn, which drops it when the filter's date range excludes it. Load sorts the list
 * by date and then by mileage at the end. The summary properties read only the first and last
 * points, so they depend on that sort.
 */
using System;
using System.Collections.Generic;

namespace MyGarage.BO
{
    /// <summary>
    /// A vehicle's odometer readings from its fuel purchases, tasks and tax records, as the
    /// mileage chart's settings choose them, with the distance they add up to.
    /// </summary>
    internal class MileageHistory : List<MileagePoint>
    {
        /// <summary>
        /// Replaces the list's contents. Each source is fetched from the store only when its filter
        /// flag is set.
        /// </summary>
        public void Load(int i_CarID, Filter.MileageChart _Filter)
        {
            Clear();
            if (_Filter.IncludeFuel)
            {
                Fuels o_Fuels = new Fuels();
                o_Fuels.Load(i_CarID);
                // Fuel readings are added whatever their mileage, while completed tasks, started
                // tasks and tax records below skip a reading of 0.
                foreach (Fuel o_Fuel in o_Fuels)
                    AddIn(_Filter, o_Fuel.DateStamp, o_Fuel.Milage, "Fuel purchase", HISTORY_ENTRY_TYPE.FUEL, o_Fuel.ID);
            }
            if (_Filter.IncludeTasks || _Filter.IncludeTasksStarted)
            {
                Tasks o_Tasks = new Tasks();
                o_Tasks.Load(i_CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                foreach (Task o_Task in o_Tasks)
                {
                    // One task can give two points: its finishing Milage at DateCompleted when
                    // complete, and its StartMileage at DateStamp. Both points carry the same ID
                    // and the TASK type.
                    if (_Filter.IncludeTasks && o_Task.Status == TASK_STATUS.COMPLETE && o_Task.Milage > 0)
                        AddIn(_Filter, o_Task.DateCompleted, o_Task.Milage, o_Task.Subject, HISTORY_ENTRY_TYPE.TASK, o_Task.ID);
                    if (_Filter.IncludeTasksStarted && o_Task.StartMileage > 0)
                        AddIn(_Filter, o_Task.DateStamp, o_Task.StartMileage, "Started: " + o_Task.Subject, HISTORY_ENTRY_TYPE.TASK, o_Task.ID);
                }
            }
            if (_Filter.IncludeVEDRecords)
            {
                VEDRecords o_Records = new VEDRecords();
                o_Records.Load(i_CarID);
                foreach (VEDRecord o_Record in o_Records)
                    if (o_Record.OdometerAtPurchase > 0)
                        AddIn(_Filter, o_Record.DatePurchased, o_Record.OdometerAtPurchase, o_Record.TypeText + " purchase", HISTORY_ENTRY_TYPE.VED, o_Record.ID);
            }
            // Points arrive grouped by source, so this sort is what puts them in time order for
            // the summaries.
            Sort(Compare);
        }

        private void AddIn(Filter.MileageChart _Filter, DateTime _Date, int _Mileage, string _Subject, HISTORY_ENTRY_TYPE _Type, int _ID)
        {
            // Both bounds are inclusive. With ByDateRange off, every point is kept.
            if (_Filter.ByDateRange && (_Date < _Filter.DateRangeStart || _Date > _Filter.DateRangeEnd))
                return;
            // AddPoint appends without ordering, which is why Load sorts afterwards.
            MileagePoint o_Point = AddPoint();
            o_Point.DateStamp = _Date;
            o_Point.Mileage = _Mileage;
            o_Point.Subject = _Subject;
            o_Point.EntryType = (int)_Type;
            o_Point.ItemID = _ID;
        }

        /// <summary>
        /// A new point at the end of the history.
        /// </summary>
        public MileagePoint AddPoint()
        {
            MileagePoint o_Point = new MileagePoint();
            Add(o_Point);
            return o_Point;
        }

        /// <summary>
        /// Orders points by date, then by mileage.
        /// </summary>
        public int Compare(MileagePoint _A, MileagePoint _B)
        {
            // Equal dates fall back to mileage, so two readings with the same timestamp go lowest
            // first.
            int i_Order = _A.DateStamp.CompareTo(_B.DateStamp);
            return i_Order != 0 ? i_Order : _A.Mileage.CompareTo(_B.Mileage);
        }

        /// <summary>
        /// The distance from the first reading to the last.
        /// </summary>
        public int TotalMiles
        {
            // Last reading minus first in list order: readings of 40000 and 52000 give 12000.
            // Fewer than two points give 0, and a lower last reading gives a negative result.
            get { return Count < 2 ? 0 : this[Count - 1].Mileage - this[0].Mileage; }
        }

        public float AverageMilesPerYear
        {
            get
            {
                if (Count < 2) return 0;
                // Scales the distance to a 365.25-day year: 12000 miles over 730.5 days gives
                // 12000 * 365.25 / 730.5 = 6000. A span under one day gives 0.
                double d_Days = (this[Count - 1].DateStamp - this[0].DateStamp).TotalDays;
                return d_Days < 1 ? 0 : (float)(TotalMiles * 365.25 / d_Days);
            }
        }

        public string Duration
        {
            // Empty for fewer than two points; otherwise the span from the first date to the last,
            // as TimeInterval formats it.
            get { return Count < 2 ? "" : new General.TimeInterval(this[0].DateStamp, this[Count - 1].DateStamp).ToString(); }
        }
    }
}
