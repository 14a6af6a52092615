using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the XMLStore table: one XML document kept
	/// for a parent (for instance the activity list settings).
	/// </summary>
	internal class XMLStore : dc_Base
	{
		public XMLStore()
		{
			TABLE_NAME = "XMLStore";
			PRIMARY_KEY = "ID";
		}

		/// <summary>
		/// The store of this parent, or null when it has none yet.
		/// </summary>
		public DataRow Fetch(PARENT_TYPES _ParentType, int i_ParentID)
		{
			SqlCommand oCommand = new SqlCommand("Select * from XMLStore where ParentType = @ParentType AND ParentID = @ParentID");
			oCommand.Parameters.AddWithValue("@ParentType", (int)_ParentType);
			oCommand.Parameters.AddWithValue("@ParentID", i_ParentID);
			DataTable oTable = DBConnection.Instance.FetchDataTable(oCommand);
			return oTable == null || oTable.Rows.Count == 0 ? null : oTable.Rows[0];
		}

		/// <summary>
		/// Returns the new store's ID.
		/// </summary>
		public int AddNew(int i_ID, PARENT_TYPES _ParentType, int i_ParentID, XmlDocument _Doc)
		{
			return Write(InsertSQL("ParentType", "ParentID", "XMLData"), BuildParameters(_ParentType, i_ParentID, _Doc));
		}

		/// <summary>
		/// Returns the store's ID.
		/// </summary>
		public int Update(int i_ID, PARENT_TYPES _ParentType, int i_ParentID, XmlDocument _Doc)
		{
			SqlCommand sComm = BuildParameters(_ParentType, i_ParentID, _Doc);
			Write(UpdateSQL(sComm, i_ID, "ParentType", "ParentID", "XMLData"), sComm);
			return i_ID;
		}

		private SqlCommand BuildParameters(PARENT_TYPES _ParentType, int i_ParentID, XmlDocument _Doc)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@ParentType", SqlDbType.Int, (int)_ParentType);
			AddParameter(sComm, "@ParentID", SqlDbType.Int, i_ParentID);
			AddParameter(sComm, "@XMLData", SqlDbType.NText, _Doc.OuterXml);
			return sComm;
		}
	}
}
