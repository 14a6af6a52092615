/*
 * Provides the shared data-access plumbing that table classes inherit after they set TABLE_NAME
 * and PRIMARY_KEY. All reads and writes go through the single DBConnection instance. Deletion is a
 * soft flag: Delete and UnDelete only change a deleted column. Subclasses override AddNew and
 * Update, and can build their SQL with InsertSQL or UpdateSQL, add values with AddParameter, and
 * send the command with Write.
 */
using System.Data;
using System.Data.SqlClient;
using MyGarage;
using MyGarage.Props;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

namespace MyGarage.DC
{
	internal class dc_Base
	{
		public string TABLE_NAME = "";
		public string PRIMARY_KEY = "";
		public string FETCH_FIELDS = "*";

		/// <summary>
		/// An ID of 0 returns null without querying the database.
		/// </summary>
		public virtual System.Data.DataRow Fetch(int i_ID) 
		{
			DBConnection oConn = DBConnection.Instance;
			if (i_ID != 0) 
			{
				return oConn.FetchDataRowFromTable(FETCH_FIELDS, TABLE_NAME,PRIMARY_KEY,i_ID);
			}

			return null;
		}

		protected DataTable FetchIDFromSQLWhere(string s_sqlWhere) 
		{
			string s_SQL = "select " + PRIMARY_KEY + " FROM " + TABLE_NAME + " " + s_sqlWhere;
			return FetchDataTable(s_SQL);
		}

		/// <summary>
		/// Any exception from the fetch is caught and null is returned instead, so callers must
		/// check for null.
		/// </summary>
		protected DataTable FetchDataTable(string s_sql) 
		{
			try 
			{
				DBConnection oConn = DBConnection.Instance;
				return oConn.FetchDataTable(s_sql);
			}
			catch 
			{
				return null;
			}

		}

		protected void AddParameter(SqlCommand sComm, string _name,
			SqlDbType _Type, object _Value)
		{
			SqlParameter parameter = new SqlParameter(_name, _Type);
			parameter.Value = _Value;
			sComm.Parameters.Add(parameter);
		}

		/// <summary>
		/// The image is re-encoded as JPEG whatever its source format; a null image gives null.
		/// </summary>
		public byte[] imageToByteArray(System.Drawing.Image imageIn)
		{
			if (imageIn != null)
			{
				MemoryStream ms = new MemoryStream();
		
				imageIn.Save(ms,System.Drawing.Imaging.ImageFormat.Jpeg);
				return  ms.ToArray();
			}
			else
				return null;
		}

		/// <summary>
		/// IDs of zero or below are ignored; the row stays in the table with deleted set to 1 and
		/// drops out of lists filtered on deleted = 0.
		/// </summary>
		public void Delete(int i_ID) 
		{
			if (i_ID > 0) 
			{
				string Sql = "update " + TABLE_NAME + " set deleted = 1 where " + PRIMARY_KEY + "= " + i_ID.ToString();
				DBConnection oConn = DBConnection.Instance;
				oConn.WriteData(Sql);
			}
		}

		public void UnDelete(int i_ID) 
		{
			if (i_ID > 0) 
			{
				string Sql = "update " + TABLE_NAME + " set deleted = 0 where " + PRIMARY_KEY + "= " + i_ID.ToString();
				DBConnection oConn = DBConnection.Instance;
				oConn.WriteData(Sql);
			}
		}

		/// <summary>
		/// "INSERT into TABLE (a,b) values (@a,@b)" for the columns given; each value goes in as
		/// the parameter of the same name.
		/// </summary>
		protected string InsertSQL(params string[] _Columns)
		{
			return "INSERT into " + TABLE_NAME + " (" + string.Join(",", _Columns) + ") values (@" + string.Join(",@", _Columns) + ")";
		}
		/// <summary>
		/// "update TABLE set a=@a,b=@b where KEY=@KEY" for the columns given; the record's key goes
		/// into the command as @KEY.
		/// </summary>
		protected string UpdateSQL(SqlCommand sComm, int i_ID, params string[] _Columns)
		{
			string[] sets = new string[_Columns.Length];
			for (int i = 0; i < _Columns.Length; i++)
				sets[i] = _Columns[i] + "=@" + _Columns[i];
			// The key parameter is added to the command here, so this same command must be the one
			// passed to Write with the returned text.
			AddParameter(sComm, "@" + PRIMARY_KEY, SqlDbType.Int, i_ID);
			return "update " + TABLE_NAME + " set " + string.Join(",", sets) + " where " + PRIMARY_KEY + "=@" + PRIMARY_KEY;
		}
		protected int Write(string s_SQL, SqlCommand sComm)
		{
			sComm.CommandText = s_SQL;
			return DBConnection.Instance.WriteData(sComm);
		}
		/// <summary>
		/// These base versions write nothing and return 0; table classes override them.
		/// </summary>
		public virtual int AddNew(BaseProps BaseProps)
		{
			return 0;
		}

		public virtual int Update(BaseProps BaseProps)
		{
			return 0;
		}
	}
}
