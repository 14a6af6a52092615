/*
 * Holds the costs of one parent: Load empties the list, records the parent, fetches the matching
 * rows and builds a Cost from each, and Total sums their amounts.
 */
using System.Collections.Generic;
using System.Data;

namespace MyGarage.BO
{
    /// <summary>
    /// The costs of a task, of a vehicle, or those of no vehicle (PARENT_TYPE_ROOT).
    /// </summary>
    internal class Costs : List<Cost>
    {
        private int mi_ParentID;
        /// <summary>
        /// Stays NONE, with ParentID 0, until a Load runs, as after the parameterless constructor.
        /// </summary>
        private PARENT_TYPES m_ParentType = PARENT_TYPES.NONE;

        public Costs() { }

        public int ParentID { get { return mi_ParentID; } }
        public PARENT_TYPES ParentType { get { return m_ParentType; } }

        public Costs(int _ParentID, PARENT_TYPES _ParentType)
        {
            // The constructor takes the ID then the type, while Load takes the type then the ID.
            Load(_ParentType, _ParentID);
        }

        public void Load(PARENT_TYPES _ParentType, int _ParentID)
        {
            Clear();
            mi_ParentID = _ParentID;
            m_ParentType = _ParentType;
            // For the root type the ID is not passed, so the fetch ignores _ParentID.
            DataTable oTable = _ParentType == PARENT_TYPES.PARENT_TYPE_ROOT
                ? new DC.Cost().FetchIDs(_ParentType)
                : new DC.Cost().FetchIDs(_ParentID, _ParentType);
            // A null table leaves the list empty, with the parent still recorded.
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Cost o_Cost = new Cost();
                o_Cost.Load(oRow);
                Add(o_Cost);
            }
        }

        /// <summary>
        /// What the costs add up to.
        /// </summary>
        public decimal Total
        {
            get
            {
                // An empty list totals 0; amounts 12.50 and 7.25 give 19.75.
                decimal d_Total = 0;
                foreach (Cost o_Cost in this) d_Total += o_Cost.Amount;
                return d_Total;
            }
        }
    }
}
