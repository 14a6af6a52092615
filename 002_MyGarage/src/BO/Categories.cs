/*
 * Loads the LUT rows of one type into this list, ordered by description, as soon as it is
 * constructed, and can copy them into a ListBox item collection. Any exception during loading is
 * swallowed, so the list keeps only the rows added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyGarage.DC;
using System.Data;

namespace MyGarage.BO
{
    class Categories : List<LUT_Item>
    {
        public Categories(LUT_TYPES i_Type)
        {
            LoadCategoriesFromDatabase(i_Type);
        }

        /// <summary>
        /// Adds the items to a new collection tied to the given owner, in list order.
        /// </summary>
        public System.Windows.Forms.ListBox.ObjectCollection ItemRange(System.Windows.Forms.ListBox _Owner)
        {
            System.Windows.Forms.ListBox.ObjectCollection _Range = new System.Windows.Forms.ListBox.ObjectCollection(_Owner);

            for (int i = 0; i < this.Count; i++)
            {
                _Range.Add(this[i]);
            }

            return _Range;
        }

        void LoadCategoriesFromDatabase(LUT_TYPES i_Type)
        {
           try {
             DBConnection db = DBConnection.Instance;
             DataTable categoryTable = db.FetchDataTable("Select LUTID,Description from LUT Where Type = " + (int)i_Type + " order by Description asc");
            if (categoryTable != null)
            {
                for (int a_Row = 0; a_Row < categoryTable.Rows.Count; a_Row++)
                {
                    LUT_Item can = new LUT_Item();
                    // Column 0 is LUTID and column 1 is Description, matching the select order. A
                    // null ID makes Convert.ToInt32 throw, and the catch below absorbs it.
                    can.ID = Convert.ToInt32(categoryTable.Rows[a_Row].ItemArray[0]);
                    can.Description = categoryTable.Rows[a_Row].ItemArray[1].ToString();

                    this.Add(can);
                }
            }
           } catch { }
        }
    }
}
