/*
 * Reads and writes rows of the Tasks table. One FetchIDs overload lists a vehicle's top-level
 * tasks or a task's steps in sequence order; the other turns a saved filter into a WHERE clause,
 * adding a condition and its parameters only for each part the filter switches on, with
 * LastIntervalStart working out where a "last N" period begins. Writes build one typed parameter
 * per column in COLUMNS.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Provides all interaction between the DB layer and the Tasks table. A task hangs off a vehicle,
	/// or is a step of another task; CarID is the vehicle in both cases.
	/// </summary>
	internal class Task : dc_Base
	{
		private static readonly string[] COLUMNS = { "ParentID", "ParentType", "CarID", "DateStamp", "Category", "Subject", "Details", "Milage", "Status", "Sequence", "ActionByContactID", "ActionBy", "DateCompleted", "NotesDone", "Priority", "DueBy", "StartMileage", "Summary", "SummaryNotes", "Duration" };

		public Task()
		{
			TABLE_NAME = "Tasks";
			PRIMARY_KEY = "TaskID";
		}

		public DataTable FetchIDs(int ParentID, PARENT_TYPES ParentType, bool vbln_IncludeDeleted)
		{
			StringBuilder sb = new StringBuilder("Select * from Tasks where ");
			if (!vbln_IncludeDeleted)
				sb.Append("Deleted = 0 AND ");
			// For a vehicle, rows match on CarID with the vehicle parent type written into the
			// text, which leaves out steps even though their CarID is the vehicle too; @ParentType
			// is still added below but only the other branch uses it.
			if (ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
				// A vehicle's own tasks, not the steps of its tasks.
				sb.Append("CarID = @ParentID AND ParentType = " + (int)PARENT_TYPES.PARENT_TYPE_VEHICLE);
			else
				sb.Append("ParentID = @ParentID AND ParentType = @ParentType");
			// TaskID breaks ties when sequence and date are equal, so the order is the same on
			// every read.
			sb.Append(" order by Sequence, DateStamp, TaskID");
			SqlCommand oCommand = new SqlCommand(sb.ToString());
			oCommand.Parameters.AddWithValue("@ParentID", ParentID);
			oCommand.Parameters.AddWithValue("@ParentType", (int)ParentType);
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// The tasks a saved filter lets through.
		/// </summary>
		public DataTable FetchIDs(MyGarage.BO.Filter.Filter _Filter)
		{
			StringBuilder sb = new StringBuilder("Select * from Tasks where 1 = 1");
			SqlCommand oCommand = new SqlCommand();
			oCommand.Parameters.AddWithValue("@CarID", _Filter.VehicleID);
			oCommand.Parameters.AddWithValue("@Summary", _Filter.TaskSummary_In);
			oCommand.Parameters.AddWithValue("@ActionByID", _Filter.ActionByID);
			if (!_Filter.IncludeDeleted)
				sb.Append(" AND Deleted = 0");
			if (_Filter.FilterByVehicle && _Filter.VehicleID > 0)
				sb.Append(" AND CarID = @CarID");
			if (_Filter.TaskLevel == 1)
				sb.Append(" AND ParentType <> " + (int)PARENT_TYPES.PARENT_TYPE_TASK);
			if (_Filter.ByTaskSummary)
				sb.Append(" AND Summary = @Summary");
			if (_Filter.FilterByStatus)
			{
				// The list starts with -1 so each ticked status can be added with a leading comma;
				// with none ticked, only status -1 matches.
				sb.Append(" AND Status IN (-1");
				if (_Filter.StatusNotDone) sb.Append("," + (int)TASK_STATUS.NOT_DONE);
				if (_Filter.StatusInProgress) sb.Append("," + (int)TASK_STATUS.INPROGRESS);
				if (_Filter.StatusComplete) sb.Append("," + (int)TASK_STATUS.COMPLETE);
				sb.Append(")");
			}
			if (_Filter.ByActionBy)
				sb.Append(" AND ActionByContactID = @ActionByID");
			if (_Filter.FilterByTaskCategories)
			{
				StringBuilder sbCats = new StringBuilder();
				foreach (string s_Cat in _Filter.SelectedTaskCategories.Split(';'))
				{
					if (s_Cat.Trim() == "") continue;
					sbCats.Append(sbCats.Length == 0 ? "" : " OR ");
					// Naming each parameter after the current count keeps names unique: with
					// @CarID, @Summary and @ActionByID already added, "Oil;Brakes;" becomes
					// Category LIKE '%' + @Category3 + '%' OR Category LIKE '%' + @Category4 +
					// '%'. Blank entries are skipped, and if none remain no category condition is
					// added.
					string s_Name = "@Category" + oCommand.Parameters.Count;
					sbCats.Append("Category LIKE '%' + " + s_Name + " + '%'");
					oCommand.Parameters.AddWithValue(s_Name, s_Cat.Trim());
				}
				if (sbCats.Length > 0)
					sb.Append(" AND (" + sbCats + ")");
			}
			if (_Filter.FilterByDates)
			{
				// A last-interval filter is open-ended and strictly after its start; with neither
				// option set, no date condition is added.
				if (_Filter.ByLastInterval)
					sb.Append(" AND DateStamp > @From");
				else if (_Filter.FilterByDateRange)
					sb.Append(" AND DateStamp >= @From AND DateStamp < @To");
				oCommand.Parameters.AddWithValue("@From", (_Filter.ByLastInterval ? LastIntervalStart(_Filter) : _Filter.DateRange_Start).Date);
				// @To is the day after the end date at midnight, so the range takes in all of the
				// end day: 1 to 31 March gives DateStamp >= 1 March and < 1 April.
				oCommand.Parameters.AddWithValue("@To", _Filter.DateRange_End.Date.AddDays(1));
			}
			sb.Append(" order by DateStamp desc, TaskID desc");
			oCommand.CommandText = sb.ToString();
			return DBConnection.Instance.FetchDataTable(oCommand);
		}

		/// <summary>
		/// The start of the last N weeks, months or years (LastIntervalUnits 52, 12 or 1).
		/// </summary>
		private static DateTime LastIntervalStart(MyGarage.BO.Filter.Filter _Filter)
		{
			// The units value picks the period: LastInterval 3 with units 52 goes back 21 days
			// from now, and with units 12 back three months.
			switch (_Filter.LastIntervalUnits)
			{
				case 1: return DateTime.Now.AddYears(-_Filter.LastInterval);
				case 12: return DateTime.Now.AddMonths(-_Filter.LastInterval);
				case 52: return DateTime.Now.AddDays(-7 * _Filter.LastInterval);
			}
			// Any other units value gives 1 January 1900, so the filter reaches back to that date.
			return new DateTime(1900, 1, 1);
		}

		public override int Update(BaseProps _Props)
		{
			SqlCommand sComm = BuildParameters((Props.Task)_Props);
			return Write(UpdateSQL(sComm, _Props.ID, COLUMNS), sComm);
		}

		public override int AddNew(BaseProps _Props)
		{
			return Write(InsertSQL(COLUMNS), BuildParameters((Props.Task)_Props));
		}

		private SqlCommand BuildParameters(Props.Task _Props)
		{
			SqlCommand sComm = new SqlCommand();
			AddParameter(sComm, "@ParentID", SqlDbType.Int, _Props.ParentID);
			AddParameter(sComm, "@ParentType", SqlDbType.Int, (int)_Props.ParentType);
			AddParameter(sComm, "@CarID", SqlDbType.Int, _Props.VehicleID);
			AddParameter(sComm, "@DateStamp", SqlDbType.DateTime, _Props.DateStamp);
			AddParameter(sComm, "@Category", SqlDbType.NVarChar, _Props.Category);
			AddParameter(sComm, "@Subject", SqlDbType.NVarChar, _Props.Subject);
			AddParameter(sComm, "@Details", SqlDbType.NText, _Props.Details);
			AddParameter(sComm, "@Milage", SqlDbType.Int, _Props.Milage);
			AddParameter(sComm, "@Status", SqlDbType.Int, (int)_Props.Status);
			AddParameter(sComm, "@Sequence", SqlDbType.Int, _Props.Sequence);
			AddParameter(sComm, "@ActionByContactID", SqlDbType.Int, _Props.ActionByContactID);
			AddParameter(sComm, "@ActionBy", SqlDbType.NVarChar, _Props.ActionBy);
			AddParameter(sComm, "@DateCompleted", SqlDbType.DateTime, _Props.DateCompleted);
			AddParameter(sComm, "@NotesDone", SqlDbType.NText, _Props.NotesDone);
			AddParameter(sComm, "@Priority", SqlDbType.Int, (int)_Props.Priority);
			AddParameter(sComm, "@DueBy", SqlDbType.DateTime, _Props.DueBy);
			AddParameter(sComm, "@StartMileage", SqlDbType.Int, _Props.StartMileage);
			// Summary is stored as a bit, matching the Summary = @Summary test in the filter
			// query.
			AddParameter(sComm, "@Summary", SqlDbType.Bit, _Props.Summary);
			AddParameter(sComm, "@SummaryNotes", SqlDbType.NText, _Props.SummaryNotes);
			AddParameter(sComm, "@Duration", SqlDbType.Int, _Props.Duration);
			return sComm;
		}
	}
}
