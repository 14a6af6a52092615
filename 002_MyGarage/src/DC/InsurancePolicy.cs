/*
 * Reads and writes rows of the InsurancePolicies table. The three FetchIDs overloads return only
 * PolicyID, newest start date first, and leave out deleted policies unless a saved filter includes
 * them; a vehicle's policies are found through its VehiclePolicies link rows that are not deleted.
 * Writes build one typed parameter per column in COLUMNS and pass it to the base class's UpdateSQL
 * or InsertSQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the InsurancePolicies table.
	/// </summary>
	internal class InsurancePolicy : dc_Base
	{
		private static readonly string[] COLUMNS = { "InsurerID", "PolicyNumber", "Notes", "CustomerRef", "PolicyHolder", "StartDate", "Expires", "Premium", "InsuranceStatus", "PremiumSplitType", "PurchaseDate", "MadeClaim", "ClaimDetails", "YearsNCD", "ProtectedNCD", "RenewedPolicyID" };

		public InsurancePolicy()
		{
			TABLE_NAME = "InsurancePolicies";
			PRIMARY_KEY = "PolicyID";
		}

		/// <summary>
		/// Current policies (not yet expired), an insurer's policies, or one policy.
		/// </summary>
		public DataTable FetchIDs(INSURANCE_POLICY_FILTER _Filter, int i_ID)
		{
			SqlCommand oCommand = new SqlCommand();
			// @ID is added for every filter, but only the INSURER and SPECIFIC cases use it.
			oCommand.Parameters.AddWithValue("@ID", i_ID);
			string s_Where = "Deleted = 0";
			switch (_Filter)
			{
				case INSURANCE_POLICY_FILTER.ACTIVE:
					// Today is taken at midnight, so a policy that expires today still counts as
					// active.
					s_Where += " AND Expires >= @Today";
					oCommand.Parameters.AddWithValue("@Today", DateTime.Now.Date);
					break;
				case INSURANCE_POLICY_FILTER.INSURER:
					s_Where += " AND InsurerID = @ID";
					break;
				case INSURANCE_POLICY_FILTER.SPECIFIC:
					s_Where += " AND PolicyID = @ID";
					break;
			}
			// Any other filter value adds no condition and returns every policy that is not
			// deleted.
			oCommand.CommandText = "Select PolicyID from InsurancePolicies where " + s_Where + " order by StartDate desc";
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// Policies of an insurer (any insurer for 0) that cover a vehicle (any vehicle for 0).
		/// </summary>
		public DataTable FetchIDs(int i_InsurerID, int i_CarID)
		{
			StringBuilder sb = new StringBuilder("Select PolicyID from InsurancePolicies where Deleted = 0");
			// Zero for either ID drops that condition; for example (0, 7) gives every insurer's
			// policies that cover vehicle 7, and (0, 0) gives all policies not deleted.
			if (i_InsurerID != 0)
				sb.Append(" AND InsurerID = @InsurerID");
			if (i_CarID != 0)
				sb.Append(" AND PolicyID IN (Select PolicyID from VehiclePolicies where Deleted = 0 AND CarID = @CarID)");
			sb.Append(" order by StartDate desc");
			SqlCommand oCommand = new SqlCommand(sb.ToString());
			// Both parameters are added even when their condition was left out of the text.
			oCommand.Parameters.AddWithValue("@InsurerID", i_InsurerID);
			oCommand.Parameters.AddWithValue("@CarID", i_CarID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// The policies a saved filter lets through: with the deleted ones or not, of one vehicle.
		/// </summary>
		public DataTable FetchIDs(MyGarage.BO.Filter.Filter _Filter)
		{
			// 1 = 1 lets every later condition start with AND whether or not deleted rows are
			// excluded.
			StringBuilder sb = new StringBuilder("Select PolicyID from InsurancePolicies where 1 = 1");
			if (!_Filter.IncludeDeleted)
				sb.Append(" AND Deleted = 0");
			// A VehicleID of zero or less ignores the vehicle even when FilterByVehicle is set.
			if (_Filter.FilterByVehicle && _Filter.VehicleID > 0)
				sb.Append(" AND PolicyID IN (Select PolicyID from VehiclePolicies where Deleted = 0 AND CarID = @CarID)");
			sb.Append(" order by StartDate desc");
			SqlCommand oCommand = new SqlCommand(sb.ToString());
			oCommand.Parameters.AddWithValue("@CarID", _Filter.VehicleID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.InsurancePolicy)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.InsurancePolicy)_Props));
		}

		private SqlCommand BuildParameters(Props.InsurancePolicy _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@InsurerID", SqlDbType.Int, _Props.InsurerID);
			AddParameter(sComm, "@PolicyNumber", SqlDbType.NVarChar, _Props.PolicyNumber);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			AddParameter(sComm, "@CustomerRef", SqlDbType.NVarChar, _Props.CustomerRef);
			AddParameter(sComm, "@PolicyHolder", SqlDbType.NVarChar, _Props.PolicyHolder);
			AddParameter(sComm, "@StartDate", SqlDbType.DateTime, _Props.StartDate);
			AddParameter(sComm, "@Expires", SqlDbType.DateTime, _Props.Expires);
			AddParameter(sComm, "@Premium", SqlDbType.Money, _Props.Premium);
			// The status and premium split enums are stored as their integer values.
			AddParameter(sComm, "@InsuranceStatus", SqlDbType.Int, (int)_Props.InsuranceStatus);
			AddParameter(sComm, "@PremiumSplitType", SqlDbType.Int, (int)_Props.PremiumSplitType);
			AddParameter(sComm, "@PurchaseDate", SqlDbType.DateTime, _Props.PurchaseDate);
			AddParameter(sComm, "@MadeClaim", SqlDbType.Bit, _Props.MadeClaim);
			AddParameter(sComm, "@ClaimDetails", SqlDbType.NText, _Props.ClaimDetails);
			AddParameter(sComm, "@YearsNCD", SqlDbType.Int, _Props.YearsNCD);
			AddParameter(sComm, "@ProtectedNCD", SqlDbType.Bit, _Props.ProtectedNCD);
			// RenewedPolicyID holds another policy's ID as a plain integer; nothing here checks
			// that it exists.
			AddParameter(sComm, "@RenewedPolicyID", SqlDbType.Int, _Props.RenewedPolicyID);
			return sComm;
		}
	}
}
