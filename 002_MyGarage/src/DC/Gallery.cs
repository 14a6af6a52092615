/*
 * Reads and writes rows of the Gallery table, keyed by GalleryID, through dc_Base helpers. The
 * FetchIDs overloads build a WHERE string and pass it to FetchIDFromSQLWhere, except the Filter
 * overload, which builds a full SELECT over qry_FilteredGalleries and runs it through
 * FetchDataTable. PictureCount and FetchPreviewImages query the Images rows whose parent is a
 * gallery. Update and AddNew build parameterized statements, share BuildParameters so the
 * parameter names match their placeholders, and write through the DBConnection singleton.
 */
using System;
using MyGarage.BO.Filter;
using MyGarage.Props;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using MyGarage.BO;

namespace MyGarage.DC{
	internal class Gallery : dc_Base {
		public Gallery() {
			// Update's where clause is built from PRIMARY_KEY.
			this.TABLE_NAME = "Gallery";
			this.PRIMARY_KEY = "GalleryID";
		}
		#region Fetch
		
		public DataTable FetchIDs(Int32 ParentID, PARENT_TYPES ParentType) {
			// Leaves out deleted rows by default.
			return FetchIDs(ParentID, ParentType, false);
		}
		
		/// <summary>
		/// With ParentID 5 and deleted rows excluded, the clause reads "Where  deleted = 0 AND
		/// ParentID = 5 and ParentType = " followed by the enum's integer value.
		/// </summary>
		public DataTable FetchIDs(Int32 ParentID, PARENT_TYPES ParentType, Boolean vbln_IncludeDeleted) {
			StringBuilder vsb_FetchStm = new StringBuilder("Where ");
			if (vbln_IncludeDeleted == false) {
				vsb_FetchStm.Append(" deleted = 0 AND ");
			}
			vsb_FetchStm.Append(" ParentID = " + ParentID + " and ParentType = " + (int)ParentType);
			return FetchIDFromSQLWhere(vsb_FetchStm.ToString());
		}
		
		public DataTable FetchIDs(PARENT_TYPES ParentType) {
			// Only non-deleted rows of the given parent type are returned.
			return FetchIDFromSQLWhere("where Deleted = 0 AND ParentType = " + (int)ParentType);
		}
		
		public DataTable FetchIDs() {
			return FetchIDFromSQLWhere("where Deleted = 0 ");
		}

        public DataTable FetchIDs(MyGarage.BO.Filter.Filter _Filter)
        {
            StringBuilder sb = new StringBuilder("Select GalleryID FROM qry_FilteredGalleries ");
            // When the filter isn't valid, no WHERE clause is added and every row of
            // qry_FilteredGalleries is returned.
            if (_Filter.IsValid == true)
            {
                String strFilterCars = _Filter.CarCategoryIDs; 
                // Tracks whether a WHERE has been written yet, so that only the first condition
                // gets WHERE and each later one is joined with AND.
                Boolean Where = false;

                if (_Filter.FilterByVehicle)
                {
                    sb.Append("WHERE CarID = " + _Filter.VehicleID.ToString());
                    Where = true;
                }
                // CarCategoryIDs is placed inside the IN list as it stands; an empty string skips
                // this condition.
                if (strFilterCars.Length > 0)
                {
                    if (Where)
                    {
                        sb.Append(" AND ");
                    }
                    else
                    {
                        sb.Append(" WHERE ");
                    }
                    sb.Append(" CarID IN (" + strFilterCars + ") ");
                    Where = true;
                }
                if (_Filter.ByParentType)
                {
                    if (Where)
                    {
                        sb.Append(" AND ");
                    }
                    else
                    {
                        sb.Append(" WHERE ");
                    }
                    sb.Append("ParentType = " + _Filter.ParentType.ToString());
                    Where = true;
                }
                //category Filter
                if (_Filter.FilterByGalleryCategories)
                {
                    string delimStr = ";";
                    char[] delimiter = delimStr.ToCharArray();
                    // Splits on ';' and skips empty pieces, such as those left by a trailing
                    // separator; with vehicle 7 and "A;B" the query ends "WHERE CarID = 7 AND
                    // (Categories LIKE '%A%'  OR Categories LIKE '%B%' )".
                    string[] strCategories = _Filter.SelectedGalleryCategories.Split(delimiter);
                    Boolean addOr = false;
                    if (Where)
                    {
                        sb.Append(" AND (");
                    }
                    else
                    {
                        sb.Append(" WHERE (");
                    }
                    foreach (string Category in strCategories)
                    {
                        if (Category != "")
                        {
                            if (addOr)
                                sb.Append(" OR ");
                            // Matches the category anywhere in the Categories text, and doubles
                            // single quotes so that they stay inside the SQL literal.
                            sb.Append("Categories LIKE '%" + Category.Replace("'", "''") + "%' ");
                            addOr = true;
                            Where = true;
                        }
                    }
                    sb.Append(")");
                }

            }
            return FetchDataTable(sb.ToString());
        }		
		#endregion
		
		public int PictureCount (int GalleryID)
		{
			DBConnection sConns = DBConnection.Instance;
			// Counts only images not flagged deleted whose parent is this gallery; if no row comes
			// back, the result is 0.
			DataRow oRow = sConns.FetchDataRow("Select Count(ImageID) from Images where deleted != 1 AND ParentID = " + GalleryID.ToString() + " AND ParentType = " + (int) PARENT_TYPES.PARENT_TYPE_GALLERY);
			if (oRow != null) {
				return Convert.ToInt32(oRow[0]);
			}
			else {
				return 0;
			}
		}	

        public DataTable FetchPreviewImages(int GalleryID, int NumToFetch)
        {
            // NumToFetch becomes the TOP count, and only the Thumbnail column is returned; with no
            // ORDER BY, the database decides which rows come back.
            return FetchDataTable("Select top " + NumToFetch.ToString() + " (Thumbnail) from Images where deleted != 1 AND ParentID = " + GalleryID.ToString() + " AND ParentType = " + (int)PARENT_TYPES.PARENT_TYPE_GALLERY);
        }	
		
		#region Update
		public override int Update(MyGarage.Props.BaseProps _Props) {
			// Any props object that isn't a Props.Gallery throws InvalidCastException here.
			MyGarage.Props.Gallery i_Props = (MyGarage.Props.Gallery) _Props;
			String fsSQL = ("update " + TABLE_NAME);
			fsSQL += " set ";
			fsSQL += " ParentID = @ParentID,";
			fsSQL += " ParentType= @ParentType,";
		    fsSQL += " Name= @Name,";
            fsSQL += " Notes= @Notes,";
            fsSQL += " Categories= @Categories";
            // All five columns are overwritten from the props, and only the row whose key equals
            // i_Props.ID is changed.
            fsSQL += " where " + PRIMARY_KEY + "=" + i_Props.ID + "";
			SqlCommand oCommand = new SqlCommand(fsSQL);
			BuildParameters(oCommand, i_Props);
			DBConnection oDB = DBConnection.Instance;
			return oDB.WriteData(oCommand);
		}
		
		public override int AddNew(MyGarage.Props.BaseProps _Props) {
			MyGarage.Props.Gallery i_Props = (MyGarage.Props.Gallery) _Props;
			// The column list and the values list are in different orders, but each placeholder is
			// bound by name in BuildParameters.
			String fsSQL = ("INSERT into " + TABLE_NAME + " (ParentID,ParentType,Notes,Name,Categories)");
			fsSQL += " values (@ParentID,@ParentType,@Notes,@Name,@Categories)";
			SqlCommand oCommand = new SqlCommand(fsSQL);
			BuildParameters(oCommand, i_Props);
			DBConnection oDB = DBConnection.Instance;
			return oDB.WriteData(oCommand);
		}
		
		/// <summary>
		/// Adds all five parameters for both Update and AddNew; each name has to match a
		/// placeholder in those statements.
		/// </summary>
		private void BuildParameters(SqlCommand sComm, MyGarage.Props.Gallery _Props) {
			AddParameter(sComm, "@ParentID", SqlDbType.BigInt, _Props.ParentID);
			AddParameter(sComm, "@ParentType", SqlDbType.Int, _Props.ParentType);
			AddParameter(sComm, "@Notes", SqlDbType.NText, _Props.Notes);
		    AddParameter(sComm, "@Name", SqlDbType.NVarChar, _Props.Name);
            AddParameter(sComm, "@Categories", SqlDbType.NVarChar, _Props.Categories);
		}
		#endregion
	}
}
