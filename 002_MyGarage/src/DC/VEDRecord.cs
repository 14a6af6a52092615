using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the VEDRecords table (road tax and SORN).
	/// </summary>
	internal class VEDRecord : dc_Base
	{
		private static readonly string[] COLUMNS = { "CarID", "Cost", "DatePurchased", "DateValidFrom", "Duration", "DateValidTo", "IsSORN", "Surrendered", "DateSurrendered", "OdometerAtPurchase", "OdometerAtSurrender", "PurchasedFrom", "Notes" };

		public VEDRecord()
		{
			TABLE_NAME = "VEDRecords";
			PRIMARY_KEY = "VEDRecordID";
		}

		/// <summary>
		/// A vehicle's records (every vehicle's for 0), newest first, without the deleted ones.
		/// </summary>
		public DataTable FetchIDs(int i_VehicleID)
		{
			return FetchIDs(i_VehicleID, false);
		}

		public DataTable FetchIDs(int i_VehicleID, bool vbln_IncludeDeleted)
		{
			StringBuilder sb = new StringBuilder("Select * from VEDRecords where 1 = 1");
			if (!vbln_IncludeDeleted)
				sb.Append(" AND Deleted = 0");
			if (i_VehicleID != 0)
				sb.Append(" AND CarID = " + i_VehicleID);
			sb.Append(" order by DateValidFrom desc");
			return FetchDataTable(sb.ToString());
		}

		/// <summary>
		/// The records of the chart's vehicle, limited to its date range by validity or by purchase
		/// date when the chart asks for it.
		/// </summary>
		public DataTable FetchIDs(MyGarage.BO.Filter.TaxChart _Filter)
		{
			StringBuilder sb = new StringBuilder("Select * from VEDRecords where Deleted = 0 AND CarID = " + _Filter.FilterOwnerID);
			string s_From = "CONVERT(DATETIME, '" + _Filter.DateRangeStart.ToString("yyyy-MM-dd") + "', 102)";
			string s_To = "CONVERT(DATETIME, '" + _Filter.DateRangeEnd.ToString("yyyy-MM-dd") + "', 102)";
			if (_Filter.ByPurchaseDateRange)
				sb.Append(" AND DatePurchased BETWEEN " + s_From + " AND " + s_To);
			else if (_Filter.ByDateRange)
				sb.Append(" AND DateValidTo >= " + s_From + " AND DateValidFrom <= " + s_To);
			sb.Append(" order by DateValidFrom desc");
			return FetchDataTable(sb.ToString());
		}

		public override int Update(BaseProps _Props)
		{
			return Write(UpdateSQL(_Props.ID, COLUMNS), BuildParameters((Props.VEDRecord)_Props));
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.VEDRecord)_Props));
		}

		private SqlCommand BuildParameters(Props.VEDRecord _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@CarID", SqlDbType.Int, _Props.CarID);
			AddParameter(sComm, "@Cost", SqlDbType.Money, _Props.Cost);
			AddParameter(sComm, "@DatePurchased", SqlDbType.DateTime, _Props.DatePurchased);
			AddParameter(sComm, "@DateValidFrom", SqlDbType.DateTime, _Props.DateValidFrom);
			AddParameter(sComm, "@Duration", SqlDbType.Int, _Props.Duration);
			AddParameter(sComm, "@DateValidTo", SqlDbType.DateTime, _Props.DateValidTo);
			AddParameter(sComm, "@IsSORN", SqlDbType.Bit, _Props.IsSORN);
			AddParameter(sComm, "@Surrendered", SqlDbType.Bit, _Props.Surrendered);
			AddParameter(sComm, "@DateSurrendered", SqlDbType.DateTime, _Props.DateSurrendered);
			AddParameter(sComm, "@OdometerAtPurchase", SqlDbType.Int, _Props.OdometerAtPurchase);
			AddParameter(sComm, "@OdometerAtSurrender", SqlDbType.Int, _Props.OdometerAtSurrender);
			AddParameter(sComm, "@PurchasedFrom", SqlDbType.NVarChar, _Props.PurchasedFrom);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			return sComm;
		}
	}
}
