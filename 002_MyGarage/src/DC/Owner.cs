/*
 * Reads and writes rows of the Owners table. Every read goes through SELECT, which left-joins
 * Contacts so each owner row also carries the contact's ListName; writes cover only the Owners
 * columns in COLUMNS.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the Owners table (who owned a vehicle and
	/// when). Rows come back with the owner's contact name as ListName.
	/// </summary>
	internal class Owner : dc_Base
	{
		/// <summary>
		/// ListName is absent because it belongs to Contacts and is only read through the join.
		/// </summary>
		private static readonly string[] COLUMNS = { "CarID", "ContactID", "OwnerNumber", "DateFrom", "DateTo", "MileageFrom", "MileageTo", "Notes" };
		/// <summary>
		/// A left join keeps an owner whose ContactID matches no contact, with ListName then null.
		/// </summary>
		private const string SELECT = "Select Owners.*, Contacts.ListName from Owners left join Contacts on Contacts.ContactID = Owners.ContactID ";

		public Owner()
		{
			TABLE_NAME = "Owners";
			PRIMARY_KEY = "OwnerID";
		}

		/// <summary>
		/// Overridden so the single-row read also carries ListName; it does not test Deleted, so a
		/// deleted owner is still found by ID. Returns null when no row comes back.
		/// </summary>
		public override DataRow Fetch(int i_ID)
		{
			SqlCommand oCommand = new SqlCommand(SELECT + "where Owners.OwnerID = @OwnerID");
			oCommand.Parameters.AddWithValue("@OwnerID", i_ID);
			DataTable oTable = DBConnection.Instance.FetchDataTable(oCommand);
			return oTable == null || oTable.Rows.Count == 0 ? null : oTable.Rows[0];
		}

		/// <summary>
		/// A vehicle's owners in order of ownership.
		/// </summary>
		public DataTable FetchIDs(int i_CarID)
		{
			// Ordered by DateFrom, so the earliest owner comes first; OwnerNumber plays no part in
			// the order.
			SqlCommand oCommand = new SqlCommand(SELECT + "where Owners.Deleted = 0 AND Owners.CarID = @CarID order by Owners.DateFrom asc");
			oCommand.Parameters.AddWithValue("@CarID", i_CarID);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.Owner)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.Owner)_Props));
		}

		private SqlCommand BuildParameters(Props.Owner _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@CarID", SqlDbType.Int, _Props.CarID);
			AddParameter(sComm, "@ContactID", SqlDbType.Int, _Props.ContactID);
			AddParameter(sComm, "@OwnerNumber", SqlDbType.Int, _Props.OwnerNumber);
			AddParameter(sComm, "@DateFrom", SqlDbType.DateTime, _Props.DateFrom);
			AddParameter(sComm, "@DateTo", SqlDbType.DateTime, _Props.DateTo);
			AddParameter(sComm, "@MileageFrom", SqlDbType.Int, _Props.MileageFrom);
			AddParameter(sComm, "@MileageTo", SqlDbType.Int, _Props.MileageTo);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			return sComm;
		}
	}
}
