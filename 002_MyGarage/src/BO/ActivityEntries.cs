/*
 * Builds the activity list in one pass. Load clears it, fixes a date window from the configuration
 * and adds a Today line. It then gathers lines from each cached vehicle, from active reminders and
 * from insurance policies, and finally sorts them newest first. Every line goes through one of two
 * adders: Add keeps only dates after 1900 inside the window and then hands on to AddAlways, which
 * drops kinds the configuration hides. Load must set the window and configuration before either
 * adder runs, since both read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.General;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// The activity list: what happened lately and what is coming up for the current vehicles
    /// (fuel, tasks, due dates, anniversaries, reminders, sales, policies, tax), newest first.
    /// </summary>
    internal class ActivityEntries : List<ActivityEntry>
    {
        private ActivityConfig mobj_Config;
        /// <summary>
        /// Inclusive lower bound of the window, at midnight; earlier dates are dropped by Add.
        /// </summary>
        private DateTime mdt_From;
        /// <summary>
        /// Exclusive upper bound, at midnight one day past the last day shown.
        /// </summary>
        private DateTime mdt_To;

        public void Load(ActivityConfig _Config)
        {
            Clear();
            mobj_Config = _Config;
            mdt_From = DateTime.Now.Date.AddDays(-_Config.DaysBack);
            // The extra day makes the last day inclusive. Counting today as day 0 with DaysAhead
            // 60, mdt_To is midnight at the start of day 61, so a time during day 60 still passes
            // Add's less-than test.
            mdt_To = DateTime.Now.Date.AddDays(_Config.DaysAhead + 1);

            // Goes through Add like the other lines, so the configuration can hide it too.
            Add(ACTIVITY_TYPES.ACTIVITY_TODAY, DateTime.Now.Date, PARENT_TYPES.NONE, 0, 0, "Today");

            foreach (RO.Vehicle o_Car in CacheData.Instance.ROAllVehicles)
            {
                // A deleted vehicle adds nothing, and a sold one adds only its sale line, with
                // none of its due dates or history.
                if (o_Car.IsDeleted) continue;
                if (o_Car.Sold)
                {
                    Add(ACTIVITY_TYPES.ACTIVITY_CAR_SOLD, o_Car.DateSold, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, "Vehicle Sold");
                    continue;
                }
                LoadVehicle(o_Car);
            }
            LoadReminders();
            LoadPolicies();

            // Comparing B to A sorts descending, so the latest DateStamp comes first and reminders
            // dated year 2200 sit at the top. List.Sort is not stable, so lines with equal dates
            // have no set order.
            Sort((_A, _B) => _B.DateStamp.CompareTo(_A.DateStamp));
        }

        private void LoadVehicle(RO.Vehicle o_Car)
        {
            // Due dates are skipped for vehicles excluded from monitoring, and each one is added
            // only when its item is required. Anniversaries, fuel, tasks and tax records are still
            // listed.
            if (!o_Car.ExcludeMonitor)
            {
                if (o_Car.MOT.Required) Add(ACTIVITY_TYPES.ACTIVITY_MOT, o_Car.MOTDue, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, o_Car.MOT.Description + " due");
                if (o_Car.TAX.Required) Add(ACTIVITY_TYPES.ACTIVITY_TAX, o_Car.TaxDue, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, o_Car.TAX.Description + " due");
                if (o_Car.Insurance.Required) Add(ACTIVITY_TYPES.ACTIVITY_INSURANCE, o_Car.InsuranceDue, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, o_Car.Insurance.Description + " due");
            }
            // A year of 1900 or earlier marks an unset date, so no anniversary is built from it.
            if (o_Car.RegistrationDate.Year > 1900)
                Add(ACTIVITY_TYPES.ACTIVITY_ANNIV_REG, new AnniversaryItem(o_Car.RegistrationDate).NextDate, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, "Registration anniversary");
            if (o_Car.DatePurchased.Year > 1900)
                Add(ACTIVITY_TYPES.ACTIVITY_ANNIV_PURCHASE, new AnniversaryItem(o_Car.DatePurchased).NextDate, PARENT_TYPES.PARENT_TYPE_VEHICLE, o_Car.ID, o_Car.ID, "Purchase anniversary");

            // Each vehicle's fuel records are loaded separately and then filtered by Add's window.
            Fuels o_Fuels = new Fuels();
            o_Fuels.Load(o_Car.ID);
            foreach (Fuel o_Fuel in o_Fuels)
                Add(ACTIVITY_TYPES.ACTIVITY_FUEL, o_Fuel.DateStamp, PARENT_TYPES.PARENT_TYPE_FUEL, o_Fuel.ID, o_Car.ID, o_Fuel.ToString());

            Tasks o_Tasks = new Tasks();
            o_Tasks.Load(o_Car.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            foreach (Task o_Task in o_Tasks)
            {
                // Tasks with any other status add nothing, as the switch has no default.
                switch (o_Task.Status)
                {
                    case TASK_STATUS.COMPLETE:
                        Add(ACTIVITY_TYPES.ACTIVITY_TASK_COMPLETE, o_Task.DateCompleted, PARENT_TYPES.PARENT_TYPE_TASK, o_Task.ID, o_Car.ID, o_Task.Subject);
                        break;
                    case TASK_STATUS.INPROGRESS:
                        // Open tasks are listed whatever their date, dated by their start.
                        AddAlways(ACTIVITY_TYPES.ACTIVITY_TASK_INPROGRESS, o_Task.DateStamp, PARENT_TYPES.PARENT_TYPE_TASK, o_Task.ID, o_Car.ID, o_Task.Subject);
                        break;
                    case TASK_STATUS.NOT_DONE:
                        AddAlways(ACTIVITY_TYPES.ACTIVITY_TASK_TODO, o_Task.DateStamp, PARENT_TYPES.PARENT_TYPE_TASK, o_Task.ID, o_Car.ID, o_Task.Subject);
                        break;
                }
            }

            VEDRecords o_Records = new VEDRecords();
            o_Records.Load(o_Car.ID);
            foreach (VEDRecord o_Record in o_Records)
                Add(ACTIVITY_TYPES.ACTIVITY_VED_PURCHASE, o_Record.DatePurchased, PARENT_TYPES.PARENT_TYPE_VED, o_Record.ID, o_Car.ID, o_Record.TypeText + " purchase");
        }

        /// <summary>
        /// Reminders that are monitored and overdue or near, whatever their date.
        /// </summary>
        private void LoadReminders()
        {
            // A null table means there are no reminders to add.
            DataTable oTable = new DC.Reminder().FetchActive();
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Reminder o_Reminder = new Reminder();
                o_Reminder.Load(oRow);
                // Only reminders attached to a vehicle carry its ID. Others get 0 and so skip the
                // sold test.
                int i_CarID = o_Reminder.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE ? o_Reminder.ParentID : 0;
                if (i_CarID > 0 && CacheData.Instance.get_ROVehicle(i_CarID).Sold) continue;
                // Reminders of trigger type 2 are dated year 2200, the no-date marker of
                // ActivityEntry, which also puts them first in the sort.
                DateTime dt_Date = o_Reminder.TriggerType == 2 ? new DateTime(2200, 1, 1) : o_Reminder.ReminderDate;
                // Overdue takes precedence over warning, and a reminder that is neither is left
                // out. Both kinds bypass the date window through AddAlways.
                if (o_Reminder.OverDue)
                    AddAlways(ACTIVITY_TYPES.ACTIVITY_REMINDER, dt_Date, o_Reminder.ParentType, o_Reminder.ID, i_CarID, o_Reminder.ActivityEntrySubject);
                else if (o_Reminder.Warning)
                    AddAlways(ACTIVITY_TYPES.ACTIVITY_REMINDER_WARNING, dt_Date, o_Reminder.ParentType, o_Reminder.ID, i_CarID, o_Reminder.ActivityEntrySubject);
            }
        }

        /// <summary>
        /// Policies about to expire or expired lately, and vehicles near or past their policy's
        /// mileage.
        /// </summary>
        private void LoadPolicies()
        {
            InsurancePolicies o_Policies = new InsurancePolicies();
            o_Policies.Load(0, 0);
            int i_WarnDays = Properties.Options.Default.WarningDays;
            foreach (InsurancePolicy o_Policy in o_Policies)
            {
                // An expired policy shows only while its expiry date is in the window. Any other
                // policy is warned about once it expires within WarningDays, with no lower limit
                // on the date.
                if (o_Policy.Status == Enums.INSURANCE_STATUS.EXPIRED)
                    Add(ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_EXPIRED, o_Policy.Expires, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, o_Policy.ID, 0, "Policy expired: " + o_Policy.ToString());
                else if (o_Policy.Expires.Date <= DateTime.Now.Date.AddDays(i_WarnDays))
                    AddAlways(ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_WARN, o_Policy.Expires, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, o_Policy.ID, 0, "Policy expires: " + o_Policy.ToString());
                // Only on-risk policies have their mileage checked, including one that was just
                // warned about.
                if (o_Policy.Status != Enums.INSURANCE_STATUS.ONRISK) continue;
                foreach (VehiclePolicy o_Car in o_Policy.CarPolicies)
                {
                    RO.Vehicle o_Vehicle = CacheData.Instance.get_ROVehicle(o_Car.CarID);
                    // Cars with no positive policy mileage, and sold or deleted cars, are skipped.
                    if (o_Car.Mileage <= 0 || o_Vehicle.Sold || o_Vehicle.IsDeleted) continue;
                    // Below zero the limit has been passed. From 0 up to WarningMiles minus one a
                    // warning is raised instead: with WarningMiles 500 and 120 left, the line
                    // reads "Only 120 miles left". Both kinds are dated today.
                    int i_Left = o_Car.MilesLeft;
                    if (i_Left < 0)
                        AddAlways(ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING_EXCEEDED, DateTime.Now.Date, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, o_Policy.ID, o_Car.CarID, "Mileage Warning : policy mileage exceeded");
                    else if (i_Left < Properties.Options.Default.WarningMiles)
                        AddAlways(ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING, DateTime.Now.Date, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, o_Policy.ID, o_Car.CarID, "Mileage Warning : Only " + i_Left + " miles left on this insurance policy");
                }
            }
        }

        /// <summary>
        /// Adds the line when its kind is shown and its date is within the list's days.
        /// </summary>
        private void Add(ACTIVITY_TYPES _Type, DateTime _Date, PARENT_TYPES _ParentType, int _ParentID, int _CarID, string _Subject)
        {
            // Dates in 1900 or earlier count as blank. mdt_From is inclusive and mdt_To is
            // exclusive.
            if (_Date.Year <= 1900 || _Date < mdt_From || _Date >= mdt_To) return;
            AddAlways(_Type, _Date, _ParentType, _ParentID, _CarID, _Subject);
        }

        private void AddAlways(ACTIVITY_TYPES _Type, DateTime _Date, PARENT_TYPES _ParentType, int _ParentID, int _CarID, string _Subject)
        {
            // The configuration check sits here so that both adders honour hidden kinds.
            if (!mobj_Config.Show(_Type)) return;
            Add(new ActivityEntry(_Type, _Date, _ParentType, _ParentID, _CarID, _Subject));
        }
    }
}
