/*
 * Reads and writes rows of the PriceGuide table through the shared base data class. FetchIDs
 * builds a where clause that skips deleted rows, can narrow the rows to one source, and orders
 * them by MakeModel before passing the clause to the base fetch. Update and AddNew both cast the
 * props to a PriceGuide, bind the same three named parameters through BuildParameters and send the
 * command to the DBConnection singleton.
 */
using System.Data.SqlClient;
using System.Data;
using MyGarage.Props;
using static MyGCore.Enums;

namespace MyGarage.DC
{
    class PriceGuide : dc_Base
    {
        public PriceGuide()
            : base()
        {
            // Update builds its statement from the TABLE_NAME and PRIMARY_KEY values set here.
            TABLE_NAME = "PriceGuide";
            PRIMARY_KEY = "PriceGuideID";
        }

        public DataTable FetchIDs(int _SourceID)
        {
            string where = "where deleted = 0 ";
            // A source ID of zero or less adds no source filter, so every undeleted row is
            // fetched.
            if (_SourceID > 0)
                where += " AND PriceGuideSource = " + _SourceID.ToString();
            where += "order by MakeModel asc";
            return FetchIDFromSQLWhere(where);
        }
        public override int Update(BaseProps _Props)
        {
            Props.PriceGuide props = (Props.PriceGuide)_Props;

            string sql = "update " + TABLE_NAME;
            sql += " set ";
            sql += " MakeModel = @MakeModel,";
            sql += " PriceGuideSource = @PriceGuideSource,";
            sql += " Notes= @Notes";
            // Only the key is joined into the text; the edited values go in as parameters.
            sql += " where " + PRIMARY_KEY + "=" + props.ID;
            SqlCommand Cmd = new SqlCommand(sql);
            BuildParameters(Cmd, props);
            DBConnection mDBConn = DBConnection.Instance;
            return mDBConn.WriteData(Cmd);
        }
        public override int AddNew(BaseProps _Props)
        {
            Props.PriceGuide props = (Props.PriceGuide)_Props;

            string sql = "INSERT into PriceGuide (PriceGuideSource,MakeModel,Notes)";
            sql += " values (@PriceGuideSource,@MakeModel,@Notes)";
            SqlCommand Cmd = new SqlCommand(sql);
            BuildParameters(Cmd, props);
            DBConnection mDBConn = DBConnection.Instance;
            return mDBConn.WriteData(Cmd);
        }

        /// <summary>
        /// Adds the three parameters that both Update and AddNew name in their SQL.
        /// </summary>
        void BuildParameters(SqlCommand sComm,Props.PriceGuide _Props)
        {
            AddParameter(sComm, "@MakeModel", SqlDbType.NVarChar, _Props.MakeModel);
            AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
            AddParameter(sComm, "@PriceGuideSource", SqlDbType.Int, _Props.PriceGuideSource);
        }
    }
}
