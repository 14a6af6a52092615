using System.Collections.Generic;
using System.Data;
using MyGarage.DC;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// The fuel types of the lookup table, loaded once when constructed, sorted by description.
    /// </summary>
    class FuelTypes : List<FuelType>
    {
        public FuelTypes()
        {
            LoadFromDB();
        }

        private void LoadFromDB()
        {
            DataTable oData = DBConnection.Instance.FetchDataTable("Select LUTID,Description from LUT Where Type = " +
                                       (int)LUT_TYPES.LUT_TYPE_FUEL + " order by Description asc");
            if (oData != null)
            {
                for (int i = 0; i < oData.Rows.Count; i++)
                {
                    FuelType oType = new FuelType();
                    oType.ID = DBFunctions.GetField_Int32(oData.Rows[i].ItemArray[0]);
                    oType.Description = DBFunctions.GetField_String(oData.Rows[i].ItemArray[1]);
                    Add(oType);
                }
            }
        }

        /// <summary>
        /// Position in the list of the fuel type with this ID, or -1.
        /// </summary>
        public int IndexOf(int i_FuelTypeID)
        {
            return FindIndex(_Type => _Type.ID == i_FuelTypeID);
        }
    }
}
