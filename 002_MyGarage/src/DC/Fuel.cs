using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;
using MyGarage.BO.Filter;
using System.Text;

namespace MyGarage.DC
{
    /// <summary>
    /// Summary description for Fuel.
    /// </summary>
    internal class Fuel : dc_Base
    {
        private const string FIELDS_TO_FETCH = "* from Fuel";

		public Fuel()
		{
			TABLE_NAME = "Fuel";
			PRIMARY_KEY = "FuelID";
		}
		public override System.Data.DataRow Fetch(int i_ID)
		{
			DBConnection dbConn = DBConnection.Instance;
			return dbConn.FetchDataRow("Select * from Fuel where FuelID = " + i_ID.ToString());
		}
        /// <summary>
        /// Fetch the IDs of all fuel records (for potential editing) sorted by lowest date first
        /// </summary>
        public DataTable FetchIDs()
        {
            return base.FetchDataTable("Select * from Fuel Where Fuel.Deleted = 0 order by Datestamp asc");
        }
		/// <summary>
		/// Fetch a list of Octane IDs for a particular vehicle.  Its ordered from the oldest to the newest.
		/// </summary>
		/// <param name="CarID">The vehicle which to fetch the fuel IDs for.</param>
		/// <returns>Data table of Octance purchases for a particular vehicle.</returns>
		public DataTable FetchIDs(int CarID)
		{
            return FetchIDs(CarID, false);
		}
        /// <summary>
        /// Fetch a list of Octane IDs for a particular vehicle.  Ordered by Milage ascending
        /// </summary>
        /// <param name="CarID">The vehicle which to fetch the fuel IDs for.</param>
        /// <param name="vbln_IncludeDeleted">If this value is true, then include soft deleted entries in the results</param>
        /// <returns>Data table of Octance purchases for a particular vehicle.</returns>
        public DataTable FetchIDs(int CarID, bool vbln_IncludeDeleted)
        {
            StringBuilder sb = new StringBuilder("Select * from Fuel Where ");
            if (!vbln_IncludeDeleted)
            {
                sb.Append(" Fuel.deleted=0 AND ");
            }
            sb.Append(" Fuel.CarID=" + CarID.ToString() + " Order by Fuel.Milage asc");            
            return base.FetchDataTable(sb.ToString());
        }
        /// <summary>
        /// Fetch a list of fuel IDs based on the filter passed in to the method
        /// </summary>
        public DataTable FetchIDs(MyGarage.BO.Filter.Filter _Filter)
        {
            // Each clause added below ends in " AND " so that the fixed " Fuel.Deleted = 0" clause
            // appended last always closes the WHERE; an invalid filter still yields a valid query
            // that returns every non-deleted row.
            StringBuilder sb = new StringBuilder(" Where ");
            if (_Filter.IsValid)
            {
                //Filter based on Categories --> which are a list of carIDs
                string vIDList = _Filter.CarCategoryIDs;
                if (vIDList.Length > 0)
                {
                    sb.Append(" Fuel.CarID IN (" + vIDList + ") AND ");
                }
                //Filter by vehicle
                if (_Filter.FilterByVehicle)
                {
                    sb.Append(" Fuel.CarID = " + _Filter.VehicleID.ToString() + " AND ");
                }

                if (_Filter.FilterByFuelType)
                {
                    sb.Append(" FuelTypeID = " + _Filter.FuelType.ToString() + " AND ");
                }
                //Filter by Date, if required
                System.DateTime vLastDateForDateRange = new DateTime();
                // A relative interval takes precedence over an explicit date range; when
                // ByLastInterval is set, FilterByDates is ignored.
                if (_Filter.ByLastInterval)
                {
                    // LastIntervalUnits holds units per year (1, 12, 52), not an enum. Any other
                    // value leaves the cutoff at DateTime's default, so the clause keeps every row
                    // dated after year 1.
                    switch (_Filter.LastIntervalUnits)
                    {
                        case 1: //Years
                            vLastDateForDateRange = DateTime.Now.AddYears(_Filter.LastInterval * -1);
                            break;
                        case 12: //Months
                            vLastDateForDateRange = DateTime.Now.AddMonths(_Filter.LastInterval * -1);
                            break;
                        case 52: //Weeks
                            // Weeks are converted to days, e.g. an interval of 3 gives
                            // AddDays(-21).
                            vLastDateForDateRange = DateTime.Now.AddDays(_Filter.LastInterval * -7);
                            break;
                    }
                    // Only the date part is sent, and the comparison is strict, so fill-ups on the
                    // cutoff day at midnight are excluded; style 102 makes SQL Server read the
                    // yyyy-MM-dd text as a date regardless of server language.
                    sb.Append(" (DateStamp > CONVERT(DATETIME, '" + vLastDateForDateRange.ToString("yyyy-MM-dd") + "', 102)) AND ");
                }
                else if (_Filter.FilterByDates)
                {
                    System.DateTime vStart = _Filter.DateRange_Start;
                    System.DateTime vEnd = _Filter.DateRange_End;

                    // A year of 1900 or earlier, including an unset DateTime (year 1), counts as
                    // "no date supplied".
                    bool blnStartDateSupplied = (vStart.Year > 1900);
                    bool blnEndDateSupplied = (vEnd.Year > 1900);

                    if (blnStartDateSupplied && blnEndDateSupplied)
                    {
                        // The range runs up to the start of the day after the end date, so rows
                        // stamped later on the end day are kept.
                        sb.Append(" (DateStamp >= CONVERT(DATETIME, '" + vStart.ToString("yyyy-MM-dd") + "', 102) AND ");
                        sb.Append("  DateStamp < CONVERT(DATETIME, '" + vEnd.AddDays(1).ToString("yyyy-MM-dd") + "', 102)  ) AND ");
                    }
                    else if (blnStartDateSupplied && (!blnEndDateSupplied))
                    {
                        sb.Append(" (DateStamp >= CONVERT(DATETIME, '" + vStart.ToString("yyyy-MM-dd") + "', 102)) AND ");
                    }
                    else if (!blnStartDateSupplied)
                    {
                        // When neither date is supplied, no date clause is added and the filter
                        // only narrows by vehicle, category or fuel type.
                        if (blnEndDateSupplied)
                        {
                            sb.Append(" (DateStamp < CONVERT(DATETIME, '" + vEnd.AddDays(1).ToString("yyyy-MM-dd") + "', 102)) AND ");
                        }
                    }
                }
            }
            //Add in whether deleted check.
            sb.Append(" Fuel.Deleted = 0 order by Datestamp asc");
            // The clauses built above start with " Where ", so the table name is joined directly
            // without extra text.
            return base.FetchDataTable("Select * from Fuel" + sb.ToString());
        }
		/// <summary>
		/// Based on a vehicle ID, fetch the ID of the fuel which has been entered BEFORE but closest to 
		/// a particular mileage.
		/// If no mileage is supplied, then fetch the most recent
		/// </summary>
		/// <param name="i_CarID">Vehicle ID</param>
		/// <param name="i_Mileage">Mileage</param>
		/// <returns>The ID of the next best fueling</returns>
		public int GetLastPurchaseForCarID(int i_CarID, int i_Mileage)
		{
			DataTable vData;
			// Zero or a negative mileage means "no mileage given", and the highest-mileage
			// non-deleted fill-up is returned instead.
			if (i_Mileage > 0)
			{
				// The strict "<" skips a fill-up recorded at exactly the given mileage, so passing
				// a fill-up's own mileage finds the one before it.
				vData = base.FetchDataTable("Select TOP 1 FuelID from Fuel where deleted=0 AND CarID=" + i_CarID.ToString() +" AND Milage < " + i_Mileage + " Order by Milage desc");
			}
			else
			{
				vData = base.FetchDataTable("Select TOP 1 FuelID from Fuel where deleted=0 AND CarID=" + i_CarID.ToString() +" Order by Milage desc");
			}
			if ((vData != null) && (vData.Rows.Count > 0))
			{
				return Convert.ToInt32(vData.Rows[0].ItemArray[0]);
			}
			// Zero signals that no earlier fill-up exists; callers must not treat it as a valid
			// FuelID.
			return 0;
		}
        /// <summary>
        /// Returns the i_Count non-deleted fill-ups with the highest mileage, newest first. The
        /// count is placed directly into TOP, so it must be a non-negative integer.
        /// </summary>
        public System.Data.DataTable FetchLastXPurchasesForCar(int i_CarID, int i_Count)
        {
            return FetchDataTable("Select TOP " + i_Count.ToString() + " * from Fuel where Fuel.deleted=0 AND Fuel.CarID=" + i_CarID.ToString() + " Order by Fuel.Milage desc");
        }
		public override int Update(BaseProps _Props)
		{
			// The cast throws InvalidCastException if anything other than MyGarage.Props.Fuel is
			// passed in.
			MyGarage.Props.Fuel _FuelProps = (MyGarage.Props.Fuel)_Props;
			string updateString = "update " + TABLE_NAME;
			updateString += " set ";
			updateString += " CarID = @CarID,";
			updateString += " Litres = @Litres ,";
			updateString += " Price = @Price ,";
			updateString += " FillingStation= @FillingStation,";
			updateString += " FuelTypeID= @FuelTypeID,";
			updateString += " Milage = @Milage,";
			updateString += " IsFull= @IsFull,";
			updateString += " Notes= @Notes,";
			updateString += " DateStamp = @DateStamp ";
			// Every column is overwritten from the props, so a partly filled object clears the
			// fields it leaves unset. Deleted is not in the list and keeps its current value.
			updateString += " where " + PRIMARY_KEY + "=" + _FuelProps.ID;
			
			SqlCommand sComm = new SqlCommand(updateString);
			this.BuildParameters(sComm, _FuelProps);
			DBConnection dbConn = DBConnection.Instance;
			return dbConn.WriteData(sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			MyGarage.Props.Fuel _FuelProps = (MyGarage.Props.Fuel)_Props;

			// FuelID is not supplied here and is left to the database to assign.
			string updateString = "INSERT into " + TABLE_NAME + " (CarID,DateStamp,Litres,Price,Milage,FillingStation,FuelTypeID,IsFull,Notes)";
			updateString += " values (@CarID,@DateStamp,@Litres,@Price,@Milage,@FillingStation,@FuelTypeID,@IsFull,@Notes)";
			SqlCommand sComm = new SqlCommand(updateString);
			this.BuildParameters(sComm, _FuelProps);
			DBConnection dbConn = DBConnection.Instance;
			return dbConn.WriteData(sComm);
		}

		/// <summary>
		/// Update and AddNew share these parameter names, so a renamed parameter must match both
		/// SQL strings.
		/// </summary>
		private void BuildParameters(SqlCommand sComm, MyGarage.Props.Fuel _Props)
		{
			this.AddParameter(sComm, "@CarID", System.Data.SqlDbType.BigInt, _Props.CarID);
			this.AddParameter(sComm, "@DateStamp", System.Data.SqlDbType.DateTime, _Props.DateStamp);
			this.AddParameter(sComm, "@Litres", System.Data.SqlDbType.Float, _Props.Litres);
			this.AddParameter(sComm, "@Price", System.Data.SqlDbType.Money, _Props.Price);
			this.AddParameter(sComm, "@FillingStation", System.Data.SqlDbType.NVarChar, _Props.FillingStation);
			this.AddParameter(sComm, "@Milage", System.Data.SqlDbType.BigInt, _Props.Milage);
			this.AddParameter(sComm, "@FuelTypeID", System.Data.SqlDbType.BigInt, _Props.FuelTypeID);
			this.AddParameter(sComm, "@IsFull", System.Data.SqlDbType.Bit, _Props.IsFull);
			this.AddParameter(sComm, "@Notes", System.Data.SqlDbType.NText, _Props.Notes);
		}
    }
}
