/*
 * Reads and writes rows of the Costs table for the cost business object. Reads match on the
 * parent, skip rows marked deleted and sort by date. Writes build one typed parameter per entry in
 * COLUMNS with BuildParameters and hand the column list to the base class's UpdateSQL or InsertSQL
 * before Write runs the command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the Costs table. A cost belongs to a task,
	/// a vehicle or to nothing (PARENT_TYPE_ROOT).
	/// </summary>
	internal class Cost : dc_Base
	{
		/// <summary>
		/// Each name here has a parameter of the same name with an @ prefix in BuildParameters; the
		/// key and the Deleted flag are not among them.
		/// </summary>
		private static readonly string[] COLUMNS = { "ParentID", "ParentType", "DateStamp", "Item", "Amount", "Supplier", "Estimate", "CostType", "Quantity", "UnitCost", "VATRate", "SupplierCode", "SupplierContactID", "Notes" };

		public Cost()
		{
			TABLE_NAME = "Costs";
			PRIMARY_KEY = "CostID";
		}

		public DataTable FetchIDs(int ParentID, PARENT_TYPES ParentType)
		{
			SqlCommand oCommand = new SqlCommand("Select * from Costs where Deleted = 0 AND ParentID = @ParentID and ParentType = @ParentType order by DateStamp asc");
			oCommand.Parameters.AddWithValue("@ParentID", ParentID);
			oCommand.Parameters.AddWithValue("@ParentType", (int)ParentType);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// Costs of one parent type whatever their parent, for instance PARENT_TYPE_ROOT for the
		/// costs that belong to nothing.
		/// </summary>
		public DataTable FetchIDs(PARENT_TYPES ParentType)
		{
			SqlCommand oCommand = new SqlCommand("Select * from Costs where Deleted = 0 AND ParentType = @ParentType order by DateStamp asc");
			oCommand.Parameters.AddWithValue("@ParentType", (int)ParentType);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.Cost)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.Cost)_Props));
		}

		private SqlCommand BuildParameters(Props.Cost _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@ParentID", SqlDbType.Int, _Props.ParentID);
			AddParameter(sComm, "@ParentType", SqlDbType.Int, (int)_Props.ParentType);
			AddParameter(sComm, "@DateStamp", SqlDbType.DateTime, _Props.DateStamp);
			AddParameter(sComm, "@Item", SqlDbType.NVarChar, _Props.Item);
			// Amount is stored as given; nothing here derives it from Quantity, UnitCost or
			// VATRate.
			AddParameter(sComm, "@Amount", SqlDbType.Money, _Props.Amount);
			AddParameter(sComm, "@Supplier", SqlDbType.NVarChar, _Props.Supplier);
			AddParameter(sComm, "@Estimate", SqlDbType.Bit, _Props.Estimate);
			AddParameter(sComm, "@CostType", SqlDbType.Int, _Props.CostType);
			AddParameter(sComm, "@Quantity", SqlDbType.Real, _Props.Quantity);
			AddParameter(sComm, "@UnitCost", SqlDbType.Money, _Props.UnitCost);
			AddParameter(sComm, "@VATRate", SqlDbType.Real, _Props.VATRate);
			AddParameter(sComm, "@SupplierCode", SqlDbType.NVarChar, _Props.SupplierCode);
			AddParameter(sComm, "@SupplierContactID", SqlDbType.Int, _Props.SupplierContactID);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			return sComm;
		}
	}
}
