/*
 * Builds a list of reminder categories from the lookup table rows of the reminder category type,
 * sorted by description. The rows are loaded once, when the list is constructed, and a category
 * can then be looked up by its ID.
 */
#region

using System.Collections.Generic;
using System.Data;
using MyGarage.DC;
using MyGCore;

#endregion

namespace MyGarage.BO
{
    internal class ReminderCategories : List<ReminderCategory>
    {
        public ReminderCategories()
        {
            LoadFromDB();
        }

        private void LoadFromDB()
        {
            DBConnection oConn = DBConnection.Instance;
            DataTable oData =
                oConn.FetchDataTable("Select LUTID,Description from LUT Where Type = " +
                                       (int) LUT_TYPES.LUT_TYPE_REMCAT + " order by Description asc");

            // If the fetch returns null, the list stays empty and no error is raised.
            if (oData != null)
            {
                for (int i = 0; i < oData.Rows.Count; i++)
                {
                    ReminderCategory OCat = new ReminderCategory();
                    OCat.ID = DBFunctions.GetField_Int32(oData.Rows[i].ItemArray[0]);
                    OCat.Description = DBFunctions.GetField_String(oData.Rows[i].ItemArray[1]);
                    Add(OCat);
                }
            }
        }

        /// <summary>
        /// A positive ID is looked up with Find, which gives the default value when no category has
        /// that ID. Zero or a negative ID returns a new blank category instead.
        /// </summary>
        public ReminderCategory ReminderCategoryFromType( int i_Type )
        {
            if ( i_Type > 0 )
                return Find( _Cat => _Cat.ID == i_Type );
            else
                return new ReminderCategory();
        }
    }
}
