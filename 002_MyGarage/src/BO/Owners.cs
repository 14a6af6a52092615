using System.Collections.Generic;
using System.Data;

namespace MyGarage.BO
{
    /// <summary>
    /// The owners of a vehicle, in order of ownership.
    /// </summary>
    internal class Owners : List<Owner>
    {
        /// <summary>
        /// The vehicle whose owners were loaded.
        /// </summary>
        public int CarID { get; private set; }

        public void Load(int _CarID, PARENT_TYPES _ParentType)
        {
            Clear();
            CarID = _CarID;
            DataTable oTable = new DC.Owner().FetchIDs(_CarID);
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Owner o_Owner = new Owner();
                o_Owner.Load(oRow);
                Add(o_Owner);
            }
        }
    }
}
