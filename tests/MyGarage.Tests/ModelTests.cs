/*
 * Each fact builds records with Helpers.NewCar and the BO classes, saves them, then reads them
 * back through a fresh object or a list class and asserts what comes back. All facts share one
 * database, so checks pick rows out by their own car's ID instead of counting every row. Derived
 * values such as fuel economy, VAT, reminder status and filter results are checked against numbers
 * worked out from the inputs each fact sets.
 */
using System;
using System.Linq;
using MyGarage.BO;
using MyGarage.General;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// The business classes of vehicles, fuel, costs, owners, reminders, saved filters and tasks
    /// against the stand-in.
    /// </summary>
    public class ModelTests
    {
        public ModelTests()
        {
            // xUnit makes a new instance for every fact, so startup runs before each one.
            Startup.DoStartup();
        }

        [Fact]
        public void A_vehicle_keeps_every_field_and_soft_delete_hides_it()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // These fields are set after NewCar has already saved the car, so the Save below has
            // to write them onto the existing record.
            oCar.VIN = "VIN123"; oCar.EngineSize = 1598; oCar.BHP = 115.5f; oCar.AmountPaid = 4250.50m;
            oCar.DatePurchased = new DateTime(2015, 3, 1); oCar.Sold = false; oCar.SORN = true;
            oCar.BodyNumber = "B-77"; oCar.Emmissions = 139; oCar.TaxationClass = 2; oCar.HistoryNotes = "{\\rtf1 restored}";
            oCar.PurchaseNotes = "from a dealer"; oCar.SaleNotes = "none"; oCar.VEDRecordID = 5; oCar.FuelTankCapacity = 50;
            oCar.DistanceType = MyGCore.Enums.DISTANCE_TYPES.KMS;
            oCar.Save();

            // A new object loaded by ID, so every value compared comes from the database and not
            // from oCar's memory.
            BO.Vehicle oBack = new BO.Vehicle();
            oBack.Load(oCar.ID);
            // The two arrays are compared element by element in order, so each expected value must
            // sit at the same index as its property. Sold is set but not compared; SORN is the
            // flag read back as true.
            Assert.Equal(new object[] { "VIN123", 1598, 115.5f, 4250.50m, new DateTime(2015, 3, 1), true, "B-77", 139, 2, "{\\rtf1 restored}", "from a dealer", "none", 5, 50f, MyGCore.Enums.DISTANCE_TYPES.KMS },
                new object[] { oBack.VIN, oBack.EngineSize, oBack.BHP, oBack.AmountPaid, oBack.DatePurchased, oBack.SORN, oBack.BodyNumber, oBack.Emmissions, oBack.TaxationClass, oBack.HistoryNotes, oBack.PurchaseNotes, oBack.SaleNotes, oBack.VEDRecordID, oBack.FuelTankCapacity, oBack.DistanceType });
            // The registration is generated by NewCar, so it is compared against oCar's own value
            // rather than a literal.
            Assert.Equal(oCar.Registration, oBack.Registration);

            RO.Vehicles oList = new RO.Vehicles();
            oList.Load();
            // The list also holds every other fact's cars, so the check is for this car's ID only.
            Assert.Contains(oList, _C => _C.ID == oCar.ID);

            // The car can still be loaded and undeleted after Delete, yet the list no longer shows
            // it; Undelete brings it back into the list.
            oBack.Delete();
            oList.Load();
            Assert.DoesNotContain(oList, _C => _C.ID == oCar.ID);
            oBack.Undelete();
            oList.Load();
            Assert.Contains(oList, _C => _C.ID == oCar.ID);
        }

        [Fact]
        public void MPG_runs_from_the_first_to_the_last_reading_without_the_last_fill()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // Three full fills: the first two give 45.46 litres each and the last gives 30, which
            // the economy figure leaves out.
            int[] a_Miles = { 1000, 1400, 1800 };
            float[] a_Litres = { 45.46f, 45.46f, 30f };
            for (int i = 0; i < 3; i++)
            {
                BO.Fuel oFuel = new BO.Fuel { CarID = oCar.ID, Milage = a_Miles[i], Litres = a_Litres[i], Price = 1.5m, DateStamp = new DateTime(2020, 1, 1 + i), IsFull = true, FuelTypeID = 1 };
                oFuel.Save();
            }
            Fuels oFuels = new Fuels();
            oFuels.Load(oCar.ID);
            // 800 miles on 90.92 litres (20 gallons) is 40 mpg.
            Assert.InRange(oFuels.MPG(MyGCore.Enums.FuelEfficiencyUnits.MPG), 39.9f, 40.1f);
            // 1800 - 1000 = 800, from the first reading to the last.
            Assert.Equal(800, oFuels.MPG_Miles);
            // A window of two fill-ups gives a point for each pair.
            Assert.Equal(2, oFuels.MPGTrendData(2, MyGCore.Enums.FuelEfficiencyUnits.MPG).Count);
            // A window wider than the purchases uses them all.
            Assert.Single(oFuels.MPGTrendData(5, MyGCore.Enums.FuelEfficiencyUnits.MPG));

            // The last full fill and the litres since are worked out again for each car loaded.
            BO.Vehicle oOther = Helpers.NewCar();
            // The second car's fills are at 400, 500 and 600 miles, and only the middle one is
            // full. The last full fill is therefore index 1, with the 20 litres of the fill after
            // it counted since.
            bool[] a_Full = { false, true, false };
            for (int i = 0; i < 3; i++)
                new BO.Fuel { CarID = oOther.ID, Milage = 400 + i * 100, Litres = 20, Price = 1.5m, DateStamp = new DateTime(2021, 1, 1 + i), IsFull = a_Full[i], FuelTypeID = 1 }.Save();
            // Each pass starts with oFuels holding the first car, where all three fills are full:
            // the last full one is index 2 and no litres come after it. Loading the second car
            // must then replace both values instead of keeping them.
            foreach (Action<int> _Load in new Action<int>[] { oFuels.LoadLast10, oFuels.Load })
            {
                Assert.Equal(0f, oFuels.LitresSinceLastFull);
                Assert.Equal(2, oFuels.LastFullIndex);
                _Load(oOther.ID);
                Assert.Equal(20f, oFuels.LitresSinceLastFull);
                Assert.Equal(1, oFuels.LastFullIndex);
                // The first car is loaded again so the next pass starts from the same state.
                oFuels.Load(oCar.ID);
            }
        }

        [Fact]
        public void A_cost_works_VAT_out_both_ways_and_needs_an_item_and_a_quantity()
        {
            Cost oCost = new Cost(0, PARENT_TYPES.PARENT_TYPE_ROOT);
            oCost.VATRate = 20;
            oCost.Quantity = 2;
            oCost.Amount = 120;
            // The 120 includes VAT at 20 %: 120 / 1.2 = 100 net, and 100 / 2 = 50 per unit.
            Assert.Equal(50m, Math.Round(oCost.UnitCost, 2));

            oCost.CalculateBaseOnAmount = false;
            oCost.UnitCost = 10;
            // Working the other way, the 10 per unit becomes 10 × 2 = 20 net, and 20 × 1.2 = 24.
            Assert.Equal(24m, Math.Round(oCost.Amount, 2));

            Assert.False(oCost.IsValid);
            // With no item set, the item rule is the reason reported, even though the quantity is
            // valid.
            Assert.Equal("Must specify the item", oCost.InvalidReason());
            oCost.Item = "Oil";
            Assert.True(oCost.IsValid);
            oCost.Quantity = 0;
            Assert.Equal("Quantity must be greater than 0", oCost.InvalidReason());
        }

        [Fact]
        public void An_owner_from_after_to_is_refused()
        {
            Owner oOwner = new Owner { CarID = 1 };
            oOwner.DateTo = new DateTime(2010, 1, 1);
            oOwner.DateFrom = new DateTime(2012, 1, 1);
            // A From date of 2012 falls after the To date of 2010, so the owner is refused. The
            // 2008 date below is earlier and is accepted.
            Assert.Equal("Date From must be before Date To", oOwner.InvalidReason());
            oOwner.DateFrom = new DateTime(2008, 1, 1);
            Assert.True(oOwner.IsValid);
        }

        [Fact]
        public void A_reminder_is_overdue_warned_or_monitored_by_date_and_by_mileage()
        {
            BO.Vehicle oCar = Helpers.NewCar(10000);
            // TriggerType 1 is the date-driven reminder here; oMiles below uses 2 and is judged
            // against the car's 10000 miles.
            Reminder oDate = new Reminder(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Service", TriggerType = 1, Monitoring = true };
            oDate.ReminderDate = DateTime.Now.AddDays(-3);
            Assert.Equal("Overdue", oDate.StatusText);
            // One day inside the warning window gives Warning. The next date, 30 days past the
            // window, gives Monitoring.
            oDate.ReminderDate = DateTime.Now.AddDays(Properties.Options.Default.WarningDays - 1);
            Assert.Equal("Warning", oDate.StatusText);
            oDate.ReminderDate = DateTime.Now.AddDays(Properties.Options.Default.WarningDays + 30);
            Assert.Equal("Monitoring", oDate.StatusText);
            oDate.Monitoring = false;
            // With monitoring off, the text no longer follows the date.
            Assert.Equal("Not Monitored", oDate.StatusText);

            Reminder oMiles = new Reminder(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Tyres", TriggerType = 2, Monitoring = true };
            // 9000 is below the car's 10000, so the reminder is already due.
            oMiles.ReminderMileage = 9000;
            Assert.Equal("Overdue", oMiles.StatusText);
            oMiles.ReminderMileage = 10000 + Properties.Options.Default.WarningMiles - 1;
            Assert.Equal("Warning", oMiles.StatusText);
            oMiles.ReminderMileage = 20000;
            Assert.Equal("Monitoring", oMiles.StatusText);
        }

        [Fact]
        public void A_saved_filter_narrows_the_vehicle_list_after_a_reload()
        {
            BO.Vehicle oSold = Helpers.NewCar();
            oSold.Sold = true; oSold.DateSold = DateTime.Today;
            oSold.Save();
            BO.Vehicle oKept = Helpers.NewCar();

            BO.Filter.Filter oFilter = new BO.Filter.Filter(FILTER_TYPES.VEHICLES);
            oFilter.Name = "Unsold";
            oFilter.BySoldStatus = true;
            // Filtering by sold status with a SoldStatus of 1 keeps the unsold car here and drops
            // the sold one.
            oFilter.SoldStatus = 1;
            oFilter.Save();

            RO.Vehicles oList = new RO.Vehicles();
            oList.Filter.Load(oFilter.ID);
            oList.Load();
            Assert.Contains(oList, _C => _C.ID == oKept.ID);
            Assert.DoesNotContain(oList, _C => _C.ID == oSold.ID);
            // ResultCount has to agree with the rows the list actually loaded.
            Assert.Equal(oList.Count, oList.Filter.ResultCount);
            // The saved filter is removed so it does not stay in the shared database.
            oFilter.Delete();
        }

        [Fact]
        public void Task_steps_move_up_and_down_and_stay_moved()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Brakes" };
            oTask.Save();
            foreach (string s in new[] { "Pads", "Discs", "Bleed" })
            {
                BO.Task oStep = oTask.TaskSteps.AddTask();
                oStep.Subject = s;
                oStep.Save();
                oTask.TaskSteps.Add(oStep);
            }
            Tasks oSteps = new Tasks();
            // The steps are read back as children of the task, and the first one reports the car
            // its parent task belongs to.
            oSteps.Load(oTask.ID, PARENT_TYPES.PARENT_TYPE_TASK);
            Assert.Equal(new[] { "Pads", "Discs", "Bleed" }, oSteps.Select(_T => _T.Subject));
            Assert.Equal(oCar.ID, oSteps[0].VehicleID);

            // Starting from Pads, Discs, Bleed, moving Bleed up gives Pads, Bleed, Discs. Moving
            // Pads, which is still at index 0, down then gives Bleed, Pads, Discs.
            oSteps.MoveUp(oSteps[2].ID);
            oSteps.MoveDown(oSteps[0].ID);
            // Reload reads the order back from the database, which shows the moves were saved.
            oSteps.Reload();
            Assert.Equal(new[] { "Bleed", "Pads", "Discs" }, oSteps.Select(_T => _T.Subject));
        }

        [Fact]
        public void The_task_filter_finds_a_category_with_an_apostrophe_and_takes_its_dates_from_midnight()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Door", Category = "Driver's door;", DateStamp = DateTime.Today.AddDays(-10) }.Save();
            new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Old", Category = "Service;", DateStamp = DateTime.Today.AddDays(-40) }.Save();
            new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Today", Category = "Service;", DateStamp = DateTime.Today.AddHours(9) }.Save();
            Tasks oTasks = new Tasks();
            BO.Filter.Filter oFilter = oTasks.Filter;
            oFilter.FilterByVehicle = true;
            oFilter.VehicleID = oCar.ID;
            oFilter.FilterByTaskCategories = true;
            // The category is matched as stored, quote and trailing semicolon included. Only the
            // "Door" task carries it.
            oFilter.SelectedTaskCategories = "Driver's door;";
            oTasks.Load();
            Assert.Equal(new[] { "Door" }, oTasks.Select(_T => _T.Subject));

            oFilter.FilterByTaskCategories = false;
            oFilter.FilterByDates = true;
            oFilter.ByLastInterval = true;
            oFilter.LastInterval = 4;
            oFilter.LastIntervalUnits = 52;
            oTasks.Load();
            // With these interval settings, the task from 40 days ago drops out. The rest come
            // newest first.
            Assert.Equal(new[] { "Today", "Door" }, oTasks.Select(_T => _T.Subject));

            // Between two days, from the first's midnight to the end of the last.
            oFilter.ByLastInterval = false;
            oFilter.FilterByDateRange = true;
            oFilter.DateRange_Start = DateTime.Today.AddDays(-40).AddHours(15);
            oFilter.DateRange_End = DateTime.Today.AddHours(15);
            oTasks.Load();
            // "Old" is stamped at midnight, 40 days back, which is earlier than the 15:00 start.
            // It is still included, so the start counts from that day's midnight.
            Assert.Equal(new[] { "Today", "Door", "Old" }, oTasks.Select(_T => _T.Subject));
        }
    }
}
