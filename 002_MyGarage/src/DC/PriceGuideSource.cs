/*
 * Maps price guide source records onto the PriceGuideSources table, using the shared data-access
 * base class. FetchIDs lists the keys of records not flagged as deleted. Update and AddNew each
 * build an SQL string, fill its parameters through BuildParameters, and pass it to the shared
 * DBConnection instance. The SQL text and the parameter set must stay in step: the optional
 * picture column appears in both only when the record has a picture.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	internal class PriceGuideSource : dc_Base
	{
		/// <summary>
		/// Every inherited query reads these table and key names, so they must be set before any
		/// fetch or write.
		/// </summary>
		public PriceGuideSource()
		{
			TABLE_NAME = "PriceGuideSources";
			PRIMARY_KEY = "ID";
		}

		public DataTable FetchIDs() 
		{
			string sqlWhere = "where deleted = 0";
			return FetchIDFromSQLWhere(sqlWhere);
		}

		public override int Update(BaseProps _Props)
		{
			// The cast throws if a props object of another type is passed in.
			MyGarage.Props.PriceGuideSource props = (MyGarage.Props.PriceGuideSource) _Props;			
		 	string sSql = "update " + TABLE_NAME;
			sSql += " set ";
			sSql += " Name= @Name,";
			sSql += " ValueCaption1= @ValueCaption1,";
			sSql += " ValueCaption2= @ValueCaption2,";
			sSql += " ValueCaption3= @ValueCaption3,";
			sSql += " ValueDescription1= @ValueDescription1,";
			sSql += " ValueDescription2= @ValueDescription2,";
			sSql += " ValueDescription3= @ValueDescription3,";
			sSql += " ColourCondition1= @ColourCondition1,";
			sSql += " ColourCondition2= @ColourCondition2,";
			sSql += " ColourCondition3= @ColourCondition3,";
			sSql += " Notes= @Notes";
			// With no picture set, the column is left out of the update, so the picture already
			// stored is kept rather than cleared.
			if (props.Picture != null) 
			{
				sSql += " ,Picture = @Picture";
			}
			sSql += " where " + PRIMARY_KEY + "=" + props.ID;
			SqlCommand oComm = new SqlCommand(sSql);
			BuildParameters(oComm, props);

			DBConnection oConn = DBConnection.Instance;
			return oConn.WriteData(oComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			MyGarage.Props.PriceGuideSource props = (MyGarage.Props.PriceGuideSource) _Props;
			string sSql = "INSERT into " + TABLE_NAME + " (Name,ValueCaption1,ValueCaption2,ValueCaption3,ValueDescription1,ValueDescription2,ValueDescription3,Notes,ColourCondition1,ColourCondition2,ColourCondition3";
			if (props.Picture != null) 
			{
				sSql += ",Picture";
			}
			// The placeholders follow the same order as the column list above, so a new column
			// must be added to both.
			sSql += ") values (@Name,@ValueCaption1,@ValueCaption2,@ValueCaption3,@ValueDescription1,@ValueDescription2,@ValueDescription3,@Notes,@ColourCondition1,@ColourCondition2,@ColourCondition3";
			if (props.Picture != null) 
			{
				sSql += ",@Picture";
			}
			sSql += ")";

			SqlCommand oComm = new SqlCommand(sSql);
			BuildParameters(oComm, props);

			DBConnection oConn = DBConnection.Instance;
			return oConn.WriteData(oComm);
		}

		private void BuildParameters(SqlCommand sComm, MyGarage.Props.PriceGuideSource _Props)
		{
			AddParameter(sComm, "@Name", SqlDbType.NVarChar, _Props.Name);
			AddParameter(sComm, "@ValueCaption1", SqlDbType.NVarChar, _Props.ValueCaption1);
			AddParameter(sComm, "@ValueCaption2", SqlDbType.NVarChar, _Props.ValueCaption2);
			AddParameter(sComm, "@ValueCaption3", SqlDbType.NVarChar, _Props.ValueCaption3);
			AddParameter(sComm, "@ValueDescription1", SqlDbType.NVarChar, _Props.ValueDescription1);
			AddParameter(sComm, "@ValueDescription2", SqlDbType.NVarChar, _Props.ValueDescription2);
			AddParameter(sComm, "@ValueDescription3", SqlDbType.NVarChar, _Props.ValueDescription3);
			// Colours are stored as their 32-bit ARGB integer; opaque red, for example, is stored
			// as -65536.
			AddParameter(sComm, "@ColourCondition1", SqlDbType.Int, _Props.ColourCondition1.ToArgb());
			AddParameter(sComm, "@ColourCondition2", SqlDbType.Int, _Props.ColourCondition2.ToArgb());
			AddParameter(sComm, "@ColourCondition3", SqlDbType.Int, _Props.ColourCondition3.ToArgb());
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
			// This matches the Picture checks in Update and AddNew, so the parameter exists
			// exactly when the SQL refers to it.
			if (_Props.Picture != null) 
			{
				System.Byte [] mPhoto = imageToByteArray(_Props.Picture);
				AddParameter(sComm, "@Picture", SqlDbType.Image, mPhoto);
			}
		}
	}
}
