/*
 * Reads and writes rows of the Reminders table for the dc_Base data layer. The constructor sets
 * the table and key names that the base class and Update use. The fetch overloads return
 * DataTables through FetchDataTable, filtered on Deleted, parent, type and Monitoring. Update and
 * AddNew build parameterised statements with the shared BuildParameters and return
 * DBConnection.Instance.WriteData's result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyGarage.Props;

namespace MyGarage.DC
{
	/// <summary>
	/// Summary description for Reminder.
	/// </summary>
	internal class Reminder : dc_Base
	{
		public Reminder()
		{
			// These names feed the base class and the Update statement's table and WHERE clause.
			TABLE_NAME = "Reminders";
			PRIMARY_KEY = "ReminderID";
		}

		public DataTable FetchIDs()
		{
			// Returns every non-deleted reminder, whatever its parent.
			return FetchDataTable("Select * from Reminders where Deleted = 0 ");
		}

		public DataTable FetchIDs( int ParentID , PARENT_TYPES ParentType)
		{
			// Defaults to leaving out deleted rows.
			return FetchIDs( ParentID , ParentType , false );
		}

		public DataTable FetchIDs( int ParentID , PARENT_TYPES ParentType , bool vbln_IncludeDeleted)
		{
			System.Text.StringBuilder sbSQL = new System.Text.StringBuilder("Select * from Reminders where ");

			// Without deleted rows the WHERE gets a Deleted prefix; ParentID 7 with type value 2
			// gives "where Deleted = 0 AND  ParentID = 7 and ParentType = 2".
			if (vbln_IncludeDeleted==false)
			{
				sbSQL.Append("Deleted = 0 AND ");
			}
			
			// ParentType is written as its integer enum value.
			sbSQL.Append(" ParentID = " + ParentID + " and ParentType = " + (int)ParentType);
			return FetchDataTable(sbSQL.ToString());
		}

		public DataTable FetchIDs( PARENT_TYPES ParentType)
		{
			return FetchDataTable("Select * from Reminders where Deleted = 0 AND ParentType = " + (int)ParentType);
		}

		public DataTable FetchActive()
		{
			// Active means not deleted and with the Monitoring flag set.
			return FetchDataTable("Select * from Reminders where Deleted = 0 AND Monitoring = 1");
		}


		public override int Update(MyGarage.Props.BaseProps BaseProps)
		{
			// Any BaseProps that is not a Props.Reminder throws InvalidCastException here.
			MyGarage.Props.Reminder prop = (MyGarage.Props.Reminder)BaseProps;

			string strSQL = "update " + TABLE_NAME ;
			
			strSQL += " set ParentID=@ParentID" ;
			strSQL += ", ParentType = @ParentType" ;
			strSQL += ", TriggerType= @TriggerType" ;
			strSQL += ", TriggerInfo= @TriggerInfo" ;
			strSQL += ", ReminderDate= @ReminderDate" ;
			strSQL += ", ReminderMileage= @ReminderMileage" ;
			strSQL += ", Monitoring=@Monitoring" ;
			strSQL += ", ReminderTypeID=@ReminderTypeID";
			strSQL += ", Subject=@Subject";
			strSQL += ", Notes=@Notes";
			strSQL += ", WarningDays=@WarningDays";
			strSQL += ", WarningMiles=@WarningMiles";
			strSQL += ", WarningUseOwn=@WarningUseOwn";
			
			// The row is chosen by prop.ID, and all thirteen columns are overwritten from the
			// props.
			strSQL += " where " + PRIMARY_KEY + "=" + prop.ID ;
			
			SqlCommand sqlcomm = new SqlCommand(strSQL);

			
			BuildParameters(sqlcomm , prop);

			DBConnection db = DBConnection.Instance;
			return (db.WriteData(sqlcomm));
		}

		public override int AddNew(MyGarage.Props.BaseProps BaseProps)
		{
			MyGarage.Props.Reminder prop = (MyGarage.Props.Reminder)BaseProps;
			
			// The column list matches Update's SET list; ReminderID is not supplied, so the
			// database must assign it.
			string strSQL = "INSERT into " + TABLE_NAME + " (ParentID,ParentType , TriggerType, TriggerInfo, ReminderDate, ReminderMileage, Monitoring, ReminderTypeID,Subject,Notes,WarningDays,WarningMiles,WarningUseOwn)";			
			strSQL += " values (@ParentID,@ParentType , @TriggerType, @TriggerInfo, @ReminderDate, @ReminderMileage, @Monitoring, @ReminderTypeID,@Subject,@Notes,@WarningDays,@WarningMiles,@WarningUseOwn)";
			
			SqlCommand sqlcomm = new SqlCommand(strSQL);
			BuildParameters(sqlcomm , prop);

			DBConnection db = DBConnection.Instance;
			return (db.WriteData(sqlcomm));
		}
		/// <summary>
		/// Supplies the thirteen parameters used by both statements: NVarChar for short text, NText
		/// for Notes, BigInt for mileage, Bit for flags. A new column needs a parameter here and a
		/// placeholder in both Update and AddNew.
		/// </summary>
		private void BuildParameters(SqlCommand sComm , MyGarage.Props.Reminder _Props)
		{
			AddParameter(sComm , "@ParentType" , SqlDbType.Int , _Props.ParentType );
			AddParameter(sComm , "@ParentID" , SqlDbType.Int , _Props.ParentID );
			AddParameter(sComm , "@TriggerType" , SqlDbType.Int , _Props.TriggerType );
			AddParameter(sComm , "@TriggerInfo" , SqlDbType.NVarChar , _Props.TriggerInfo );
			AddParameter(sComm , "@ReminderDate" , SqlDbType.DateTime , _Props.ReminderDate );
			AddParameter(sComm , "@ReminderMileage" , SqlDbType.BigInt , _Props.ReminderMileage );
			AddParameter(sComm , "@Monitoring" , SqlDbType.Bit, _Props.Monitoring );
			AddParameter(sComm , "@ReminderTypeID" , SqlDbType.Int, _Props.ReminderTypeID );
			AddParameter(sComm , "@Subject" , SqlDbType.NVarChar, _Props.Subject );
			AddParameter(sComm , "@Notes" , SqlDbType.NText, _Props.Notes );
			AddParameter(sComm , "@WarningDays" , SqlDbType.Int, _Props.WarningDays );
			AddParameter(sComm , "@WarningMiles" , SqlDbType.Int, _Props.WarningMiles );
			AddParameter(sComm , "@WarningUseOwn" , SqlDbType.Bit, _Props.WarningUseOwn );
		}
	}
}
