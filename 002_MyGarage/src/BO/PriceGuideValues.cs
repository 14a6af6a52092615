/*
 * Loads one price guide's values. The IDs come from a single query, then each value is loaded by
 * its own fetch and added in row order.
 */
using System.Collections.Generic;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// The values of a price guide over time, oldest first.
    /// </summary>
    internal class PriceGuideValues : List<PriceGuideValue>
    {
        public void Load(int i_PriceGuideID)
        {
            Clear();
            DataTable oTable = new DC.PriceGuideValue().FetchIDs(i_PriceGuideID);
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                PriceGuideValue oValue = new PriceGuideValue();
                // The row supplies only the key, so each value costs a further store fetch.
                oValue.Load(DBFunctions.GetField_Int32(oRow["PriceGuideValueID"]));
                Add(oValue);
            }
        }
    }
}
