/*
 * Fills the list with the saved filters of one type, loading each ID the data layer returns into
 * its own typed Filter.
 */
using System.Collections.Generic;
using System.Data;
using MyGCore;

namespace MyGarage.BO.Filter
{
    /// <summary>
    /// The saved filters of one kind of list, by name.
    /// </summary>
    internal class Filters : List<Filter>
    {
        public void Load(FILTER_TYPES _FilterType)
        {
            Clear();
            DataTable oTable = new MyGarage.DC.Filter().FetchIDs(_FilterType);
            // A null table leaves the list empty, since it was cleared first.
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Filter oFilter = new Filter(_FilterType);
                oFilter.Load(DBFunctions.GetField_Int32(oRow["ID"]));
                Add(oFilter);
            }
        }
    }
}
