/*
 * Represents a reminder attached to a parent record, stored in a Props.Reminder and loaded through
 * a DC.Reminder data component. Its status is worked out on demand from TriggerType: 1 compares
 * ReminderDate with the current time, 2 compares ReminderMileage with the parent vehicle's current
 * mileage, and 3 checks both. OverDue also writes a description into a private field as a side
 * effect, and OverDueText and ActivityEntrySubject read that field back. StatusText, the colour
 * properties and SortCode combine OverDue and Warning into four states. Warning thresholds come
 * from the record itself or from application-wide options, depending on WarningUseOwn.
 */
using System;
using MyGarage.General;
using System.Windows.Forms;
using MyGCore;
using System.Drawing;

namespace MyGarage.BO
{
    class Reminder : BusinessObject
    {

        #region "Private"
        /// <summary>
        /// Casts the base class's BaseProps to Props.Reminder. Every property below reads and
        /// writes through it, so BaseProps must hold a Props.Reminder, which both constructors
        /// assign before touching any property.
        /// </summary>
        Props.Reminder MyProps
        {
            get { return (Props.Reminder)BaseProps; }
            set { BaseProps = value; }
        }
        /// <summary>
        /// Holds the text from the most recent OverDue evaluation and stays empty until OverDue is
        /// first read.
        /// </summary>
        string mstr_Overduetext = "";
        /// <summary>
        /// Vehicle cached by ROVehicle after its first successful lookup.
        /// </summary>
        RO.Vehicle mo_Car;
        #endregion
        #region "Construction"

        /// <summary>
        /// Assigning the empty Subject runs its setter, so the "Subject must exist" rule is raised
        /// on a new object from the start.
        /// </summary>
        public Reminder()
        {
            objDC = new DC.Reminder();
            MyProps = new Props.Reminder();
            Subject = "";
        }
        /// <summary>
        /// ParentID and ParentType go through their setters, so passing 0 or PARENT_TYPES.NONE
        /// marks the matching rule as broken straight away.
        /// </summary>
        public Reminder(int _PID, PARENT_TYPES _PType)
        {
            objDC = new DC.Reminder();
            MyProps = new Props.Reminder();
            this.ParentID = _PID;
            this.ParentType = _PType;
            Subject = "";

        }
        #endregion
        #region "Properties Set"

        /// <summary>
        /// Unlike most properties, this setter writes the record field directly rather than through
        /// SetValue.
        /// </summary>
        public PARENT_TYPES ParentType
        {
            get { return MyProps.ParentType; }
            set
            {
                MyProps.ParentType = value;
                RuleBroken("Parent Type not specified" , MyProps.ParentType == PARENT_TYPES.NONE);
            }
        }

        public int ParentID
        {
            get { return MyProps.ParentID; }
            set
            {
                MyProps.ParentID = value;
                RuleBroken("Reminder must have a parent", MyProps.ParentID == 0);
            }
        }

        public string Subject
        {
            get { return MyProps.Subject; }
            set
            {
                SetValue(ref MyProps.Subject, value);
                RuleBroken("Subject must exist" , MyProps.Subject == "");
            }
        }

        /// <summary>
        /// Combines Subject, " : " and the text left by the last OverDue evaluation. If OverDue has
        /// not been read yet, the part after the separator is empty.
        /// </summary>
        public String ActivityEntrySubject
        {
            get { return Subject + " : " + mstr_Overduetext; }
        }
        public int TriggerType
        {
            get { return MyProps.TriggerType; }
            set { SetValue(ref MyProps.TriggerType, value); }
        }

        public string TriggerInfo
        {
            get { return MyProps.TriggerInfo; }
            set { SetValue(ref MyProps.TriggerInfo, value); }
        }

        public DateTime ReminderDate
        {
            get { return MyProps.ReminderDate; }
            set { SetValue(ref MyProps.ReminderDate, value); }
        }

        public int ReminderMileage
        {
            get { return MyProps.ReminderMileage; }
            set { SetValue(ref MyProps.ReminderMileage, value); }
        }

        public bool Monitoring
        {
            get { return MyProps.Monitoring; }
            set { SetValue(ref MyProps.Monitoring, value); }
        }

        public int ReminderTypeID
        {
            get { return MyProps.ReminderTypeID; }
            set { SetValue(ref MyProps.ReminderTypeID, value); }
        }

        public string Notes
        {
            get { return MyProps.Notes; }
            set { SetValue(ref MyProps.Notes, value); }
        }

        /// <summary>
        /// The getter returns the record's own value only when WarningUseOwn is true and otherwise
        /// returns the application option. The setter always stores the record's value, so a read
        /// straight after a write can return a different number.
        /// </summary>
        public int WarningDays
        {
            get
            {
                if (WarningUseOwn)
                    return MyProps.WarningDays;
                else
                    return SystemWarningDays;
            }
            set { SetValue(ref MyProps.WarningDays, value); }
        }

        public int WarningMiles
        {
            get
            {
                if (WarningUseOwn)
                    return MyProps.WarningMiles;
                else
                    return SystemWarningMiles;
            }
            set { SetValue(ref MyProps.WarningMiles, value); }
        }

        public bool WarningUseOwn
        {
            get 
            {
                return MyProps.WarningUseOwn;
            }
            set { SetValue(ref MyProps.WarningUseOwn, value); }
        }
        #endregion

        #region "Methods"
        public override string ToString()
        {
            return Subject;
        }

        /// <summary>
        /// Fetches the row for the given index through the data component and hands it to the
        /// DataRow overload.
        /// </summary>
        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }
        
        /// <summary>
        /// DeleteOnSave is set to true before the null check, so a null row leaves that flag set
        /// and changes nothing else. Fields are assigned through their setters, so the parent and
        /// subject rules are checked against the stored values. BeginEdit runs only after every
        /// field is filled.
        /// </summary>
        public void Load(System.Data.DataRow oRow)
        {
            DeleteOnSave = true;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["ReminderID"]);
                ParentID = DBFunctions.GetField_Int32(oRow["ParentID"]);
                ParentType = (PARENT_TYPES)DBFunctions.GetField_Int32(oRow["ParentType"]);
                TriggerType = DBFunctions.GetField_Int32(oRow["TriggerType"]);
                TriggerInfo = DBFunctions.GetField_String(oRow["TriggerInfo"]);
                ReminderDate = DBFunctions.GetField_DateTime(oRow["ReminderDate"]);
                ReminderMileage = DBFunctions.GetField_Int32(oRow["ReminderMileage"]);
                Monitoring = DBFunctions.GetField_Bool(oRow["Monitoring"]);
                ReminderTypeID = DBFunctions.GetField_Int32(oRow["ReminderTypeID"]);
                Subject = DBFunctions.GetField_String(oRow["Subject"]);
                Notes = DBFunctions.GetField_String(oRow["Notes"]);
                WarningMiles = DBFunctions.GetField_Int32(oRow["WarningMiles"]);
                WarningDays = DBFunctions.GetField_Int32(oRow["WarningDays"]);
                WarningUseOwn = DBFunctions.GetField_Bool(oRow["WarningUseOwn"]);
                // For a loaded row, this field is overwritten from the Deleted column.
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);

                BeginEdit();
            }
        }
        /// <summary>
        /// CreateCells builds the cells from the grid's columns. ID (as text) and Subject fill the
        /// first two cells in that order.
        /// </summary>
        public System.Windows.Forms.DataGridViewRow DataGridViewRow(System.Windows.Forms.DataGridView dGrid)
        {
            System.Windows.Forms.DataGridViewRow dGridRow = new System.Windows.Forms.DataGridViewRow();
            dGridRow.CreateCells(dGrid);
            dGridRow.SetValues(new Object[] 
            {
                ID.ToString(),
                Subject
            });
            return dGridRow;
        }

        public Image IconImage
        {
            get 
            {
                if (Monitoring)
                    return Properties.Resources.alarmclock;
                else
                    return Properties.Resources.alarmclock_stop;
            }
        }

        /// <summary>
        /// Type 1 example: a ReminderDate earlier today counts as "Is Due Today" and not overdue,
        /// even after its time has passed, while any earlier day returns true. Type 2 example: at a
        /// current mileage of 10500 with a ReminderMileage of 10000, it returns true with "Was due
        /// 500 ... Ago."; equal mileage is not overdue. Type 3 checks the date first, then the
        /// mileage. Any other TriggerType returns false and leaves the previous text in place.
        /// </summary>
        public bool OverDue
        {
            get
            {
                if (!Monitoring)
                {
                    mstr_Overduetext = "Not monitored";
                    return false;
                }
                TimeInterval ts ;
                switch (TriggerType)
                {
                    case 1:
                        ts = new TimeInterval(ReminderDate, DateTime.Now);
                        if (this.ReminderDate.Date.Ticks == DateTime.Now.Date.Ticks)
                        {
                            mstr_Overduetext = "Is Due Today";
                             return false;
                        }
                        else if (this.ReminderDate.Ticks < DateTime.Now.Ticks)
                        {
                            mstr_Overduetext = "Was Due  " + ts.ToString() + " Ago.";
                            return true;
                        }
                        mstr_Overduetext = "Due in " + ts.ToString();
                        return false;
                    case 2:
                        if (ROVehicle.CurrentMilage > ReminderMileage)
                        {
                            mstr_Overduetext = "Was due " + (ROVehicle.CurrentMilage - ReminderMileage).ToString() + " " + DistanceText + " Ago.";
                            return true;
                        }
                        mstr_Overduetext = "Due in " + (ReminderMileage - ROVehicle.CurrentMilage).ToString() + " " + DistanceText + ".";
                        return false;
                    case 3:
                        ts = new TimeInterval(ReminderDate, DateTime.Now);
                        if (this.ReminderDate.Date.Ticks == DateTime.Now.Date.Ticks)
                        {
                            mstr_Overduetext = "Is Due Today";
                            return false;
                        }
                        else if (this.ReminderDate.Ticks < DateTime.Now.Ticks)
                        {
                            mstr_Overduetext = "Was Due  " + ts.ToString() + " Ago.";
                            return true;
                        }
                        else if (ROVehicle.CurrentMilage > ReminderMileage)
                        {
                            mstr_Overduetext = "Was due " + (ROVehicle.CurrentMilage - ReminderMileage).ToString() + " " + DistanceText + " Ago.";
                            return true;
                        }
                        mstr_Overduetext = "Is due at " +  (ReminderMileage - ROVehicle.CurrentMilage).ToString() + " " + DistanceText + ", or  " + ts.ToString();
                        return false;
                         default:
                        return false;
                }

            }
        }

        /// <summary>
        /// Empty when there is no vehicle parent, so the texts above then end with just a space.
        /// </summary>
        private string DistanceText
        {
            get
            {
                if(this.ROVehicle !=null)
                     return TypeText.DistanceTypeText(ROVehicle.DistanceType);
                return "";
            }
        }
        /// <summary>
        /// Reads OverDue only for its side effect of refreshing mstr_Overduetext; the boolean
        /// result itself is not used.
        /// </summary>
        public string OverDueText
        {
            get 
            {
                bool bOver = OverDue;
                return mstr_Overduetext;
            }
        }

        /// <summary>
        /// Applies only to monitored reminders that are not already overdue, and calling OverDue
        /// here also refreshes the overdue text. Type 1 example: a ReminderDate 10 days ahead with
        /// 14 WarningDays gives a threshold 4 days ago, so the result is true. Type 2 example: a
        /// ReminderMileage of 10000 minus 500 WarningMiles is 9500, which is below a current 9600,
        /// so the result is true. Type 3 checks mileage first, then the date.
        /// </summary>
        public bool Warning
        {
            get
            {
                if (Monitoring == true && OverDue == false) 
                {
                    switch (TriggerType)
                    {
                        case 1:
                            DateTime ldatSoon = this.ReminderDate.AddDays(WarningDays * -1);
                            return (ldatSoon.Ticks < DateTime.Now.Ticks);
                        case 2:
                            if (ReminderMileage - WarningMiles < ROVehicle.CurrentMilage)
                                return true;
                            // A type 2 reminder below the mileage threshold falls through to the
                            // final false.
                            break;
                        case 3:
                            if (ReminderMileage - WarningMiles < ROVehicle.CurrentMilage)
                                return true;
                            DateTime ldatSoon2 = this.ReminderDate.AddDays(WarningDays * -1);
                            return (ldatSoon2.Ticks < DateTime.Now.Ticks);
                    }
                }
                return false;
            }
        }
        

        /// <summary>
        /// Returns a vehicle only when the parent is a vehicle, looked up by ParentID through the
        /// shared cache. A null result is not cached, so the lookup is tried again on the next
        /// read.
        /// </summary>
        public RO.Vehicle ROVehicle
        {
            get
            {
                if (ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
                {
                    if (mo_Car == null)
                        mo_Car = General.CacheData.Instance.get_ROVehicle(ParentID);
                    return mo_Car;
                }
                return null;
                
            }
        }

        /// <summary>
        /// States are checked in priority order: not monitored, then overdue, then warning, then
        /// normal monitoring.
        /// </summary>
        public string StatusText
        {
            get 
            {
                if (!this.Monitoring) return "Not Monitored";

                if (OverDue)
                    return "Overdue";
                else if (Warning)
                    return "Warning";
                else
                    return "Monitoring";
            }
        }

        /// <summary>
        /// Colours follow the same order as StatusText: light grey, red, gold, then light green.
        /// </summary>
        public Color StatusBackColour
        {
            get
            {
                if (!this.Monitoring) return Color.LightGray;
                
                if (OverDue)
                    return Color.Red;
                else if (Warning)
                    return Color.Gold;
                else
                    return Color.LightGreen;
            }
        }

        /// <summary>
        /// White is returned only for overdue reminders; every other state uses black.
        /// </summary>
        public Color StatusForeColour
        {
            get
            {
                if (!this.Monitoring) return Color.Black;

                if (OverDue)
                    return Color.White;
                if (Warning)
                    return Color.Black;
                else
                    return Color.Black;
            }
        }

        /// <summary>
        /// The prefix ranks rows as 0 overdue, 1 warning, 2 monitoring and 3 not monitored.
        /// TriggerType comes next, then date ticks for types 1 and 3 or mileage for type 2. For
        /// example, an overdue mileage reminder at 12000 gives "0_2_12000".
        /// </summary>
        public string SortCode
        {
            get
            {
                string s = "2_";
                if (!Monitoring)
                    s = "3_";
                else if (OverDue)
                    s = "0_";
                else if (Warning)
                    s = "1_";
                // Other trigger types get only the prefix and type, with nothing after the final
                // underscore.
                s = s + TriggerType.ToString() + "_";
                switch (TriggerType)
                {
                    case 1:
                    case 3:
                        s = s + ReminderDate.Ticks.ToString();
                        break;
                    case 2:
                        s = s + ReminderMileage.ToString();
                        break;
                }
                return s;

            }
        }

        /// <summary>
        /// Application-wide default used by WarningMiles when the reminder does not use its own
        /// value.
        /// </summary>
        private int SystemWarningMiles
        {
            get
            {
                return Properties.Options.Default.WarningMiles;
                
            }
        }

        /// <summary>
        /// Application-wide default used by WarningDays when the reminder does not use its own
        /// value.
        /// </summary>
        private int SystemWarningDays
        {
            get
            {
                return Properties.Options.Default.WarningDays;

            }
        }
        #endregion
    }
}
