namespace MyGarage.DC
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using MyGarage.Props;
	using MyGCore;

	/// <summary>
	/// Provides all interaction between the DB layer and the WE Image collection.
	/// </summary>
	internal class Picture : dc_Base
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public Picture()
		{
			TABLE_NAME = "Images";
			PRIMARY_KEY = "ImageID";
			// The list queries select only these columns and leave out MainImage; the full picture
			// comes only from Fetch_MainImage.
			FETCH_FIELDS = "ImageID,ParentID,ParentType,Caption,Notes,ImageDate,Thumbnail,ExcludeRandom,LinkToFile,Sequence";
		}


		#region Fetch
		/// <summary>
		/// Fetch the main imagine for the specified image
		/// </summary>
		/// <param name="i_ID">ID of the image to fetch</param>
		/// <returns>Main Image</returns>
		public DataRow Fetch_MainImage(int i_ID)
		{
			DBConnection oDB = DBConnection.Instance;
			// Only the MainImage column of the one row matching the ID is read.
			return oDB.FetchDataRowFromTable("MainImage" ,TABLE_NAME, PRIMARY_KEY, i_ID);
		}



		/// <summary>
		/// Fetch all the images for a specific parent
		/// </summary>
		/// <param name="ParentID">ID of the parent</param>
		/// <param name="ParentType">Type of the parent</param>
		/// <returns>DataView of all matching Entries</returns>
		public DataTable FetchIDs(int ParentID, PARENT_TYPES ParentType)
		{
			return FetchIDs(ParentID, ParentType, false);
		}

		/// <summary>
		/// Fetch all the images for a specific parent
		/// </summary>
		/// <param name="ParentID">ID of the parent</param>
		/// <param name="ParentType">Type of the parent</param>
		/// <param name="vbln_IncludeDeleted">True if we are including the Deleted flag (e.g. for archive)</param>
		/// <returns>DataView of all matching Entries</returns>
		public DataTable FetchIDs(int ParentID, PARENT_TYPES ParentType, bool vbln_IncludeDeleted)
		{
			// When deleted rows are included, no DELETED test is added; both queries sort by
			// Sequence and then by ImageID, so images with the same Sequence keep a fixed order.
			if (vbln_IncludeDeleted)
				return FetchDataTable("Select " + FETCH_FIELDS + " from Images where ParentID = "+ParentID+" and ParentType = "+(int)ParentType + " Order by Sequence,ImageID asc");
			else
				return FetchDataTable("Select " + FETCH_FIELDS + " from Images where DELETED = 0 AND ParentID = "+ParentID+" and ParentType = "+(int)ParentType + " Order by Sequence,ImageID asc");
		}

		/// <summary>
		/// Fetch all the ImageIDs of the specified ParentType
		/// </summary>
		/// <returns></returns>
		public DataTable FetchIDs(PARENT_TYPES ParentType)
		{
			return FetchDataTable("Select " + FETCH_FIELDS + " from Images where Deleted = 0 AND ParentType = " + (int)ParentType);
		}

		/// <summary>
		/// Performs a query where the user can specify the where condition.
		/// </summary>
		/// <param name="s_Where">The filter</param>
		/// <returns>The resulting table</returns>
		public DataTable FetchIDs(string s_Where)
		{
			// s_Where is added to the SQL exactly as given, so it has to begin with its own
			// keyword, such as "where" or "order by".
			return FetchDataTable("Select "+FETCH_FIELDS+" from Images " + s_Where);
		}


		/// <summary>
		/// Fetch all the ImageIDs
		/// </summary>
		/// <returns></returns>
		public DataTable FetchIDs()
		{
			return FetchDataTable("Select " + FETCH_FIELDS + " from Images where DELETED = 0");
		}
		#endregion


		#region Update
		/// <summary>
		/// Updating a Image with the passed details
		/// </summary>
		/// <param name="_Props">Image</param>
		/// <returns>ImageID</returns>
		public override int Update(BaseProps _Props)
		{
			MyGarage.Props.Pictures _Prop = (Pictures)_Props;
			string s_SQL = "update " + TABLE_NAME;
			s_SQL += " set ";
			s_SQL += " MainImage = @MainImage,";
			s_SQL += " Thumbnail = @Thumbnail,";
            s_SQL += " ParentID = @ParentID,";
            s_SQL += " ParentType= @ParentType,";
            s_SQL += " Caption= @Caption,";
            s_SQL += " Notes= @Notes,";
            s_SQL += " ExcludeRandom= @ExcludeRandom,";
            s_SQL += " LinkToFile= @LinkToFile,";
			s_SQL += " Sequence= @Sequence,";
			s_SQL += " ImageDate= @ImageDate";
			// Only the row whose key equals _Prop.ID is changed; the ID is placed in the SQL text
			// and every other value goes in as a parameter.
			s_SQL += " where " + PRIMARY_KEY + "=" + _Prop.ID;

			SqlCommand sComm = new SqlCommand(s_SQL);
			BuildParameters(sComm, _Prop);

			DBConnection oDB = DBConnection.Instance;
			return oDB.WriteData(sComm);	
		}
		#endregion


		#region AddNew
		/// <summary>
		/// Add a new Image to the DB from the passed values.
		/// </summary>
		/// <param name="_Props">Image</param>
		/// <returns>Entry ID</returns>
		public override int AddNew(BaseProps _Props)
		{
			MyGarage.Props.Pictures _Prop = (Pictures)_Props;

			string s_SQL = "INSERT into " + TABLE_NAME + " (ParentID,ParentType,Caption,Notes,ImageDate,MainImage,Thumbnail,ExcludeRandom,LinkToFile,Sequence)";
			s_SQL += " values (@ParentID,@ParentType,@Caption,@Notes,@ImageDate,@MainImage,@Thumbnail,@ExcludeRandom,@LinkToFile,@Sequence)";

			SqlCommand sComm = new SqlCommand(s_SQL);
			BuildParameters(sComm, _Prop);

			DBConnection oDB = DBConnection.Instance;
			// Returns whatever WriteData gives back for this insert command.
			return oDB.WriteData(sComm);			
		}
		#endregion

		#region Functions
		#region BuildParameters
		/// <param name="sComm"></param>
		/// <param name="_Prop"></param>
		private void BuildParameters(SqlCommand sComm, MyGarage.Props.Pictures _Prop)
		{
			AddParameter(sComm, "@ParentID", System.Data.SqlDbType.BigInt, _Prop.ParentID);
			AddParameter(sComm, "@ParentType", System.Data.SqlDbType.Int, _Prop.ParentType);
			AddParameter(sComm, "@Caption", System.Data.SqlDbType.NVarChar, _Prop.Caption);
			AddParameter(sComm, "@ImageDate", System.Data.SqlDbType.DateTime, _Prop.ImageDate);
			AddParameter(sComm, "@Notes", System.Data.SqlDbType.NText, _Prop.Notes);
			AddParameter(sComm, "@ExcludeRandom", System.Data.SqlDbType.Bit, _Prop.ExcludeRandom);
			AddParameter(sComm, "@LinkToFile", System.Data.SqlDbType.Bit, _Prop.LinkToFile);
			AddParameter(sComm, "@Sequence", System.Data.SqlDbType.Int, _Prop.Sequence);

			// A picture linked to a file keeps no bytes in the database; an empty array is stored
			// in place of the main image, but the thumbnail is always saved.
			if (!_Prop.LinkToFile) {
				byte[] imageBytes = imageToByteArray(_Prop.MainImage);
				AddParameter(sComm, "@MainImage", System.Data.SqlDbType.Image, imageBytes);
			} else {
				byte[] emptyData = new byte[0];
				AddParameter(sComm, "@MainImage", System.Data.SqlDbType.Image, emptyData);
			}
			byte[] t_imageBytes = imageToByteArray(_Prop.Thumbnail);
			AddParameter(sComm, "@Thumbnail", System.Data.SqlDbType.Image, t_imageBytes);
		}
		#endregion
		#endregion

	}
}
