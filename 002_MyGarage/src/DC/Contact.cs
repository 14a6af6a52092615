using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the Contacts table (contacts, insurers,
	/// suppliers, owners).
	/// </summary>
	internal class Contact : dc_Base
	{
		private static readonly string[] COLUMNS = { "ContactType", "ListName", "BusinessName", "ContactName", "Address1", "Address2", "Address3", "Address4", "Postcode", "Telephone", "Mobile", "Fax", "Email", "Website", "Categories", "Notes", "Picture" };

		public Contact()
		{
			TABLE_NAME = "Contacts";
			PRIMARY_KEY = "ContactID";
		}

		/// <summary>
		/// The few columns the read-only contact list needs.
		/// </summary>
		public DataRow Fetch_Lite(int i_ID)
		{
			return DBConnection.Instance.FetchDataRowFromTable("ContactID,ListName,Categories", TABLE_NAME, PRIMARY_KEY, i_ID);
		}

		/// <summary>
		/// Every contact in name order, the deleted ones only when asked for.
		/// </summary>
		public DataTable FetchIDs(bool vbln_IncludeDeleted)
		{
			return FetchDataTable("Select ContactID,ListName,Categories from Contacts" + (vbln_IncludeDeleted ? "" : " where Deleted = 0") + " order by ListName asc");
		}

		/// <summary>
		/// The contacts a vehicle's records name, in name order: its owner, its previous owners, who
		/// did its tasks, the suppliers of its and its tasks' costs, and its policies' insurers.
		/// </summary>
		public DataTable FetchIDs(int i_CarID)
		{
			SqlCommand oCommand = new SqlCommand("Select ContactID,ListName,Categories from Contacts where Deleted = 0 AND ContactID IN ("
				+ "Select OwnerContactID from Cars where CarID = @CarID"
				+ " UNION Select ContactID from Owners where Deleted = 0 AND CarID = @CarID"
				+ " UNION Select ActionByContactID from Tasks where Deleted = 0 AND CarID = @CarID"
				+ " UNION Select SupplierContactID from Costs where Deleted = 0 AND ((ParentType = @Vehicle AND ParentID = @CarID)"
				+ " OR (ParentType = @Task AND ParentID IN (Select TaskID from Tasks where Deleted = 0 AND CarID = @CarID)))"
				+ " UNION Select InsurerID from InsurancePolicies where Deleted = 0 AND PolicyID IN (Select PolicyID from VehiclePolicies where Deleted = 0 AND CarID = @CarID)"
				+ ") order by ListName asc");
			oCommand.Parameters.AddWithValue("@CarID", i_CarID);
			oCommand.Parameters.AddWithValue("@Vehicle", (int)PARENT_TYPES.PARENT_TYPE_VEHICLE);
			oCommand.Parameters.AddWithValue("@Task", (int)PARENT_TYPES.PARENT_TYPE_TASK);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// Number of insurance policies held with this contact (as insurer).
		/// </summary>
		public int PolicyCount(int i_ID)
		{
			SqlCommand oCommand = new SqlCommand("Select count(PolicyID) from InsurancePolicies where Deleted = 0 AND InsurerID = @InsurerID");
			oCommand.Parameters.AddWithValue("@InsurerID", i_ID);
			DataTable oTable = DBConnection.Instance.FetchDataTable(oCommand);
			return oTable == null ? 0 : MyGCore.DBFunctions.GetField_Int32(oTable.Rows[0][0]);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.Contact)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.Contact)_Props));
		}

		private SqlCommand BuildParameters(Props.Contact _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@ContactType", SqlDbType.Int, (int)_Props.ContactType);
			AddParameter(sComm, "@ListName", SqlDbType.NVarChar, _Props.ListName);
			AddParameter(sComm, "@BusinessName", SqlDbType.NVarChar, _Props.BusinessName);
			AddParameter(sComm, "@ContactName", SqlDbType.NVarChar, _Props.ContactName);
			AddParameter(sComm, "@Address1", SqlDbType.NVarChar, _Props.Address1);
			AddParameter(sComm, "@Address2", SqlDbType.NVarChar, _Props.Address2);
			AddParameter(sComm, "@Address3", SqlDbType.NVarChar, _Props.Address3);
			AddParameter(sComm, "@Address4", SqlDbType.NVarChar, _Props.Address4);
			AddParameter(sComm, "@Postcode", SqlDbType.NVarChar, _Props.Postcode);
			AddParameter(sComm, "@Telephone", SqlDbType.NVarChar, _Props.Telephone);
			AddParameter(sComm, "@Mobile", SqlDbType.NVarChar, _Props.Mobile);
			AddParameter(sComm, "@Fax", SqlDbType.NVarChar, _Props.Fax);
			AddParameter(sComm, "@Email", SqlDbType.NVarChar, _Props.Email);
			AddParameter(sComm, "@Website", SqlDbType.NVarChar, _Props.Website);
			AddParameter(sComm, "@Categories", SqlDbType.NVarChar, _Props.Categories);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			// A contact without a picture stores an empty image.
			AddParameter(sComm, "@Picture", SqlDbType.Image, imageToByteArray(_Props.Picture) ?? new byte[0]);
			return sComm;
		}
	}
}
