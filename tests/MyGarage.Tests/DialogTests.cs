/*
 * Drives each record's edit dialog through Common.DoObjectProperties and checks what reaches
 * storage. Save registers a callback with Helpers.Answer before the dialog is opened. The callback
 * fills the dialog's captioned fields and saves, and a refusal is recorded in ms_Error. The test
 * then reloads the record by ID and checks what was saved, checking the returned DCItem with
 * AssertItem. Some tests answer a dialog directly for deletion, repeated saves or a contact pick.
 * Those tests also check the confirmation text, the filter lists and the lists shown to the user.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvoVex.NumberBox;
using MyGarage.DataChanged;
using MyGarage.Forms.Dialogue;
using MyGarage.General;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// Each edit dialog, opened by Common.DoObjectProperties as the program opens it, filled as a
    /// user would fill it and saved: the record comes back through its business object and the
    /// dialog reports what changed.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Error text from the most recent refused save; Save clears it to null on each call, so a
        /// test reads it only right after the Save it concerns.
        /// </summary>
        private string ms_Error;

        /// <summary>
        /// xUnit builds a new instance for each test method, so program startup runs before every
        /// test.
        /// </summary>
        public DialogTests()
        {
            Startup.DoStartup();
        }

        /// <summary>
        /// Fills and saves the dialog the program opens for _BO; a dialog that refuses the save
        /// keeps its error and is cancelled.
        /// </summary>
        private DCItem Save<T>(PARENT_TYPES _Type, object _BO, Action<T> _Fill) where T : PropsForm
        {
            // Cleared first so an error from an earlier Save in the same test cannot be mistaken
            // for this one's.
            ms_Error = null;
            // The answer is registered before DoObjectProperties opens the dialog; registering it
            // afterwards would leave the dialog with no handler to fill and save it.
            Helpers.Answer<T>(_Dialog =>
            {
                _Fill(_Dialog);
                _Dialog.DoSave();
                // After DoSave a refused save leaves DialogResult other than OK; setting Cancel
                // closes the dialog so DoObjectProperties returns with no change item.
                if (_Dialog.DialogResult != DialogResult.OK)
                {
                    ms_Error = _Dialog.ErrorText;
                    _Dialog.DialogResult = DialogResult.Cancel;
                }
            });
            // SingleOrDefault gives null when the dialog reported no change, which is how refused
            // saves are asserted, and throws if more than one item came back.
            return Common.DoObjectProperties(_Type, _BO).Cast<DCItem>().SingleOrDefault();
        }

        /// <summary>
        /// Finds the TextBox whose caption matches and sets its text.
        /// </summary>
        private static void Text(Form _Dialog, string s_Caption, string s_Value)
        {
            Helpers.Field<TextBox>(_Dialog, s_Caption).Text = s_Value;
        }

        /// <summary>
        /// Sets a NumberBox's Amount rather than its Text, so the value goes in without being
        /// parsed from a string.
        /// </summary>
        private static void Number(Form _Dialog, string s_Caption, decimal d_Value)
        {
            Helpers.Field<NumberBox>(_Dialog, s_Caption).Amount = d_Value;
        }

        /// <summary>
        /// Every saved record here is new, so the item must carry IsNew as well as its type and the
        /// ID the business object received on save.
        /// </summary>
        private static void AssertItem(DCItem _Item, DataChangeTypes _Type, int i_ID)
        {
            Assert.Equal(_Type, _Item.ChangeType);
            Assert.Equal(i_ID, _Item.ChangeID);
            Assert.True(_Item.IsNew);
        }

        [Fact]
        public void A_fuel_purchase_is_saved_for_its_vehicle()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Fuel oFuel = new BO.Fuel { CarID = oCar.ID };
            DCItem oItem = Save<FuelDetail>(PARENT_TYPES.PARENT_TYPE_FUEL, oFuel, _D =>
            {
                // Index 0 of Units is later matched against the first cached fuel type's ID.
                Helpers.Field<ComboBox>(_D, "Units").SelectedIndex = 0;
                Number(_D, "Quantity", 40); Number(_D, "Price per unit", 1.5m); Number(_D, MyGCore.LabelText.Odometer, 1300);
                Text(_D, "Filling station", "Corner garage");
            });
            AssertItem(oItem, DataChangeTypes.Fuel, oFuel.ID);
            BO.Fuel oBack = new BO.Fuel();
            oBack.Load(oFuel.ID);
            Assert.Equal(new object[] { oCar.ID, 1300, "Corner garage", CacheData.Instance.FuelTypes[0].ID }, new object[] { oBack.CarID, oBack.Milage, oBack.FillingStation, oBack.FuelTypeID });
            // Litres and Price are only checked as positive here, not for their exact values.
            Assert.True(oBack.Litres > 0 && oBack.Price > 0);
        }

        [Fact]
        public void A_fuel_purchase_is_deleted_from_its_dialog_only_once_confirmed()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Fuel oFuel = new BO.Fuel { CarID = oCar.ID, DateStamp = DateTime.Today, Litres = 20, Price = 1.5m, Milage = 1200, FuelTypeID = 1 };
            oFuel.Save();
            string s_Asked = null;
            Helpers.Answer<FuelDetail>(_D =>
            {
                // The first confirmation is answered No; its text is captured for the assertion
                // after the dialog closes.
                Helpers.AnswerMessage(_Text => s_Asked = _Text, DialogResult.No);
                Helpers.Click(_D, "cmd_Delete");
                // Declining the confirmation must leave the dialog open for the second Delete
                // click.
                Assert.True(_D.Visible);
                Helpers.AnswerMessage(_Text => { }, DialogResult.Yes);
                Helpers.Click(_D, "cmd_Delete");
            });
            // Opened by ID rather than by business object; Single requires exactly one change
            // item, the deletion.
            DCItem oItem = Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, oFuel.ID).Cast<DCItem>().Single();
            Assert.Equal("Delete Fuel Purchase?", s_Asked);
            Assert.True(oItem.IsDeleted);
            BO.Fuel oBack = new BO.Fuel();
            oBack.Load(oFuel.ID);
            // The reloaded record reports IsDeleted as well, so the deletion reached storage and
            // not only the change item.
            Assert.True(oBack.IsDeleted);
        }

        [Fact]
        public void A_task_is_saved_with_its_subject()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            // The task is new and tied to the vehicle through the constructor; only its subject is
            // filled in.
            AssertItem(Save<TaskDetails>(PARENT_TYPES.PARENT_TYPE_TASK, oTask, _D => Text(_D, "Subject", "Brake pads")), DataChangeTypes.Task, oTask.ID);
            BO.Task oBack = new BO.Task();
            oBack.Load(oTask.ID);
            Assert.Equal("Brake pads", oBack.Subject);
        }

        [Fact]
        public void A_task_saved_unchanged_keeps_its_details_and_an_imported_tasks_category()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            string s_Category = "Service " + oCar.Registration;
            // The category is added to the lookup table before the task refers to it.
            new BO.LUT_Item { LUT_Type = LUT_TYPES.LUT_TYPE_CATEGORY, Description = s_Category }.Save();
            // A Config data change is passed to the cache after the lookup item is saved.
            CacheData.Instance.DataChanged(new DCItems { new DCItem(DataChangeTypes.Config) });
            // The category as the import writes it.
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Fix wiper", Category = s_Category + ";" };
            // Saved directly, without the dialog, so the category keeps its trailing semicolon.
            oTask.Save();
            BO.Task oBack = new BO.Task();
            // Three openings of the dialog: the first writes details, the next two save without
            // touching anything. oBack is reloaded only after the first, so it holds the details
            // as first saved.
            foreach (string s_Details in new[] { "Blade split", null, null })
            {
                Helpers.Answer<TaskDetails>(_D =>
                {
                    if (s_Details != null) Helpers.OfType<CalvoVex.RTF.RTFEditor>(_D).Text = s_Details;
                    _D.DoSave();
                });
                Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, oTask.ID);
                if (s_Details != null) oBack.Load(oTask.ID);
            }
            // The two unchanged saves must leave the details exactly as the first save stored
            // them.
            string s_Saved = oBack.Details;
            oBack.Load(oTask.ID);
            Assert.Equal(s_Saved, oBack.Details);
            // Saving through the dialog stores the category without the trailing semicolon, and no
            // category ending in a semicolon is added to the list.
            Assert.Equal(s_Category, oBack.Category);
            Assert.DoesNotContain(new BO.Categories(LUT_TYPES.LUT_TYPE_CATEGORY), _C => _C.Description == s_Category + ";");
        }

        [Fact]
        public void A_cost_is_saved_and_one_without_its_item_is_refused()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Cost oCost = new BO.Cost(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            // Total alone is refused; with no item the dialog reports the error and no change item
            // comes back.
            Assert.Null(Save<CostDetail>(PARENT_TYPES.PARENT_TYPE_COST, oCost, _D => Number(_D, "Total", 60)));
            Assert.Equal("Must specify the item", ms_Error);
            // The refused save leaves the business object new, so the same object can be saved
            // again below.
            Assert.True(oCost.IsNew);

            // The same object is saved a second time, now with its item filled in.
            AssertItem(Save<CostDetail>(PARENT_TYPES.PARENT_TYPE_COST, oCost, _D => { Text(_D, "Item", "Tyre"); Number(_D, "Total", 60); }), DataChangeTypes.Cost, oCost.ID);
            BO.Cost oBack = new BO.Cost();
            oBack.Load(oCost.ID);
            Assert.Equal(new object[] { "Tyre", 60m, oCar.ID }, new object[] { oBack.Item, oBack.Amount, oBack.ParentID });
        }

        [Fact]
        public void A_reminder_is_saved_for_its_vehicle()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Reminder oReminder = new BO.Reminder(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            AssertItem(Save<Forms.Dialogue.Reminder>(PARENT_TYPES.PARENT_TYPE_REMINDER, oReminder, _D => Text(_D, "Subject", "Wipers")), DataChangeTypes.Reminder, oReminder.ID);
            BO.Reminder oBack = new BO.Reminder();
            oBack.Load(oReminder.ID);
            Assert.Equal(new object[] { "Wipers", oCar.ID }, new object[] { oBack.Subject, oBack.ParentID });
        }

        [Fact]
        public void A_contact_is_saved_with_its_list_name()
        {
            BO.Contact oContact = new BO.Contact();
            AssertItem(Save<ContactDetails>(PARENT_TYPES.PARENT_TYPE_CONTACT, oContact, _D => { Text(_D, "List name", "Smith Motors"); Text(_D, "Telephone", "0123"); }), DataChangeTypes.Contact, oContact.ID);
            BO.Contact oBack = new BO.Contact();
            oBack.Load(oContact.ID);
            Assert.Equal(new object[] { "Smith Motors", "0123" }, new object[] { oBack.ListName, oBack.Telephone });
        }

        [Fact]
        public void An_owner_is_saved_and_dates_out_of_order_are_refused()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Owner oOwner = new BO.Owner { CarID = oCar.ID };
            Assert.Null(Save<OwnerDetail>(PARENT_TYPES.PARENT_TYPE_OWNER, oOwner, _D =>
            {
                // A from-date a year after the to-date must be refused with the message below.
                Helpers.Field<DateTimePicker>(_D, "Date from").Value = new DateTime(2020, 1, 1);
                Helpers.Field<DateTimePicker>(_D, "Date to").Value = new DateTime(2019, 1, 1);
            }));
            Assert.Equal("Date From must be before Date To", ms_Error);

            // A fresh dialog for the same owner; only the from-date and owner number are set this
            // time.
            AssertItem(Save<OwnerDetail>(PARENT_TYPES.PARENT_TYPE_OWNER, oOwner, _D =>
            {
                Helpers.Field<DateTimePicker>(_D, "Date from").Value = new DateTime(2018, 1, 1);
                Number(_D, "Owner number", 2);
            }), DataChangeTypes.Owner, oOwner.ID);
            BO.Owner oBack = new BO.Owner();
            oBack.Load(oOwner.ID);
            Assert.Equal(new object[] { oCar.ID, 2, new DateTime(2018, 1, 1) }, new object[] { oBack.CarID, oBack.OwnerNumber, oBack.DateFrom });
        }

        [Fact]
        public void A_road_tax_record_is_saved_with_its_cost()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.VEDRecord oRecord = new BO.VEDRecord { CarID = oCar.ID };
            // Months is stored as the record's Duration.
            AssertItem(Save<VEDDetail>(PARENT_TYPES.PARENT_TYPE_VED, oRecord, _D => { Number(_D, "Cost", 150); Number(_D, "Months", 12); }), DataChangeTypes.VED, oRecord.ID);
            BO.VEDRecord oBack = new BO.VEDRecord();
            oBack.Load(oRecord.ID);
            Assert.Equal(new object[] { oCar.ID, 150m, 12 }, new object[] { oBack.CarID, oBack.Cost, oBack.Duration });
        }

        [Fact]
        public void A_policy_is_saved_with_the_vehicles_ticked()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0);
            AssertItem(Save<Forms.Dialogue.InsurancePolicy>(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, oPolicy, _D =>
            {
                Text(_D, "Policy number", "P-42");
                Number(_D, "Premium", 300);
                // Each grid row's Tag holds a vehicle ID; this test's car is picked out by that
                // tag.
                DataGridViewRow oRow = Helpers.Field<DataGridView>(_D, "Vehicles").Rows.Cast<DataGridViewRow>().Single(_R => (int)_R.Tag == oCar.ID);
                // Column 0 is the tick that links the vehicle, and column 2 holds the mileage
                // stored on its car policy.
                oRow.Cells[0].Value = true;
                oRow.Cells[2].Value = 5000;
            }), DataChangeTypes.InsurancePolicy, oPolicy.ID);
            BO.InsurancePolicy oBack = new BO.InsurancePolicy(oPolicy.ID);
            Assert.Equal(new object[] { "P-42", 300m }, new object[] { oBack.PolicyNumber, oBack.Premium });
            // Exactly one car policy must exist, carrying the ticked car and the mileage typed in
            // column 2.
            Assert.Equal(new[] { oCar.ID, 5000 }, new[] { oBack.CarPolicies.Single().CarID, oBack.CarPolicies.Single().Mileage });
        }

        [Fact]
        public void A_contact_added_in_the_contact_pick_is_listed_returned_and_in_the_open_Contacts_section_and_the_vehicles_live_contacts_are_offered()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // Names and the keeper's category carry the new car's registration, so these records
            // can be told apart from those of other tests.
            BO.Contact oKeeper = new BO.Contact { ListName = "Keeper " + oCar.Registration, Categories = "Keeper" + oCar.Registration };
            oKeeper.Save();
            // A live policy's insurer is offered; a deleted policy's insurer and a deleted task's supplier are not.
            BO.Contact oInsurer = new BO.Contact { ListName = "Insurer " + oCar.Registration }, oLapsed = new BO.Contact { ListName = "Lapsed " + oCar.Registration }, oSupplier = new BO.Contact { ListName = "Supplier " + oCar.Registration };
            foreach (BO.Contact oContact in new[] { oInsurer, oLapsed, oSupplier })
                oContact.Save();
            foreach (BO.Contact oWith in new[] { oInsurer, oLapsed })
            {
                BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0) { InsurerID = oWith.ID };
                oPolicy.CarPolicies.NewCarPolicy(oCar.ID);
                oPolicy.Save();
                // The lapsed insurer's policy is saved against the car and then deleted.
                if (oWith == oLapsed) oPolicy.Delete();
            }
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Scrapped" };
            oTask.Save();
            // The supplier is linked only through a cost on a task that is deleted next.
            new BO.Cost(oTask.ID, PARENT_TYPES.PARENT_TYPE_TASK) { Item = "Part", Quantity = 1, Amount = 5, SupplierContactID = oSupplier.ID }.Save();
            oTask.Delete();
            new BO.Owner { CarID = oCar.ID, ContactID = oKeeper.ID, OwnerNumber = 1, DateFrom = new DateTime(2001, 1, 1) }.Save();
            // A contacts filter that selects by the keeper's category; only the keeper should
            // match it.
            BO.Filter.Filter oKeepers = new BO.Filter.Filter(FILTER_TYPES.CONTACTS) { Name = "Keepers " + oCar.Registration, FilterByCarCategories = true, SelectedCarCategories = oKeeper.Categories };
            oKeepers.Save();
            // The contact cache is reset after the contacts above were saved directly.
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_CONTACT);
            Forms.MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(Forms.formSetTypes.Contact);
            string s_New = "Added " + oCar.Registration;
            // The Contacts section's saved filter is chosen, and the pick opens with it.
            Properties.Settings.Default.Filter_Contacts = oKeepers.ID;
            string[] a_Filters = null;
            string s_Opened = null;
            // Lists read inside the pick are kept in locals and asserted only after the pick has
            // closed.
            RO.Contact[] a_Opened = null, a_ForCar = null, a_AfterAdd = null;
            Helpers.Answer<Forms.Popup.SelectContact>(_P =>
            {
                ComboBox cmb = Helpers.Find<ComboBox>(_P, "cmb_Filter");
                s_Opened = cmb.Text;
                a_Opened = Helpers.Find<ListBox>(_P, "lst_Contacts").Items.Cast<RO.Contact>().ToArray();
                a_Filters = cmb.Items.Cast<object>().Select(_I => cmb.GetItemText(_I)).ToArray();
                // Switching to the per-vehicle filter replaces the list; a_ForCar records it
                // before a contact is added.
                cmb.SelectedItem = cmb.Items.Cast<object>().Single(_I => cmb.GetItemText(_I) == "~Contacts for this vehicle~");
                a_ForCar = Helpers.Find<ListBox>(_P, "lst_Contacts").Items.Cast<RO.Contact>().ToArray();
                Helpers.Answer<ContactDetails>(_D => { Text(_D, "List name", s_New); _D.DoSave(); });
                // The private add handler is invoked directly; the ContactDetails answer
                // registered just before fills and saves the new contact.
                Helpers.Private(_P, "cmd_Add_Click", null, EventArgs.Empty);
                a_AfterAdd = Helpers.Find<ListBox>(_P, "lst_Contacts").Items.Cast<RO.Contact>().ToArray();
                // Setting OK closes the pick so GetSelection returns the contact it holds.
                _P.DialogResult = DialogResult.OK;
            });
            int i_Picked = new Forms.Popup.SelectContact().GetSelection(0, oCar.ID);
            // The setting and the main window are put back before the assertions, so a failing
            // assertion does not leave them changed for later tests.
            Properties.Settings.Default.Filter_Contacts = 0;
            Helpers.HideMainWindow();
            Assert.Equal("Keepers " + oCar.Registration, s_Opened);
            Assert.Equal(new[] { oKeeper.ID }, a_Opened.Select(_C => _C.ID));
            // The added contact must appear in the Contacts section already open in the main
            // window.
            Assert.Contains(frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Contacts>().Single().ContactList, _C => _C.ID == i_Picked);
            Assert.Contains("Keepers " + oCar.Registration, a_Filters);
            // Only the live policy's insurer and the owner are offered for the vehicle, in that
            // order; the lapsed insurer and the deleted task's supplier are left out.
            Assert.Equal(new[] { oInsurer.ID, oKeeper.ID }, a_ForCar.Select(_C => _C.ID));
            // The chosen filter still holds after the add, with the added contact shown beside it.
            Assert.Equal(new[] { oInsurer.ID, oKeeper.ID, i_Picked }, a_AfterAdd.Select(_C => _C.ID));
            Assert.Equal(s_New, CacheData.Instance.get_ROContact(i_Picked).ListName);
        }

        [Fact]
        public void A_gallery_and_a_picture_in_it_are_saved()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Gallery oGallery = new BO.Gallery { ParentID = oCar.ID, ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE };
            AssertItem(Save<GalleryDetail>(PARENT_TYPES.PARENT_TYPE_GALLERY, oGallery, _D => Text(_D, "Name", "Restoration")), DataChangeTypes.Gallery, oGallery.ID);

            BO.Picture oPicture = new BO.Picture(oGallery.ID, PARENT_TYPES.PARENT_TYPE_GALLERY);
            // A blank 64 by 48 bitmap is given as the picture's image along with its caption.
            AssertItem(Save<PictureDetail>(PARENT_TYPES.PARENT_TYPE_PICTURE, oPicture, _D => { Text(_D, "Caption", "Before"); _D.NewImage = new Bitmap(64, 48); }), DataChangeTypes.Picture, oPicture.ID);
            BO.Pictures oPictures = new BO.Pictures();
            oPictures.Load(oGallery.ID);
            // Loading the gallery's pictures must give exactly the one picture just saved.
            Assert.Equal("Before", oPictures.Single().Caption);
        }

        [Fact]
        public void A_price_guide_source_and_a_guide_from_it_are_saved_and_the_vehicle_dialog_links_it_with_a_whole_BHP()
        {
            BO.PriceGuideSource oSource = new BO.PriceGuideSource();
            AssertItem(Save<Forms.Dialogue.PriceGuideSource>(PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE, oSource, _D =>
            {
                Text(_D, "Name", "Classic Monthly");
                Text(_D, "Value 1 caption", "Concours");
                Helpers.Field<CalvoVex.LineColourSelection>(_D, "Value 1 colour").Color = Color.Red;
            }), DataChangeTypes.PriceGuideSource, oSource.ID);
            BO.PriceGuideSource oSourceBack = new BO.PriceGuideSource();
            oSourceBack.Load(oSource.ID);
            // Colours are compared by ARGB value because Color equality also compares whether the
            // colour was named, so a reloaded red would not equal Color.Red.
            Assert.Equal(Color.Red.ToArgb(), oSourceBack.ColourCondition1.ToArgb());

            BO.PriceGuide oGuide = new BO.PriceGuide { PriceGuideSourceID = oSource.ID };
            AssertItem(Save<PriceGuideDetails>(PARENT_TYPES.PARENT_TYPE_PRICEGUIDE, oGuide, _D => Text(_D, "Make / Model", "Mini 1000")), DataChangeTypes.PriceGuide, oGuide.ID);
            BO.PriceGuide oBack = new BO.PriceGuide();
            oBack.Load(oGuide.ID);
            Assert.Equal(new object[] { "Mini 1000", oSource.ID }, new object[] { oBack.MakeModel, oBack.PriceGuideSourceID });

            // A vehicle is linked to the guide, in condition 2.5 of 3.
            BO.Vehicle oCar = Helpers.NewCar();
            // The change item returned here is not checked; the reload below is what is tested.
            Save<VehicleDetail>(PARENT_TYPES.PARENT_TYPE_VEHICLE, oCar, _D =>
            {
                ComboBox cmb = Helpers.Field<ComboBox>(_D, "Price guide");
                // The price guide combo holds ComboItem entries, and the one for the new guide is
                // found by its ID.
                cmb.SelectedItem = cmb.Items.Cast<Controls.Combos.ComboItem>().Single(_I => _I.ID == oGuide.ID);
                Number(_D, "Condition (1 to 3)", 2.5m);
                // A decimal pasted in is stored whole, as the import reads it.
                Helpers.Field<NumberBox>(_D, "BHP").Text = "75.5";
            });
            BO.Vehicle oLinked = new BO.Vehicle();
            oLinked.Load(oCar.ID);
            // Condition 2.5 is stored as 250, a hundred times the value entered.
            Assert.Equal(new[] { oGuide.ID, 250 }, new[] { oLinked.PriceGuideID, oLinked.PriceGuideCondition });
            // The pasted "75.5" comes back as 75.
            Assert.Equal(75f, oLinked.BHP);
        }
    }
}
