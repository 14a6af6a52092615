/*
 * Reads and writes the VehiclePolicies rows that link a vehicle to an insurance policy along with
 * the mileage allowed. FetchIDs lists a policy's rows that are not marked deleted. AddNew and
 * Update share one parameter set from BuildParameters, whose parameter names are the COLUMNS
 * entries prefixed with @, so the column list and the parameters must be changed together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the VehiclePolicies table: the vehicles
	/// on each insurance policy.
	/// </summary>
	internal class VehiclePolicy : dc_Base
	{
		/// <summary>
		/// The order and names here must match the @ parameters added in BuildParameters; the key
		/// column ID is not among them.
		/// </summary>
		private static readonly string[] COLUMNS = { "PolicyID", "CarID", "Mileage" };

		public VehiclePolicy()
		{
			TABLE_NAME = "VehiclePolicies";
			PRIMARY_KEY = "ID";
		}

		public DataTable FetchIDs(int i_PolicyID)
		{
			SqlCommand oCommand = new SqlCommand("Select * from VehiclePolicies where Deleted = 0 AND PolicyID = @PolicyID order by ID asc");
			oCommand.Parameters.AddWithValue("@PolicyID", i_PolicyID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.VehiclePolicy)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.VehiclePolicy)_Props));
		}

		private SqlCommand BuildParameters(Props.VehiclePolicy _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@PolicyID", SqlDbType.Int, _Props.PolicyID);
			AddParameter(sComm, "@CarID", SqlDbType.Int, _Props.CarID);
			AddParameter(sComm, "@Mileage", SqlDbType.Int, _Props.Mileage);
			return sComm;
		}
	}
}
