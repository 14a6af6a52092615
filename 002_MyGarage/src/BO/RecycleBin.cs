/*
 * Fills the list with soft-deleted vehicles, fuel records and tasks, one RecycleBinItem per row,
 * each tagged with its parent type. Every query must return ID and Description columns, and
 * LoadObjects appends the Deleted = 1 condition.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using MyGCore;
using static MyGCore.Enums;
using MyGarage.DC;

namespace MyGarage.BO
{
    public class RecycleBin : List<RecycleBinItem>
    {
        public RecycleBin() { }

        public void Load()
        {
            // Items are added to whatever the list already holds; nothing is cleared first.
            LoadObjects(PARENT_TYPES.PARENT_TYPE_VEHICLE, "Select CarID as ID, [Make] + ' ' + [Model] + ' ' + [Registration] as Description From Cars");
            LoadObjects(PARENT_TYPES.PARENT_TYPE_FUEL, "Select FuelID as ID, Convert(Varchar,DateStamp) as Description From Fuel");
            LoadObjects(PARENT_TYPES.PARENT_TYPE_TASK, "Select TaskID as ID, Subject as Description From Tasks");
        }

        private void LoadObjects(PARENT_TYPES rPType, string vstr_SQL)
        {
            StringBuilder o_SQL = new StringBuilder(vstr_SQL);
            // The SQL passed in must have no WHERE clause of its own, because one is appended
            // here.
            o_SQL.Append(" WHERE Deleted = 1");
            DBConnection o_db = DBConnection.Instance;
            DataTable dt = o_db.FetchDataTable(o_SQL.ToString());
            // A null table adds no items.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow oRow = dt.Rows[i];
                    RecycleBinItem oItem = new RecycleBinItem(rPType);
                    oItem.Description = DBFunctions.GetField_String(oRow["Description"]);
                    oItem.ID = DBFunctions.GetField_Int32(oRow["ID"]);
                    this.Add(oItem);
                }
                dt.Dispose();
            }
        }
    }
}
