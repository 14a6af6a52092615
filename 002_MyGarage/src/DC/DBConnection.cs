/*
 * Wraps one SqlConnection behind a single shared instance reached through Instance; the connection
 * is created and opened only when first needed. FetchData serves every read: it attaches the
 * connection and any open transaction and fills a DataSet, and the public fetch methods then take
 * its first table or that table's first row. WriteData attaches the same connection and
 * transaction. BeginTrans, the reads and writes, then CommitTrans or Rollback all share one
 * transaction field, so only one transaction is open at a time. Once Dispose sets the closed flag,
 * the public fetch and write methods return null or 0 without touching the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MyGarage.DC
{
    class DBConnection : IDisposable
    {
        /// <summary>
        /// Kept private so that instances come only through Instance.
        /// </summary>
        private DBConnection()	// private constructor
        {
        }

        /// <summary>
        /// An empty string means not yet read; the getter fills it from application settings on
        /// first use and keeps it afterwards.
        /// </summary>
        private string _ConnectionString = "";

        public string ConnectionString
        {
            get
            {
                if (this._ConnectionString == "")
                {
                    this._ConnectionString = MyGarage.Properties.Settings.Default.CarsConnectionString;
                }
                return this._ConnectionString;
            }
        }

        private static DBConnection mo_Instance;	// singleton instance

        private SqlConnection mo_Connection;
        private string mstr_SQLError = "";
        /// <summary>
        /// Only Dispose sets this and nothing clears it, so the closed state lasts for the life of
        /// the instance.
        /// </summary>
        private bool mb_ConnectionClosed;		// used to indicate to functions that the global connection has been closed.
        /// <summary>
        /// Null means no transaction is open; BeginTrans, CommitTrans, Rollback and InTransaction
        /// all key off this.
        /// </summary>
        private SqlTransaction mo_SQLTransaction;

        #region public methods and properties
        public static DBConnection Instance
        {
            get
            {
                if (mo_Instance == null)
                {
                    mo_Instance = new DBConnection();
                }
                return mo_Instance;
            }
        }

        public string LastSQLError
        {
            get
            {
                return this.mstr_SQLError;
            }
        }
        #endregion

        #region properties
        private SqlConnection MyConnection
        {
            get
            {
                // The connection is created once and reopened whenever it is found Closed, so
                // every caller receives an open connection.
                if (mo_Connection == null)
                {
                    mo_Connection = new SqlConnection(ConnectionString);
                }
                if (mo_Connection.State == System.Data.ConnectionState.Closed)
                {
                    mo_Connection.Open();
                }
                return mo_Connection;
            }
        }
        #endregion

        #region private functions
        /// <summary>
        /// On failure it prints to the console and returns null instead of throwing; it clears
        /// mstr_SQLError but never sets it.
        /// </summary>
        private DataSet FetchData(SqlCommand oCommand)
        {
            this.mstr_SQLError = "";
            oCommand.Connection = MyConnection;
            // Reads join the open transaction as writes do.
            if (InTransaction)
            {
                oCommand.Transaction = mo_SQLTransaction;
            }
            SqlDataAdapter oAdapt = new SqlDataAdapter(oCommand);
            DataSet oDataSet = new DataSet();
            try
            {
                oAdapt.Fill(oDataSet);
                return oDataSet;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("SQL Error:" + e.Message);
                return null;
            }
        }
        #endregion

        #region public function
        ///<summary>
        ///Executes an modify command on the database. An integer value is returned to signify how many records were affected.
        ///</summary>
        public int WriteData(SqlCommand oCommand)
        {
            if (this.mb_ConnectionClosed) return 0;
            try
            {
                oCommand.Connection = MyConnection;
                if (InTransaction)
                {
                    oCommand.Transaction = mo_SQLTransaction;
                }
                int result = oCommand.ExecuteNonQuery();
                // Only text beginning with upper-case "INSERT" takes this branch, and the result
                // is then the new identity rather than the count of affected rows.
                if (oCommand.CommandText.StartsWith("INSERT"))
                {
                    //get the key to pass back.
                    string sELECT = "select @@Identity";
                    // The same command is reused, so the identity query runs on the insert's
                    // connection and transaction. The caller's command keeps this new text.
                    // Example: an insert given identity 42 returns 42, not 1.
                    oCommand.CommandText = sELECT;
                    Object oResult = oCommand.ExecuteScalar();
                    if (oResult != System.DBNull.Value)
                    {
                        return System.Convert.ToInt32(oResult);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return result;
                }
            }
            catch (SqlException sqlError)
            {
                // Errors are shown to the user and swallowed, so 0 here looks the same as a closed
                // connection or no rows affected.
                System.Windows.Forms.MessageBox.Show(sqlError.Message);
            }
            catch (System.Exception baseError)
            {
                System.Windows.Forms.MessageBox.Show(baseError.Message);
            }
            return 0;
        }

        ///<summary>
        ///Overloaded version of above function (WriteData)
        ///</summary>
        public int WriteData(string s_SQL)
        {
            if (this.mb_ConnectionClosed) return 0;
            SqlCommand oCommand = new SqlCommand(s_SQL);
            return WriteData(oCommand);
        }

        ///<summary>
        /// <p>Gets one record from a single table.</p>
        /// <p>Parameters:</p>
        /// <p>s_SQL</p>
        /// <p>Returns DataRow.</p>
        ///</summary>
        public DataRow FetchDataRow(string s_SQL)
        {
            if (this.mb_ConnectionClosed) return null;
            SqlCommand oCommand = new SqlCommand(s_SQL);
            oCommand.CommandType = System.Data.CommandType.Text;
            try
            {
                // If FetchData returned null, reading Tables throws here and the catch stores the
                // message. Null therefore means no row or an error, and LastSQLError tells which.
                DataSet oDataSet = this.FetchData(oCommand);
                DataTable oTable = oDataSet.Tables[0];
                if (oTable.Rows.Count > 0)
                {
                    return oTable.Rows[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                this.mstr_SQLError = e.Message;
                return null;
            }
        }
        ///<summary>
        /// <p>Fetches a single row from a table based on the ID field and value</p>
        /// <p>Parameters:</p>
        /// <p>s_Fields = comma seperated list of fields to return.</p>
        /// <p>s_Table = name of the table.</p>
        /// <p>s_IDField = the name of the ID field.</p>
        /// <p>i_ID = ID field value.</p>
        /// <p>Returns DataRow.</p>
        ///</summary>
        public DataRow FetchDataRowFromTable(string s_Fields, string s_Table, string s_IDField, int i_ID)
        {
            if (this.mb_ConnectionClosed) return null;
            // Builds the text directly, e.g. ("Name", "Cars", "ID", 7) gives "select Name from
            // Cars where ID = 7".
            return FetchDataRow("select " + s_Fields + " from " + s_Table + " where " + s_IDField + " = " + i_ID.ToString());
        }

        ///<summary>
        /// <p>Fetches a database table.</p>
        /// <p>Parameters:</p>
        /// <p>s_SQL</p>
        /// <p>Returns DataTable</p>
        ///</summary>
        public DataTable FetchDataTable(string s_SQL)
        {
            if (this.mb_ConnectionClosed) return null;
            SqlCommand oCommand = new SqlCommand(s_SQL);
            oCommand.CommandType = System.Data.CommandType.Text;
            DataSet oDataSet = FetchData(oCommand);
            DataTable oTable;
            try
            {
                // A null DataSet from FetchData throws here, and the catch prints it and returns
                // null.
                oTable = oDataSet.Tables[0];
            }
            catch (SqlException sqlerr)
            {
                System.Console.Write(sqlerr.ToString());
                oTable = null;
            }
            catch (Exception err)
            {
                System.Console.Write(err.ToString());
                oTable = null;
            }
            return oTable;
        }

        ///<summary>
        /// The first table a command with its values as parameters returns, or null on an error.
        ///</summary>
        public DataTable FetchDataTable(SqlCommand oCommand)
        {
            if (this.mb_ConnectionClosed) return null;
            DataSet oDataSet = FetchData(oCommand);
            // Checking for null first avoids the throw that the string overload relies on
            // catching.
            return oDataSet == null ? null : oDataSet.Tables[0];
        }

        ///<summary>
        ///<p>Fill the auto complete data from the specified field.</p>
        ///<p>Parameters:</p>
        ///<p>s_SQL - SQL Select statement. Specify Where 1 = 0 to return nothing.</p>
        /// <p>Returns AutoCompleteStringCollection</p>
        ///</summary>
        public AutoCompleteStringCollection AutoCompleteData(string s_SQL)
        {
            if (this.mb_ConnectionClosed) return null;
            AutoCompleteStringCollection oResult = new AutoCompleteStringCollection();
            SqlCommand oCommand = new SqlCommand(s_SQL);
            oCommand.CommandType = System.Data.CommandType.Text;
            DataSet oData = FetchData(oCommand);
            // Only each row's first column is added, as text; other columns are ignored.
            for (int i = 0; i < oData.Tables[0].Rows.Count; i++)
            {
                oResult.Add(oData.Tables[0].Rows[i].ItemArray[0].ToString());
            }
            return oResult;
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // The flag is set first so that every later public call short-circuits before reaching
            // the connection.
            this.mb_ConnectionClosed = true;
            this.MyConnection.Close();
            this.MyConnection.Dispose();
        }
        #endregion

        #region transaction functions
        public void BeginTrans()
        {
            // Calling this while a transaction is open does nothing, so nested calls share the
            // outer transaction.
            if (mo_SQLTransaction == null)
            {
                mo_SQLTransaction = MyConnection.BeginTransaction();
            }
        }

        public void CommitTrans()
        {
            if (mo_SQLTransaction != null)
            {
                // Commit, dispose and clear the field so InTransaction turns false and the next
                // BeginTrans starts afresh. With no open transaction, this method and Rollback do
                // nothing.
                mo_SQLTransaction.Commit();
                mo_SQLTransaction.Dispose();
                mo_SQLTransaction = null;
            }
        }

        public void Rollback()
        {
            if (mo_SQLTransaction != null)
            {
                mo_SQLTransaction.Rollback();
                mo_SQLTransaction.Dispose();
                mo_SQLTransaction = null;
            }
        }


        public bool InTransaction
        {
            get
            {
                return (mo_SQLTransaction != null);
            }
        }

        #endregion
    }
}
