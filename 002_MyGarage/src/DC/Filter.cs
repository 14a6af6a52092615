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
			SqlCommand oCommand = new SqlCommand("Select TOP 1 * from Filters where Deleted = 0 AND FilterType = @FilterType AND FilterOwnerID = @FilterOwnerID order by ID desc");
			oCommand.Parameters.AddWithValue("@FilterType", (int)_FilterType);
			oCommand.Parameters.AddWithValue("@FilterOwnerID", i_OwnerID);
			DataTable oTable = DBConnection.Instance.FetchDataTable(oCommand);
			return oTable == null || oTable.Rows.Count == 0 ? null : oTable.Rows[0];
		}

		/// <summary>
		/// The saved filters of one type, by name.
		/// </summary>
		public DataTable FetchIDs(FILTER_TYPES _FilterType)
		{
			SqlCommand oCommand = new SqlCommand("Select * from Filters where Deleted = 0 AND FilterType = @FilterType order by Name asc");
			oCommand.Parameters.AddWithValue("@FilterType", (int)_FilterType);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.Filter)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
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
