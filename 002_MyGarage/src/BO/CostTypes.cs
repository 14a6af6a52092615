/*
 * Holds the cost types stored in the LUT table as a list that fills itself from the database when
 * constructed, sorted by description. Callers then look entries up by ID with CostFromType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.DC;

namespace MyGarage.BO
{
    class CostTypes : List<CostType>
    {
        public CostTypes()
        {
            // The list is filled here, so every new instance runs its own query and sees the table
            // as it is at that moment.
            LoadFromDB();
        }//constructor

        private void LoadFromDB()
        {
            // Any failure is swallowed, which leaves the list empty or partly filled rather than
            // throwing to the caller.
            try
            {
                DBConnection oConn = DBConnection.Instance;
                DataTable oTable;

                //Get all costtypes of type 2
                oTable = oConn.FetchDataTable("Select LUTID,Description from LUT Where Type = " + ((int)(MyGarage.LUT_TYPES.LUT_TYPE_COST)) + " order by Description asc");

                if (oTable != null)
                {
                    for (int ctr = 0; ctr < oTable.Rows.Count; ctr++)
                    {
                        CostType oCostType = new CostType();

                        // Fields are read by position, so the column order in the SELECT above
                        // must stay ID first, then Description.
                        oCostType.ID = MyGCore.DBFunctions.GetField_Int32(oTable.Rows[ctr].ItemArray[0]);
                        oCostType.Description = MyGCore.DBFunctions.GetField_String(oTable.Rows[ctr].ItemArray[1]);

                        base.Add(oCostType);
                    }//for
                }//if
            }
            catch { }
        }//LoadFromDB

        public CostType CostFromType(int i_Type)
        {

            // IDs of zero or below skip the lookup and give a blank CostType. A positive ID with
            // no match gives null, because List.Find returns null when nothing matches.
            if (i_Type > 0)
            {
                return base.Find(delegate(CostType _Cost) {return _Cost.ID == i_Type; });
            }
            else
                return new CostType();

        }//CostFromType
    }//class
}//namespace
