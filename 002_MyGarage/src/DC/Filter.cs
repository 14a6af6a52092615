using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the saved Filters. A filter belongs to a
	/// kind of list (FilterType) and, for per-vehicle filters, to one vehicle (FilterOwnerID).
	/// </summary>
	internal class Filter : dc_Base
	{
		private static readonly string[] COLUMNS = { "Name", "FilterType", "FilterOwnerID", "FilterXML" };

		public Filter()
		{
			TABLE_NAME = "Filters";
			PRIMARY_KEY = "ID";
		}

		/// <summary>
		/// The filter of this type kept for this owner (for instance a vehicle's chart settings),
		/// or null.
		/// </summary>
		public DataRow FetchFilter(FILTER_TYPES _FilterType, int i_OwnerID)
		{
			return DBConnection.Instance.FetchDataRow("Select TOP 1 * from Filters where Deleted = 0 AND FilterType = " + (int)_FilterType + " AND FilterOwnerID = " + i_OwnerID + " order by ID desc");
		}

		/// <summary>
		/// The saved filters of one type, by name.
		/// </summary>
		public DataTable FetchIDs(FILTER_TYPES _FilterType)
		{
			return FetchDataTable("Select * from Filters where Deleted = 0 AND FilterType = " + (int)_FilterType + " order by Name asc");
		}

		public override int Update(BaseProps _Props)
		{
			return Write(UpdateSQL(_Props.ID, COLUMNS), BuildParameters((Props.Filter)_Props));
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.Filter)_Props));
		}

		private SqlCommand BuildParameters(Props.Filter _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@Name", SqlDbType.NVarChar, _Props.Name);
			AddParameter(sComm, "@FilterType", SqlDbType.Int, (int)_Props.FilterType);
			AddParameter(sComm, "@FilterOwnerID", SqlDbType.Int, _Props.FilterOwnerID);
			AddParameter(sComm, "@FilterXML", SqlDbType.NText, _Props.FilterXML.OuterXml);
			return sComm;
		}
	}
}
