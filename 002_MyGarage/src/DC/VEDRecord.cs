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
				sb.Append(" AND CarID = @CarID");
			sb.Append(" order by DateValidFrom desc");
			SqlCommand oCommand = new SqlCommand(sb.ToString());
			oCommand.Parameters.AddWithValue("@CarID", i_VehicleID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// The records of the chart's vehicle, limited to its date range by validity or by purchase
		/// date when the chart asks for it.
		/// </summary>
		public DataTable FetchIDs(MyGarage.BO.Filter.TaxChart _Filter)
		{
			StringBuilder sb = new StringBuilder("Select * from VEDRecords where Deleted = 0 AND CarID = @CarID");
			SqlCommand oCommand = new SqlCommand();
			oCommand.Parameters.AddWithValue("@CarID", _Filter.FilterOwnerID);
			// The range's dates are sent only when it is used: an unsaved filter's read as year 1,
			// which a DATETIME parameter refuses.
			if (_Filter.ByPurchaseDateRange || _Filter.ByDateRange)
			{
				oCommand.Parameters.AddWithValue("@From", _Filter.DateRangeStart.Date);
				oCommand.Parameters.AddWithValue("@To", _Filter.DateRangeEnd.Date.AddDays(1));
			}
			if (_Filter.ByPurchaseDateRange)
				sb.Append(" AND DatePurchased >= @From AND DatePurchased < @To");
			else if (_Filter.ByDateRange)
				sb.Append(" AND DateValidTo >= @From AND DateValidFrom < @To");
			sb.Append(" order by DateValidFrom desc");
			oCommand.CommandText = sb.ToString();
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.VEDRecord)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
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
