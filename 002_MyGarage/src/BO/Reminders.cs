using System.Collections.Generic;
using System.Data;

namespace MyGarage.BO
{
    /// <summary>
    /// The reminders of one parent (a vehicle, or the home page for general ones).
    /// </summary>
    internal class Reminders : List<Reminder>
    {
        private int mi_ParentID;

        public int ParentID
        {
            get { return mi_ParentID; }
        }

        public void Load(PARENT_TYPES _ParentType, int _ParentID)
        {
            Clear();
            mi_ParentID = _ParentID;
            DataTable oTable = new DC.Reminder().FetchIDs(_ParentID, _ParentType);
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Reminder o_Reminder = new Reminder();
                o_Reminder.Load(oRow);
                Add(o_Reminder);
            }
        }

        /// <summary>
        /// The reminder with this ID, or null.
        /// </summary>
        public Reminder FindByID(int i_ID)
        {
            return Find(_R => _R.ID == i_ID);
        }
    }
}
