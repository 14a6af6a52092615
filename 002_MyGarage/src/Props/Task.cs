/*
 * Plain data holder for a task record that inherits ID and the deleted flag and gives each field a
 * starting value, so a new task needs no further setup.
 */
using System;

namespace MyGarage.Props
{
    class Task : BaseProps
    {
        /// <summary>
        /// Marker meaning no mileage was recorded; StartMileage starts with it.
        /// </summary>
        public const int BLANK_MILEAGE = -1;

        public int ParentID;
        public PARENT_TYPES ParentType;
        public DateTime DateStamp = DateTime.Now;
        public string Category = "";
        public string Subject = "";
        public string Details = "";
        public int Milage;
        public TASK_STATUS Status;
        public int Sequence;
        public int ActionByContactID;
        public string ActionBy = "";
        public DateTime DateCompleted = DateTime.Now;
        public string NotesDone = "";
        public int VehicleID;
        public TASK_PRIORITIES Priority;
        public DateTime DueBy = new DateTime(1900, 1, 1);
        public int StartMileage = BLANK_MILEAGE;
        public bool Summary;
        public string SummaryNotes = "";
        public int Duration;
    }
}
