/*
 * Reads and writes the dated values of a price guide in the PriceGuideValues table: FetchIDs lists
 * a guide's value IDs by date, and the write methods build one typed parameter per column in
 * COLUMNS for the base class to run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the PriceGuideValues table: the three
	/// values of a price guide on one date.
	/// </summary>
	internal class PriceGuideValue : dc_Base
	{
		private static readonly string[] COLUMNS = { "PriceGuideID", "DateStamp", "Value1", "Value2", "Value3" };

		public PriceGuideValue()
		{
			TABLE_NAME = "PriceGuideValues";
			PRIMARY_KEY = "PriceGuideValueID";
		}

		/// <summary>
		/// A guide's values, oldest first.
		/// </summary>
		public DataTable FetchIDs(int i_PriceGuideID)
		{
			// Only the IDs come back, oldest date first, with deleted rows left out.
			SqlCommand oCommand = new SqlCommand("Select PriceGuideValueID from PriceGuideValues where Deleted = 0 AND PriceGuideID = @PriceGuideID order by DateStamp asc");
			oCommand.Parameters.AddWithValue("@PriceGuideID", i_PriceGuideID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.PriceGuideValue)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.PriceGuideValue)_Props));
		}

		private SqlCommand BuildParameters(Props.PriceGuideValue _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@PriceGuideID", SqlDbType.Int, _Props.PriceGuideID);
			AddParameter(sComm, "@DateStamp", SqlDbType.DateTime, _Props.DateStamp);
			// All three values are stored as Money; none is derived from another here.
			AddParameter(sComm, "@Value1", SqlDbType.Money, _Props.Value1);
			AddParameter(sComm, "@Value2", SqlDbType.Money, _Props.Value2);
			AddParameter(sComm, "@Value3", SqlDbType.Money, _Props.Value3);
			return sComm;
		}
	}
}
