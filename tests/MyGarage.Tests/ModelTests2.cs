/*
 * Each fact saves insurance, gallery, price guide, road tax, activity, recycle bin, category
 * filter and XML store records through the BO classes, then reloads them and checks the values
 * worked out from them. The constructor runs startup again for every fact. Rows are picked out by
 * their own IDs, since the database is shared by all facts. One fact uses Helpers.AnswerMessage so
 * that a message box raised while saving is answered instead of blocking. Another builds the
 * activity list control and reads its grid directly.
 */
using System;
using System.Drawing;
using System.Linq;
using MyGarage.BO;
using MyGarage.General;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// Insurance, galleries and pictures, price guides, road tax, the activity list, the recycle
    /// bin and the XML store against the stand-in.
    /// </summary>
    public class ModelTests2
    {
        public ModelTests2()
        {
            Startup.DoStartup();
        }

        [Fact]
        public void A_policy_takes_its_status_from_its_dates_and_shares_its_premium_between_its_cars()
        {
            BO.Vehicle oCar1 = Helpers.NewCar(), oCar2 = Helpers.NewCar();
            BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0) { PolicyNumber = "P-1", Premium = 600m };
            oPolicy.StartDate = DateTime.Today.AddMonths(-1);
            oPolicy.Expires = DateTime.Today.AddMonths(11);
            oPolicy.CarPolicies.NewCarPolicy(oCar1.ID);
            oPolicy.CarPolicies.NewCarPolicy(oCar2.ID);
            oPolicy.Save();

            BO.InsurancePolicy oBack = new BO.InsurancePolicy(oPolicy.ID);
            // Today falls between a start one month back and an expiry eleven months ahead, which
            // makes the policy on risk.
            Assert.Equal(MyGCore.Enums.INSURANCE_STATUS.ONRISK, oBack.Status);
            Assert.True(oBack.MultiCar);
            // The premium of 600 is split evenly between the two linked cars, giving 300 each.
            Assert.Equal(300m, oBack.PremiumPerCar);
            Assert.Equal(300m, oBack.CarPolicies.Single(_V => _V.CarID == oCar2.ID).CalculatedPremium);

            // Half a year's cover costs twice as much over a whole year.
            oBack.Expires = oBack.StartDate.AddDays(365 / 2);
            // 365 / 2 is 182 whole days, and 300 over 182 days scales to about 601.6 over 365.
            // That value falls inside the asserted range.
            Assert.InRange(oBack.CarPolicies[0].ProjectedPremium, 599m, 602m);
            // An expiry of yesterday turns the status to expired, with no save needed.
            oBack.Expires = DateTime.Today.AddDays(-1);
            Assert.Equal(MyGCore.Enums.INSURANCE_STATUS.EXPIRED, oBack.Status);

            BO.InsurancePolicies oForCar = new BO.InsurancePolicies();
            // The first argument is 0 and the car's ID is passed, and the policy is found through
            // its link to the first car.
            oForCar.Load(0, oCar1.ID);
            Assert.Contains(oForCar, _P => _P.ID == oPolicy.ID);
        }

        [Fact]
        public void A_picture_saved_into_a_gallery_comes_back_with_its_thumbnail_and_counts_and_one_kept_in_a_file_saves_without_it()
        {
            BO.Gallery oGallery = new BO.Gallery { Name = "Restoration" };
            oGallery.Save();
            Picture oPicture = oGallery.Pictures.Add();
            oPicture.Caption = "Before";
            // The picture is stored in the database instead of in a file, so the bitmap itself is
            // saved and reloaded.
            oPicture.LinkToFile = false;
            oPicture.MainImage = new Bitmap(400, 300);
            oPicture.Save();

            BO.Gallery oBack = new BO.Gallery();
            oBack.Load(oGallery.ID);
            Assert.Equal(1, oBack.NumPictures);
            Assert.Equal("Before", oBack.Pictures[0].Caption);
            Assert.NotNull(oBack.Pictures[0].Thumbnail);
            // The thumbnail is at most 128 wide, while the main image keeps its full 400 × 300
            // width.
            Assert.True(oBack.Pictures[0].Thumbnail.Width <= 128);
            Assert.Equal(400, oBack.Pictures[0].MainImage.Width);
            Assert.NotNull(oBack.PreviewImages[0]);

            // A picture kept in a file is saved again without reading its file, here gone.
            Picture oLinked = oGallery.Pictures.Add();
            oLinked.Caption = "After";
            oLinked.LinkToFile = true;
            oLinked.Save();
            Picture oMoved = new Picture();
            oMoved.Load(oLinked.ID);
            oMoved.Sequence = 55;
            // s_Refused stays null unless a message box opens during Save. The using statement
            // disposes the polling timer once Save returns.
            string s_Refused = null;
            using (System.Windows.Forms.Timer oAnswer = Helpers.AnswerMessage(_Text => s_Refused = _Text))
                oMoved.Save();
            Assert.Null(s_Refused);
            oMoved.Load(oLinked.ID);
            // The sequence read back shows the second save reached the database.
            Assert.Equal(55, oMoved.Sequence);
        }

        [Fact]
        public void A_price_guide_values_a_condition_between_two_captions()
        {
            BO.PriceGuideSource oSource = new BO.PriceGuideSource { Name = "Guide", ValueCaption1 = "Concours", ValueCaption2 = "Good", ValueCaption3 = "Project" };
            oSource.Save();
            PriceGuide oGuide = new PriceGuide { MakeModel = "Test Car", PriceGuideSourceID = oSource.ID };
            oGuide.Save();
            BO.PriceGuideValue oValue = oGuide.Add();
            // The three values sit under the three captions, from best condition to worst.
            oValue.Value1 = 3000; oValue.Value2 = 2000; oValue.Value3 = 1000;
            oValue.Save();

            PriceGuide oBack = new PriceGuide();
            oBack.LoadWithValues(oGuide.ID, true);
            Assert.Equal("Good", oBack.Source.ValueCaption2);
            // 200 gives the second value exactly. 150 lands halfway between 3000 and 2000, giving
            // 2500. 250 lands halfway between 2000 and 1000, giving 1500.
            Assert.Equal(2000m, oBack.GetConditionValue(200));
            Assert.Equal(2500m, oBack.GetConditionValue(150));
            Assert.Equal(1500m, oBack.GetConditionValue(250));
        }

        [Fact]
        public void A_tax_record_costs_by_the_month_and_a_SORN_costs_nothing()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.VEDRecord oTax = new BO.VEDRecord { CarID = oCar.ID, Cost = 180m, Duration = 12, DateValidFrom = DateTime.Today.AddMonths(-1), DateValidTo = DateTime.Today.AddMonths(11) };
            // This record is valid from a month ago to eleven months ahead, so it covers today.
            // The SORN record below ended a year ago.
            oTax.Save();
            BO.VEDRecord oSorn = new BO.VEDRecord { CarID = oCar.ID, IsSORN = true, Cost = 0m, Duration = 12, DateValidFrom = DateTime.Today.AddYears(-2), DateValidTo = DateTime.Today.AddYears(-1) };
            oSorn.Save();

            VEDRecords oRecords = new VEDRecords();
            oRecords.Load(oCar.ID);
            BO.VEDRecord oTaxBack = oRecords.Single(_R => _R.ID == oTax.ID);
            // 180 over a duration of 12 gives 15 a month, while the SORN's cost of 0 gives 0.
            Assert.Equal(15m, oTaxBack.MonthlyCost);
            Assert.True(oTaxBack.IsConnectedToCar);
            BO.VEDRecord oSornBack = oRecords.Single(_R => _R.ID == oSorn.ID);
            Assert.Equal(0m, oSornBack.MonthlyCost);
            Assert.Equal(MyGCore.LabelText.SORN, oSornBack.TypeText);
            Assert.False(oSornBack.IsConnectedToCar);

            // The Road Tax tab loads them through its chart filter: none saved yet, then by dates
            // of validity.
            BO.Filter.TaxChart oChart = new BO.Filter.TaxChart { FilterOwnerID = oCar.ID };
            // Before any saved settings are turned on, the chart filter returns both of the car's
            // records.
            oRecords.Load(oChart);
            Assert.Equal(2, oRecords.Count);
            oChart.SavedData = true;
            oChart.ByDateRange = true;
            // The range runs from six months back to yesterday. The tax record overlaps it, but
            // the SORN, which ended a year ago, does not.
            oChart.DateRangeStart = DateTime.Today.AddMonths(-6).AddHours(15);
            oChart.DateRangeEnd = DateTime.Today.AddDays(-1);
            oRecords.Load(oChart);
            Assert.Equal(new[] { oTax.ID }, oRecords.Select(_R => _R.ID));
        }

        [Fact]
        public void The_activity_list_shows_a_cars_MOT_reminder_fuel_and_miles_left_on_its_policy_and_once_it_is_sold_only_its_sale_and_nothing_of_a_deleted_car()
        {
            BO.Vehicle oCar = Helpers.NewCar(5000);
            // The MOT date is moved 10 days ahead so its entry can be matched by that exact date.
            oCar.MOTDue = DateTime.Today.AddDays(10);
            oCar.Save();
            new BO.Fuel { CarID = oCar.ID, DateStamp = DateTime.Today.AddDays(-2), Litres = 30, Price = 1.4m, Milage = 4900, FuelTypeID = 1 }.Save();
            BO.Reminder oReminder = new BO.Reminder(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Wipers", TriggerType = 1, Monitoring = true };
            oReminder.ReminderDate = DateTime.Today.AddDays(-1);
            oReminder.Save();
            // 100 miles driven since the policy's start, of its 180.
            BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0) { PolicyNumber = "M-1", StartDate = DateTime.Today.AddDays(-5), Expires = DateTime.Today.AddMonths(11) };
            // The fuel reading of 4900 is subtracted from NewCar's 5000 and leaves 100 miles
            // driven. That leaves 180 - 100 = 80 miles on the policy.
            oPolicy.CarPolicies.NewCarPolicy(oCar.ID).Mileage = 180;
            // A deleted car on it leaves no row, though it has only 10 miles left.
            BO.Vehicle oDeleted = Helpers.NewCar();
            oPolicy.CarPolicies.NewCarPolicy(oDeleted.ID).Mileage = 10;
            oPolicy.Save();
            oDeleted.Delete();
            // The vehicle cache is reset after the delete, just as NewCar resets it after each
            // save.
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_VEHICLE);

            ActivityEntries oEntries = new ActivityEntries();
            oEntries.Load(new ActivityConfig(ACTIVITY_CONFIG_SETS.MAIN_TABLE));
            var oMine = oEntries.Where(_E => _E.CarID == oCar.ID).ToList();
            Assert.Contains(oMine, _E => _E.ActivityType == ACTIVITY_TYPES.ACTIVITY_MOT && _E.DateStamp == DateTime.Today.AddDays(10));
            Assert.Contains(oMine, _E => _E.ActivityType == ACTIVITY_TYPES.ACTIVITY_FUEL && _E.DateStamp == DateTime.Today.AddDays(-2));
            Assert.Contains(oMine, _E => _E.ActivityType == ACTIVITY_TYPES.ACTIVITY_REMINDER && _E.ParentID == oReminder.ID);
            Assert.Contains(oMine, _E => _E.ActivityType == ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING && _E.Subject == "Mileage Warning : Only 80 miles left on this insurance policy");
            // The today marker is not tied to any car, so the search covers every entry.
            Assert.Contains(oEntries, _E => _E.ActivityType == ACTIVITY_TYPES.ACTIVITY_TODAY);
            Assert.DoesNotContain(oEntries, _E => _E.CarID == oDeleted.ID);
            // A warning whose text holds the miles-left placeholder shows the policy's miles left.
            Controls.Window.ActivityEntries uc_List = new Controls.Window.ActivityEntries();
            // The control gets a single entry whose subject is only the placeholder. Cell 5 of the
            // grid's first row must show it filled in with the 80 miles left.
            uc_List.Entries = new ActivityEntries { new ActivityEntry(ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING, DateTime.Today, PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, oPolicy.ID, oCar.ID, "{MILES_LEFT}") };
            Assert.Equal("Mileage Warning : Only 80 miles left on this insurance policy", Helpers.Find<System.Windows.Forms.DataGridView>(uc_List, "grd").Rows[0].Cells[5].Value);

            oCar.Sold = true;
            oCar.DateSold = DateTime.Today;
            oCar.Save();
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_VEHICLE);
            oEntries = new ActivityEntries();
            oEntries.Load(new ActivityConfig(ACTIVITY_CONFIG_SETS.MAIN_TABLE));
            // Once the car is sold, it has exactly one entry, the sale. Its MOT, fuel, reminder
            // and mileage rows are gone.
            Assert.Equal(ACTIVITY_TYPES.ACTIVITY_CAR_SOLD, oEntries.Single(_E => _E.CarID == oCar.ID).ActivityType);
        }

        [Fact]
        public void A_deleted_vehicle_is_in_the_recycle_bin_and_comes_back_from_it()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            oCar.Delete();
            RecycleBin oBin = new RecycleBin();
            oBin.Load();
            RecycleBinItem oItem = oBin.Single(_I => _I.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE && _I.ID == oCar.ID);
            // The description is the make and model NewCar sets, followed by the registration.
            Assert.Equal("Test Car " + oCar.Registration, oItem.Description);

            oItem.Restore();
            BO.Vehicle oBack = new BO.Vehicle();
            oBack.Load(oCar.ID);
            Assert.False(oBack.IsDeleted);
        }

        [Fact]
        public void A_filter_by_car_categories_lists_the_fuel_of_the_cars_in_them()
        {
            BO.Vehicle oFamily = Helpers.NewCar();
            // Adding the registration makes the category unique, so other facts' cars never fall
            // into it.
            oFamily.Categories = "Family" + oFamily.Registration;
            oFamily.Save();
            BO.Vehicle oOther = Helpers.NewCar();
            foreach (BO.Vehicle oCar in new[] { oFamily, oOther })
                new BO.Fuel { CarID = oCar.ID, DateStamp = DateTime.Today, Litres = 20, Price = 1.5m, Milage = 1200, FuelTypeID = 1 }.Save();

            BO.Fuels oFuels = new BO.Fuels();
            oFuels.Filter.FilterByCarCategories = true;
            oFuels.Filter.SelectedCarCategories = oFamily.Categories;
            // Picking the category resolves to the ID of its only car, as text.
            Assert.Equal(oFamily.ID.ToString(), oFuels.Filter.CarCategoryIDs);
            oFuels.Load();
            // Both cars have a fill, but only the car in the category is listed.
            Assert.Equal(new[] { oFamily.ID }, oFuels.Select(_F => _F.CarID));

            // A range that ends today keeps a fill made later today.
            new BO.Fuel { CarID = oFamily.ID, DateStamp = DateTime.Today.AddHours(10), Litres = 20, Price = 1.5m, Milage = 1300, FuelTypeID = 1 }.Save();
            oFuels.Filter.FilterByDates = true;
            oFuels.Filter.DateRange_Start = DateTime.Today.AddDays(-1);
            oFuels.Filter.DateRange_End = DateTime.Today;
            oFuels.Load();
            // The end date is today's midnight, yet the 10:00 fill is kept. The fills come back in
            // date order, 1200 and then 1300.
            Assert.Equal(new[] { 1200, 1300 }, oFuels.Select(_F => _F.Milage));
        }

        [Fact]
        public void The_XML_store_keeps_a_document_for_each_parent()
        {
            XMLStore oFirst = new XMLStore(PARENT_TYPES.PARENT_TYPE_VEHICLE) { ParentID = 9001 };
            oFirst.SetValue("Colour", "Red");
            oFirst.Save();
            XMLStore oSecond = new XMLStore(PARENT_TYPES.PARENT_TYPE_VEHICLE) { ParentID = 9002 };
            oSecond.SetValue("Colour", "Blue");
            oSecond.Save();
            oFirst.SetValue("Colour", "Green");
            // The first store is saved a second time with a new value, and that must not touch the
            // second parent's document.
            oFirst.Save();

            XMLStore oBack = new XMLStore(PARENT_TYPES.PARENT_TYPE_VEHICLE);
            // One object loads each parent in turn, so each Load has to replace the values it held
            // before.
            oBack.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, 9001);
            Assert.Equal("Green", oBack.GetValue("Colour"));
            oBack.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, 9002);
            Assert.Equal("Blue", oBack.GetValue("Colour"));
        }
    }
}
