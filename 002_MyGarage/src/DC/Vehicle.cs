/*
 * Reads and writes rows of the Cars table on top of dc_Base. The read methods build SQL text and
 * pass it to the inherited FetchDataTable. The write methods build parameterized SqlCommand
 * objects and send them through DBConnection.Instance.WriteData. Update and AddNew share
 * BuildParameters, so every @name in their SQL must have a matching AddParameter call there. A new
 * column needs changes in Update, AddNew and BuildParameters together. In the filter query, string
 * values are written straight into the SQL after their single quotes are doubled.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace MyGarage.DC
{
    class Vehicle : dc_Base
    {

 		/// <summary>
 		/// Column list without a leading "Select", so Fetch_Lite adds that keyword itself; the same
 		/// columns are also written out inline in both FetchIDs overloads and
 		/// FetchIDs_WithFuelLinks.
 		/// </summary>
 		private const string FIELDS_TO_FETCH_LITE = "Cars.CarID,Cars.Deleted,Make, InsuranceDue,TaxDue,MOTDue,DateSold,MilageDate,DatePurchased,NumberPlateStyle,Cars.Model,Cars.CurrentMilage, Cars.Registration, Cars.Sold,Cars.SORN,RegistrationDate,DateBuilt,Cars.Categories,ExcludeMonitor,DateScrapped,Cars.Description,Cars.Alias,Cars.DistanceType";

        public Vehicle()
        {
            // The base class and the SQL built below (Fetch_Lite, Update) read these two names, so
            // they must be set before any query runs.
            TABLE_NAME = "Cars";
            PRIMARY_KEY = "CarID";        
        }


        /// <summary>
        /// Lists non-deleted cars, and unsold ones too only when IncludeSold is true. For example,
        /// IncludeSold false gives "... where deleted = 0 AND sold = 0 order by Make, Model desc".
        /// </summary>
        public DataTable FetchIDs(bool IncludeSold)
        {
            StringBuilder sB = new StringBuilder("select Cars.CarID,Cars.Deleted,Make, InsuranceDue,TaxDue,MOTDue,DateSold,MilageDate,DatePurchased,NumberPlateStyle,Cars.Model,Cars.CurrentMilage, Cars.Registration, Cars.Sold,Cars.SORN,RegistrationDate,DateBuilt,Cars.Categories,ExcludeMonitor,DateScrapped,Cars.Description,Cars.Alias,Cars.DistanceType from Cars where deleted = 0");

            if (IncludeSold == false)
            {
                sB.Append(" AND sold = 0 ");
            }

            // Only Model is descending; Make keeps the default ascending order.
            sB.Append(" order by Make, Model desc");

            return FetchDataTable(sB.ToString());

        }

        public DataTable FetchIDs_WithFuelLinks()
        {
            // The fuel.deleted = 0 test in WHERE drops cars that have no fuel row, because their
            // joined columns are null, so only cars with at least one non-deleted fuel row come
            // back. DISTINCT folds one row per fuel entry into one row per car.
            return FetchDataTable("Select distinct Cars.CarID,Cars.Deleted,Make, InsuranceDue,TaxDue,MOTDue,DateSold,MilageDate,DatePurchased,NumberPlateStyle,Cars.Model,Cars.CurrentMilage, Cars.Registration, Cars.Sold,Cars.SORN,RegistrationDate,DateBuilt,Cars.Categories,ExcludeMonitor,DateScrapped,Cars.Description,Cars.Alias,Cars.DistanceType from cars left join fuel on cars.carid =fuel.carid where cars.deleted = 0 and fuel.deleted = 0");
        }


        /// <summary>
        /// Builds the where clause from the filter. If the filter is not valid, no where clause is
        /// added and the query is followed directly by the order by.
        /// </summary>
        public DataTable FetchIDs(BO.Filter.Filter _Filter)
        {
            StringBuilder sB = new StringBuilder();


            // When IsValid is false no WHERE clause is written at all, so deleted, sold and SORN
            // rows are all returned.
            if (_Filter.IsValid)
            {
                sB.Append(" where ");
                if (_Filter.IncludeDeleted == false)
                {
                    sB.Append("deleted = 0 ");
                }
                else
                {
                    // Keeps a leading condition in place so the AND clauses that follow still form
                    // valid SQL, without filtering on deleted.
                    sB.Append("deleted = deleted ");
                }
               
                if (_Filter.BySoldStatus)
                {
                    // SoldStatus 1 selects unsold rows (sold = 0); any other value selects sold
                    // rows.
                    if (_Filter.SoldStatus == 1)
                    {
                        sB.Append("AND sold = 0 ");
                    }
                    else
                    {
                        sB.Append("AND sold = 1 ");
                    }
                }

                if (_Filter.BySORNStatus)
                {
                    if (_Filter.SORNStatus == 1)
                    {
                        // SORNStatus 1 selects SORN = 1; any other value selects SORN = 0.
                        sB.Append("AND SORN = 1 ");
                    }
                    else
                    {
                        sB.Append("AND SORN = 0 ");
                    }
                }

                if (_Filter.ByMake)
                {
                    // The value is embedded as a literal, not passed as a parameter;
                    // EscapeSqlLiteral doubles quotes, so a make of O'Neil becomes 'O''Neil'.
                    sB.Append(" AND Make = '" + EscapeSqlLiteral(_Filter.Make) + "' ");
                }

                if (_Filter.FilterByCarCategories)
                {

                    sB.Append(" AND (");
    
                    string[] cs = {";"};
                    // Splits on the single character ';'. For example, "a;;b" yields "a", "", "b".
                    string[] arrCategories = _Filter.SelectedCarCategories.Split(cs[0].ToCharArray());

                    bool OrSet = false;
                    foreach (string category in arrCategories)
                    {
                        // Empty pieces from doubled or trailing semicolons are skipped. For
                        // example, "a;;b" produces "(Categories LIKE '%a%'  OR Categories LIKE
                        // '%b%' )".
                        if (category != "")
                        {
                            // OrSet stays false until the first non-empty category is written, so
                            // no OR comes before the first LIKE.
                            if (OrSet)
                                sB.Append(" OR ");

                            sB.Append("Categories LIKE '%" + EscapeSqlLiteral(category) + "%' ");
                            OrSet = true;
                        }
                    }

                    sB.Append(")");
                }

            }

            sB.Append(" order by Make, Model desc");

            // The clause in sB starts with " where" or " order by", so it is appended directly
            // after "From Cars ".
            return FetchDataTable("Select Cars.CarID,Cars.Deleted,Make, InsuranceDue,TaxDue,MOTDue,DateSold,MilageDate,DatePurchased,NumberPlateStyle,Cars.Model,Cars.CurrentMilage, Cars.Registration, Cars.Sold,Cars.SORN,RegistrationDate,DateBuilt,Cars.Categories,ExcludeMonitor,DateScrapped,Cars.Description,Cars.Alias,Cars.DistanceType From Cars " + sB.ToString());

        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }


		public DataRow Fetch_Lite( int i_ID )
		{
            DBConnection API = DBConnection.Instance;
			
			StringBuilder sB = new StringBuilder(FIELDS_TO_FETCH_LITE);
			// i_ID is an int, so concatenating it can only put digits and a sign into the SQL.
			sB.Append(@" FROM Cars WHERE "+ PRIMARY_KEY +"="+ i_ID);


            DataTable dT = FetchDataTable("Select "+ sB.ToString());

			DataRow R = null;
			// Returns the first matching row, or null when the query yields no table or no rows.
			if (dT != null)
			{
				if (dT.Rows.Count > 0)
					R = (DataRow)dT.Rows[0];
			}
			
			return R;
		}


		public System.Drawing.Image FetchCarThumbnail( int i_ID )
		{
			// Non-positive ids return null without running any query.
			if (i_ID > 0)
			{
				StringBuilder sB = new StringBuilder();
				sB.Append(@"Select Thumbnail from Images where Images.ParentID = "+ i_ID);
				// Images are shared by several parent kinds, so ParentType limits the match to
				// vehicle images for this id.
				sB.Append(@" AND (Images.ParentType = "+ (int)PARENT_TYPES.PARENT_TYPE_VEHICLE +" )");


                DataTable dT = FetchDataTable(sB.ToString());

				if (dT != null)
				{
					if (dT.Rows.Count > 0)
						return MyGCore.DBFunctions.GetField_Image(((DataRow)dT.Rows[0])["Thumbnail"]);
					else
						return null;
				}
			}
			
			return null;
		}



		public override int Update( Props.BaseProps _Props )
		{
			// The cast throws InvalidCastException if a props object of another kind is passed.
			Props.Vehicle props = (Props.Vehicle)_Props;
			StringBuilder sB = new StringBuilder("update "+ TABLE_NAME);

			sB.Append(" set ");

			sB.Append(" Make = @Make");
			sB.Append(",Model = @Model");
			sB.Append(",Registration = @Registration");
			sB.Append(",RegistrationDate = @RegistrationDate");
			sB.Append(",DatePurchased=@DatePurchased");
			sB.Append(",AmountPaid=@AmountPaid");
			sB.Append(",MOTDue=@MOTDue");
			sB.Append(",PurchasedFrom=@PurchasedFrom");
			sB.Append(",MilageAtPurchase=@MilageAtPurchase");
			sB.Append(",MilageAtSale=@MilageAtSale");
			sB.Append(",Sold=@Sold");
			sB.Append(",SoldTo=@SoldTo");
			sB.Append(",SoldFor=@SoldFor");
			sB.Append(",DateSold=@DateSold");
			sB.Append(",TaxDue=@TaxDue");
			sB.Append(",InsuranceDue=@InsuranceDue");
			sB.Append(",ImageID=@ImageID");
			sB.Append(",Notes=@Notes");
			sB.Append(",DateBuilt=@DateBuilt");
			sB.Append(",VIN=@VIN");
			sB.Append(",EngineNumber=@EngineNumber");
			sB.Append(",Colour=@Colour");
			sB.Append(",Trim=@Trim");
			sB.Append(",Fuel=@Fuel");
			sB.Append(",EngineSize=@EngineSize");
			sB.Append(",BHP=@BHP");
			sB.Append(",CurrentValue=@CurrentValue");
			sB.Append(",ValueDate=@ValueDate");
			sB.Append(",CurrentMilage=@CurrentMilage");
			sB.Append(",TyreSize=@TyreSize");
			sB.Append(",MilageDate=@MilageDate");
			sB.Append(",TyrePressure=@TyrePressure");
			sB.Append(",NumberDoors=@NumberDoors");
			sB.Append(",BodyStyle=@BodyStyle");
			sB.Append(",CurrentMilageComment=@CurrentMilageComment");
			sB.Append(",Location=@Location");
			sB.Append(",PriceGuideID=@PriceGuideID");
			sB.Append(",PriceGuideCondition=@PriceGuideCondition");
			sB.Append(",NumberPlateStyle=@NumberPlateStyle");
			sB.Append(",NumPreviousOwners=@NumPreviousOwners");
			sB.Append(",InsurancePolicyID=@InsurancePolicyID");
			sB.Append(",SORN=@SORN");
			sB.Append(",ExcludeMonitor=@ExcludeMonitor");
			sB.Append(",DateScrapped=@DateScrapped");
			sB.Append(",FuelTankCapacity=@FuelTankCapacity");
			sB.Append(",Description=@Description");
			sB.Append(",Alias=@Alias");
			sB.Append(",OwnerContactID=@OwnerContactID");
			sB.Append(",DistanceType=@DistanceType");
			sB.Append(",KerbWeight=@KerbWeight");
			sB.Append(",GrossWeight=@GrossWeight");
			sB.Append(",Categories=@Categories");
			sB.Append(",BodyNumber=@BodyNumber,Emmissions=@Emmissions,TaxationClass=@TaxationClass,HistoryNotes=@HistoryNotes,PurchaseNotes=@PurchaseNotes,SaleNotes=@SaleNotes,VEDRecordID=@VEDRecordID");

			// The row key comes from props.ID, not from a parameter; all other values are bound by
			// BuildParameters.
			sB.Append(" where "+ PRIMARY_KEY +"="+ props.ID.ToString());

			SqlCommand sComm = new System.Data.SqlClient.SqlCommand(sB.ToString());
			BuildParameters( sComm, props );

            DBConnection API = DBConnection.Instance;
            // Returns WriteData's result for the command unchanged.
            return API.WriteData(sComm);
		}



		public override int AddNew( Props.BaseProps _Props )
		{
			Props.Vehicle props = (Props.Vehicle)_Props;
			// CarID is not in the column list, so its value is not supplied by this insert.
			StringBuilder sB = new StringBuilder("INSERT into Cars (Make,Model,Registration,RegistrationDate,DatePurchased,AmountPaid,MOTDue,PurchasedFrom,MilageAtPurchase");
			sB.Append(",MilageAtSale,Sold,SoldTo,SoldFor,DateSold,TaxDue,InsuranceDue,ImageID");
			sB.Append(",Notes,DateBuilt,VIN,EngineNumber,Colour,Trim,Fuel,EngineSize,BHP,CurrentValue,ValueDate,CurrentMilage,MilageDate,CurrentMilageComment");
			sB.Append(",Location,TyreSize,TyrePressure,NumberDoors,BodyStyle,NumPreviousOwners,PriceGuideID,PriceGuideCondition,NumberPlateStyle,InsurancePolicyID,SORN,Categories,ExcludeMonitor,DateScrapped,FuelTankCapacity,Description,Alias,OwnerContactID");
			sB.Append(",DistanceType,KerbWeight,GrossWeight,BodyNumber,Emmissions,TaxationClass,HistoryNotes,PurchaseNotes,SaleNotes,VEDRecordID)");
			sB.Append(" values (@Make,@Model,@Registration,@RegistrationDate,@DatePurchased,@AmountPaid,@MOTDue,@PurchasedFrom,@MilageAtPurchase");
			sB.Append(",@MilageAtSale,@Sold,@SoldTo,@SoldFor,@DateSold,@TaxDue,@InsuranceDue,@ImageID");
			sB.Append(",@Notes,@DateBuilt,@VIN,@EngineNumber,@Colour,@Trim,@Fuel,@EngineSize,@BHP,@CurrentValue,@ValueDate,@CurrentMilage,@MilageDate,@CurrentMilageComment");
			sB.Append(",@Location,@TyreSize,@TyrePressure,@NumberDoors,@BodyStyle,@NumPreviousOwners,@PriceGuideID,@PriceGuideCondition,@NumberPlateStyle,@InsurancePolicyID,@SORN,@Categories,@ExcludeMonitor,@DateScrapped,@FuelTankCapacity,@Description,@Alias,@OwnerContactID");
			sB.Append(",@DistanceType,@KerbWeight,@GrossWeight,@BodyNumber,@Emmissions,@TaxationClass,@HistoryNotes,@PurchaseNotes,@SaleNotes,@VEDRecordID)");

			SqlCommand sComm = new System.Data.SqlClient.SqlCommand(sB.ToString());
			BuildParameters( sComm, props );

            DBConnection API = DBConnection.Instance;
            // Returns WriteData's result; no new key is read back here.
            return API.WriteData(sComm);
		}


		/// <summary>
		/// Counts every non-deleted car, sold ones included, on each read of the property.
		/// </summary>
		public int CarsInuse
		{
			get 
			{
                DBConnection API = DBConnection.Instance;

				String sSQL = "Select count(CarID) From Cars where deleted = 0 ";

				DataRow dR = API.FetchDataRow(sSQL);

				// The count comes back in the first column of the single row FetchDataRow returns.
				return (int)dR[0];
			}
		}


		private void BuildParameters(SqlCommand sComm, Props.Vehicle _Props)
		{
			// Names must match the @placeholders in both Update and AddNew. Some differ from the
			// property names: @MOTDue, @TaxDue and @InsuranceDue come from the DateExpires of MOT,
			// TAX and Insurance, @Fuel from FuelType, and @ImageID from PictureID.
			AddParameter( sComm, "@Make",		SqlDbType.NVarChar,	_Props.Make );
			AddParameter( sComm, "@Model",		SqlDbType.NVarChar,	_Props.Model );
			AddParameter( sComm, "@Registration", SqlDbType.NVarChar, _Props.Registration);

			AddParameter( sComm, "@RegistrationDate",	SqlDbType.DateTime,(object)_Props.RegistrationDate );
			AddParameter( sComm, "@DatePurchased",	SqlDbType.DateTime,(object)_Props.DatePurchased );

			AddParameter( sComm, "@AmountPaid",		SqlDbType.Money,	_Props.AmountPaid );
			AddParameter( sComm, "@MOTDue",			SqlDbType.DateTime,	_Props.MOT.DateExpires );
			AddParameter( sComm, "@PurchasedFrom",	SqlDbType.NVarChar,	_Props.PurchasedFrom );
			AddParameter( sComm, "@MilageAtPurchase", SqlDbType.BigInt,	_Props.MilageAtPurchase );
			AddParameter( sComm, "@MilageAtSale",	SqlDbType.BigInt,	_Props.MilageAtSale );
			AddParameter( sComm, "@Sold",			SqlDbType.Bit,		_Props.Sold );
			AddParameter( sComm, "@SoldTo",			SqlDbType.NVarChar,	_Props.SoldTo );
			AddParameter( sComm, "@SoldFor",		SqlDbType.Money,	_Props.SoldFor );
			AddParameter( sComm, "@DateSold",		SqlDbType.DateTime,	_Props.DateSold );
			AddParameter( sComm, "@TaxDue",			SqlDbType.DateTime,	_Props.TAX.DateExpires  );
			AddParameter( sComm, "@InsuranceDue",	SqlDbType.DateTime,	_Props.Insurance.DateExpires );
			AddParameter( sComm, "@Notes",			SqlDbType.NText,	_Props.Notes );
			AddParameter( sComm, "@DateBuilt",		SqlDbType.DateTime,	_Props.DateBuilt );
			AddParameter( sComm, "@VIN",			SqlDbType.NVarChar,	_Props.VIN );
			AddParameter( sComm, "@EngineNumber",	SqlDbType.NVarChar,	_Props.EngineNumber );
			AddParameter( sComm, "@Colour",			SqlDbType.NVarChar,	_Props.Colour );
			AddParameter( sComm, "@Trim",			SqlDbType.NVarChar,	_Props.Trim );
			AddParameter( sComm, "@Fuel",			SqlDbType.Int,		_Props.FuelType);
			AddParameter( sComm, "@EngineSize",		SqlDbType.Int,		_Props.EngineSize );
			AddParameter( sComm, "@BHP",			SqlDbType.Float,	_Props.BHP );
			AddParameter( sComm, "@CurrentValue",	SqlDbType.Money,	_Props.CurrentValue );
			AddParameter( sComm, "@ValueDate",		SqlDbType.DateTime,	_Props.ValueDate  );
			AddParameter( sComm, "@CurrentMilage",	SqlDbType.BigInt,	 _Props.CurrentMilage );
			AddParameter( sComm, "@MilageDate",	SqlDbType.DateTime,	_Props.MilageDate  );
			AddParameter( sComm, "@CurrentMilageComment",SqlDbType.NVarChar,	_Props.CurrentMilageComment );
			AddParameter( sComm, "@TyreSize",			SqlDbType.NVarChar,	_Props.TyreSize );
			AddParameter( sComm, "@TyrePressure",		SqlDbType.NVarChar,	_Props.TyrePressure );
			AddParameter( sComm, "@NumberDoors",		SqlDbType.Int,		_Props.NumberDoors );
			AddParameter( sComm, "@BodyStyle",			SqlDbType.NVarChar,	_Props.BodyStyle );
			AddParameter( sComm, "@NumPreviousOwners",	SqlDbType.Int,		_Props.NumPreviousOwners );
			AddParameter( sComm, "@Location",			SqlDbType.NVarChar,	_Props.Location );
			AddParameter( sComm, "@ImageID",			SqlDbType.Int,		_Props.PictureID );
			AddParameter( sComm, "@PriceGuideID",		SqlDbType.Int,		_Props.PriceGuideID );
			AddParameter( sComm, "@PriceGuideCondition",SqlDbType.Int,		_Props.PriceGuideCondition );
			AddParameter( sComm, "@NumberPlateStyle",	SqlDbType.Int,		_Props.NumberPlateStyle );
			AddParameter( sComm, "@InsurancePolicyID",	SqlDbType.Int,		_Props.InsurancePolicyID );
			AddParameter( sComm, "@SORN",				SqlDbType.Bit,		_Props.SORN);
			AddParameter( sComm, "@Categories",			SqlDbType.NVarChar,	_Props.Categories);
			AddParameter( sComm, "@ExcludeMonitor",		SqlDbType.Bit,		_Props.ExcludeMonitor );
			AddParameter( sComm, "@DateScrapped",		SqlDbType.DateTime,	_Props.DateScrapped );
			AddParameter( sComm, "@FuelTankCapacity",	SqlDbType.Real,		_Props.FuelTankCapacity );
			AddParameter( sComm, "@Description",		SqlDbType.NVarChar,	_Props.Description );
			AddParameter( sComm, "@Alias",				SqlDbType.NVarChar,	_Props.Alias );
			AddParameter( sComm, "@OwnerContactID",		SqlDbType.Int,		_Props.OwnerContactID );
			// The enum is cast to int so it is stored as its numeric value.
			AddParameter( sComm, "@DistanceType",		SqlDbType.Int,		(int)_Props.DistanceType );
			AddParameter( sComm, "@KerbWeight",			SqlDbType.Int,		_Props.KerbWeight );
			AddParameter( sComm, "@GrossWeight",		SqlDbType.Int,		_Props.GrossWeight );
			AddParameter( sComm, "@BodyNumber",			SqlDbType.NVarChar,	_Props.BodyNumber );
			AddParameter( sComm, "@Emmissions",			SqlDbType.Int,		_Props.Emmissions );
			AddParameter( sComm, "@TaxationClass",		SqlDbType.Int,		_Props.TaxationClass );
			AddParameter( sComm, "@HistoryNotes",		SqlDbType.NText,	_Props.HistoryNotes );
			AddParameter( sComm, "@PurchaseNotes",		SqlDbType.NText,	_Props.PurchaseNotes );
			AddParameter( sComm, "@SaleNotes",			SqlDbType.NText,	_Props.SaleNotes );
			AddParameter( sComm, "@VEDRecordID",		SqlDbType.Int,		_Props.VEDRecordID );
			
		}
	}
}
