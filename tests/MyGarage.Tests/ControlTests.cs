/*
 * Runs the program's forms and controls inside xUnit tests and checks what they show, what they
 * save and what they keep between openings. Most tests either take the shared main window through
 * Helpers.MainWindow, or create a control alone and host it in a window of its own. They fill in
 * the dialogs a control opens by registering an answer with Helpers before the call that shows the
 * dialog. Changes a control raises through OnDataChanged are captured and handed back to that
 * control, so each step sees its own saves. xUnit builds a fresh instance for every test, so the
 * constructor and Dispose run around each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyGarage.Forms;
using MyGarage.General;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// The program's controls and popups: each opens with its resources, the tables show the
    /// rows of a vehicle, the saved-filter panel narrows its list, the mileage chart popup keeps
    /// its choices and the time line draws a row per vehicle.
    /// </summary>
    public class ControlTests : System.IDisposable
    {
        /// <summary>
        /// xUnit constructs this class once per test, so startup runs before every test, not once
        /// for the class.
        /// </summary>
        public ControlTests()
        {
            Startup.DoStartup();
        }

        /// <summary>
        /// Called after every test, so a main window a test used is hidden before the next one
        /// starts.
        /// </summary>
        public void Dispose()
        {
            Helpers.HideMainWindow();
        }

        /// <summary>
        /// Creates every concrete Windows Forms control type from the program assembly and the
        /// NumberBox assembly that can be built without arguments, hosts each one in a shown form
        /// and collects each failure instead of stopping at the first.
        /// </summary>
        [Fact]
        public void Every_control_and_popup_opens_with_its_resources()
        {
            List<string> a_Failed = new List<string>();
            int i_Opened = 0;
            foreach (Type _Type in new[] { typeof(Forms.MainForm).Assembly, typeof(CalvoVex.NumberBox.NumberBox).Assembly }.SelectMany(_A => _A.GetTypes()))
            {
                // Skips types Activator cannot build: non-controls, abstract or open generic
                // types, and types with no public parameterless constructor. It also skips the
                // main window and every wizard derived from BaseWizard.
                if (!typeof(Control).IsAssignableFrom(_Type) || _Type.IsAbstract || _Type.ContainsGenericParameters
                    || _Type.GetConstructor(Type.EmptyTypes) == null || _Type == typeof(Forms.MainForm)
                    || typeof(Wizards.Common.BaseWizard).IsAssignableFrom(_Type)) continue;
                try
                {
                    // Disposing the host also disposes the control added to it, so each type is
                    // released before the next is built.
                    using (Form oHost = new Form { ShowInTaskbar = false })
                    {
                        Control oControl = (Control)Activator.CreateInstance(_Type);
                        Form oForm = oControl as Form;
                        // A Form can only be added to another control's collection once it is no
                        // longer top-level; otherwise Controls.Add throws.
                        if (oForm != null) oForm.TopLevel = false;
                        oHost.Controls.Add(oControl);
                        oHost.Show();
                        // Pumps the pending window messages so load, layout and paint handlers run
                        // inside the try and their exceptions are caught for this type.
                        Application.DoEvents();
                        i_Opened++;
                    }
                }
                catch (Exception e)
                {
                    // Activator wraps an exception thrown by a constructor in a
                    // TargetInvocationException, so the inner message is the one that names the
                    // real cause.
                    a_Failed.Add(_Type.FullName + ": " + (e.InnerException ?? e).Message);
                }
            }
            Assert.Empty(a_Failed);
            // A count of 100 or fewer fails, so a type filter that skipped nearly everything
            // cannot pass with an empty failure list.
            Assert.True(i_Opened > 100, i_Opened + " opened");
        }
    
        /// <summary>
        /// Counts the data rows of the first DataGridView under the parent. The placeholder row a
        /// grid shows for adding a new row is left out, so an empty table counts 0.
        /// </summary>
        private static int GridRows(Control _Parent)
        {
            return Helpers.OfType<DataGridView>(_Parent).Rows.Cast<DataGridViewRow>().Count(_R => !_R.IsNewRow);
        }

        [Fact]
        public void A_vehicle_panel_shows_its_fuel_costs_and_owners_in_their_tables()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // Two fill-ups on 1 and 2 January 2024, at 1100 and 1200 on the odometer, so the fuel
            // table should hold exactly 2 rows.
            for (int i = 0; i < 2; i++)
                new BO.Fuel { CarID = oCar.ID, DateStamp = new DateTime(2024, 1, 1 + i), Litres = 30, Price = 1.5m, Milage = 1100 + i * 100, FuelTypeID = 1 }.Save();
            new BO.Cost(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Item = "Wax", Quantity = 1, Amount = 12 }.Save();
            BO.Contact oContact = new BO.Contact { ListName = "First Keeper" };
            oContact.Save();
            new BO.Owner { CarID = oCar.ID, ContactID = oContact.ID, OwnerNumber = 1, DateFrom = new DateTime(2001, 1, 1) }.Save();

            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Vehicles);
            // DisplayRHS returns the right-hand panel it shows; the cast relies on the Vehicle
            // entry returning a Forms.RHS.Vehicle.
            Forms.RHS.Vehicle oPanel = (Forms.RHS.Vehicle)frm.ActiveFormSet.DisplayRHS(formSet_RHS.Vehicle);
            oPanel.Show(oCar.ID);
            // Leaving the notes box, where the panel may have put the focus, asks whether to save
            // them: not this time.
            Timer oNotes = Helpers.AnswerMessage(_Text => { }, DialogResult.No);
            // Each tab is selected before its table is read, so the table on that tab is the one
            // checked.
            TabControl oTabs = Helpers.Find<TabControl>(oPanel, "tabControl1");
            oTabs.SelectedTab = Helpers.Find<TabPage>(oPanel, "tab_Fuel");
            Assert.Equal(2, GridRows(Helpers.OfType<Controls.Window.FuelTable>(oPanel)));
            oTabs.SelectedTab = Helpers.Find<TabPage>(oPanel, "tab_Costs");
            Assert.Equal(1, GridRows(Helpers.OfType<Controls.Window.CostsTable>(oPanel)));
            oTabs.SelectedTab = Helpers.Find<TabPage>(oPanel, "tab_Owners");
            DataGridView oOwners = Helpers.OfType<DataGridView>(Helpers.OfType<Controls.Window.OwnersTable>(oPanel));
            // The second cell of the first owner row holds the contact's list name as the table
            // shows it.
            Assert.Equal("First Keeper", oOwners.Rows[0].Cells[1].Value);
            // The answering timer stays alive through all three tab changes and is disposed only
            // after the last check.
            oNotes.Dispose();
        }

        [Fact]
        public void A_saved_fuel_filter_chosen_again_narrows_the_fuel_list()
        {
            // A second car with its own fill-up means a list narrowed to the first car drops from
            // two entries to one.
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Vehicle oOther = Helpers.NewCar();
            new BO.Fuel { CarID = oCar.ID, DateStamp = new DateTime(2024, 3, 1), Litres = 30, Price = 1.5m, Milage = 1100, FuelTypeID = 1 }.Save();
            new BO.Fuel { CarID = oOther.ID, DateStamp = new DateTime(2024, 3, 2), Litres = 30, Price = 1.5m, Milage = 1100, FuelTypeID = 1 }.Save();
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_VEHICLE);

            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Fuel);
            // The Fuels collection of the fuel panel is the list the filter panel drives; the
            // checks below watch its Count.
            BO.Fuels oFuels = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Fuel>().Single().Fuels;
            Controls.Filter.Filter oPanel = Helpers.OfType<Controls.Filter.Filter>(frm.ActiveFormSet.NaviPanel);
            oPanel.BOFilter = oPanel.BOFilter;
            // Finds the vehicle combo as the first ComboBox in the first flow panel that holds
            // more than two controls.
            ComboBox cmb_Vehicle = oPanel.Controls.Cast<Control>().OfType<FlowLayoutPanel>().First(_P => _P.Controls.Count > 2).Controls.OfType<ComboBox>().First();
            cmb_Vehicle.SelectedItem = cmb_Vehicle.Items.Cast<Controls.Combos.ComboItem>().Single(_I => _I.ID == oCar.ID);
            // The list follows a filter change only after a delay, so the count is polled rather
            // than read at once.
            Assert.True(Helpers.WaitFor(() => oFuels.Count == 1), "the list follows the filter");
            BO.Vehicle oNew = Helpers.NewCar();
            // OnDropDown is protected on ComboBox, so reflection opens it. The check shows that
            // opening the list adds a car created after it was filled, and that the chosen car
            // stays selected.
            typeof(ComboBox).GetMethod("OnDropDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(cmb_Vehicle, new object[] { EventArgs.Empty });
            Assert.Contains(cmb_Vehicle.Items.Cast<Controls.Combos.ComboItem>(), _I => _I.ID == oNew.ID);
            Assert.Equal(oCar.ID, ((Controls.Combos.ComboItem)cmb_Vehicle.SelectedItem).ID);

            string s_Name = "Only " + oCar.Registration;
            // The answer is registered before the Save... click, because the popup that click
            // opens is modal and blocks until it closes.
            Helpers.Answer<Forms.Popup.SaveFilter>(_P =>
            {
                Helpers.Find<TextBox>(_P, "txt_FilterName").Text = s_Name;
                Helpers.Find<Button>(_P, "cmd_Save").PerformClick();
            });
            // The filter panel's buttons are found by their captions inside its flow panels;
            // Single fails if a caption is missing or repeated.
            oPanel.Controls.Cast<Control>().OfType<FlowLayoutPanel>().SelectMany(_P => _P.Controls.OfType<Button>()).Single(_B => _B.Text == "Save...").PerformClick();
            oPanel.Controls.Cast<Control>().OfType<FlowLayoutPanel>().SelectMany(_P => _P.Controls.OfType<Button>()).Single(_B => _B.Text == "Clear").PerformClick();
            // Clearing brings back the other car's fuel too, so more than one entry shows the
            // vehicle filter is gone.
            Assert.True(Helpers.WaitFor(() => oFuels.Count > 1), "cleared, every vehicle's fuel");

            ComboBox cmb_Saved = oPanel.Controls.OfType<ComboBox>().Single();
            // The saved-filter combo lists filters by name, so the one just saved is picked by the
            // name typed into the popup.
            cmb_Saved.SelectedItem = cmb_Saved.Items.Cast<Controls.Combos.ComboItem>().Single(_I => _I.ToString() == s_Name);
            Assert.True(Helpers.WaitFor(() => oFuels.Count == 1 && oFuels[0].CarID == oCar.ID), "the saved filter narrows the list again");
        }

        [Fact]
        public void The_mileage_chart_popup_keeps_its_choices_for_the_vehicle()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // The first opening sets owners on, a date range from 1 May 2010 and 14 days, then
            // confirms with OK.
            Helpers.Answer<Forms.Popup.MileageChartFilter>(_P =>
            {
                Helpers.Find<CheckBox>(_P, "chk_Owners").Checked = true;
                Helpers.Find<CheckBox>(_P, "chk_DateRange").Checked = true;
                Helpers.Find<DateTimePicker>(_P, "dt_From").Value = new DateTime(2010, 5, 1);
                Helpers.Find<CalvoVex.NumberBox.NumberBox>(_P, "txt_StartTaskDays").Value = 14;
                Helpers.Find<Button>(_P, "cmdOK").PerformClick();
            });
            // ShowDialog blocks until the answer closes the popup, so the assertion sees its
            // result.
            Assert.Equal(DialogResult.OK, new Forms.Popup.MileageChartFilter().ShowDialog(oCar.ID));

            object[] a_Kept = null;
            Helpers.Answer<Forms.Popup.MileageChartFilter>(_P =>
            {
                // Reads the choices back as the popup shows them on its second opening. The date
                // is cut to midnight so it compares equal to the date that was set.
                a_Kept = new object[] { Helpers.Find<CheckBox>(_P, "chk_Owners").Checked, Helpers.Find<CheckBox>(_P, "chk_DateRange").Checked,
                    Helpers.Find<DateTimePicker>(_P, "dt_From").Value.Date, (decimal)Helpers.Find<CalvoVex.NumberBox.NumberBox>(_P, "txt_StartTaskDays").Value };
                // Cancelling closes the second opening without saving anything over the choices
                // being checked.
                _P.DialogResult = DialogResult.Cancel;
            });
            new Forms.Popup.MileageChartFilter().ShowDialog(oCar.ID);
            // The four values are compared in order: owners flag, date-range flag, start date and
            // the day count as a decimal.
            Assert.Equal(new object[] { true, true, new DateTime(2010, 5, 1), 14m }, a_Kept);
        }

        [Fact]
        public void A_vehicles_notes_ask_to_be_saved_only_once_the_user_changed_them()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Vehicles);
            Forms.RHS.Vehicle oPanel = (Forms.RHS.Vehicle)frm.ActiveFormSet.DisplayRHS(formSet_RHS.Vehicle);
            oPanel.Show(oCar.ID);
            string s_Asked = null;
            // Every message shown while the timer runs is recorded in s_Asked and answered Yes.
            Timer oAnswer = Helpers.AnswerMessage(_Text => s_Asked = _Text, DialogResult.Yes);
            // Runs the notes box's validating handler by reflection with the notes unchanged. No
            // question may be asked, so s_Asked stays null.
            Helpers.Private(oPanel, "txt_Notes_Validating", oPanel, new System.ComponentModel.CancelEventArgs());
            Assert.Null(s_Asked);

            ((CalvoVex.RTF.RTFEditor)Helpers.PrivateField(oPanel, "txt_Notes")).Text = "Needs tyres";
            // Validates again after the text changed, so the question about changed notes must now
            // appear.
            Helpers.Private(oPanel, "txt_Notes_Validating", oPanel, new System.ComponentModel.CancelEventArgs());
            Assert.StartsWith("The notes have changed", s_Asked);
            // Answering Yes should have saved the notes, so the car is loaded fresh from the store
            // rather than read from the panel.
            oCar.Load(oCar.ID);
            Assert.Contains("Needs tyres", oCar.Notes);
        }

        [Fact]
        public void A_gallery_window_shows_added_pictures_in_their_order_and_keeps_their_images()
        {
            DataChanged.DCItems oGalleryChange = new DataChanged.DCItems();
            oGalleryChange.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Gallery, 1));
            new Controls.Gallery.GalleryList().UpdateFromDataChange(oGalleryChange);

            // Gallery names carry a fresh registration so they don't clash with galleries earlier
            // tests left behind.
            BO.Gallery oGallery = new BO.Gallery { Name = "Shed " + Helpers.NewReg() };
            oGallery.Save();
            BO.Gallery oOther = new BO.Gallery { Name = "Barn " + Helpers.NewReg() };
            oOther.Save();
            Controls.Window.Gallery oWindow = new Controls.Window.Gallery { Dock = DockStyle.Fill };
            using (Form frm = new Form { Size = new System.Drawing.Size(800, 600) })
            {
                frm.Controls.Add(oWindow);
                frm.Show();
                oWindow.GalleryObject = oGallery;
                // Once a gallery is set, the button panel must lie at or below the window's top
                // edge.
                Assert.True(Helpers.Find<Panel>(oWindow, "pnl_Buttons").Top >= 0);
                DataChanged.DCItems oChanged = null;
                oWindow.OnDataChanged += (_S, _Items) => oChanged = _Items;
                // Adds one picture through the window's Add button. The dialog gets a caption and
                // a blank 64 by 48 bitmap, with "Keep the image in a file" off, and the change the
                // window raises is handed back to it.
                Action<string> AddPicture = s_Caption =>
                {
                    Helpers.Answer<Forms.Dialogue.PictureDetail>(_D =>
                    {
                        Helpers.Field<TextBox>(_D, "Caption").Text = s_Caption;
                        Helpers.Field<CheckBox>(_D, "Keep the image in a file").Checked = false;
                        _D.NewImage = new System.Drawing.Bitmap(64, 48);
                        _D.DoSave();
                    });
                    Helpers.Private(oWindow, "cmd_Add_Click", null, EventArgs.Empty);
                    oWindow.UpdateFromDataChanged(oChanged);
                };
                // The thumbnails are read from the window's control tree in the order it holds
                // them, so the list's order is the order shown.
                Func<List<Controls.Gallery.ThumbPicture>> Thumbs = () => Helpers.All(oWindow).OfType<Controls.Gallery.ThumbPicture>().ToList();
                Action<string> Move = s_Handler =>
                {
                    // Cleared first, so a change captured by an earlier step is not applied again
                    // if this handler raises none.
                    oChanged = null;
                    // The menu handler runs on the last thumbnail only.
                    Helpers.Private(Thumbs().Last(), s_Handler, null, EventArgs.Empty);
                    oWindow.UpdateFromDataChanged(oChanged);
                };

                // A picture added after one moved later still comes last.
                AddPicture("Shot 0");
                // Moving the only picture later, twice, must not push its sequence past a picture
                // added afterwards.
                Move("sequenceAfterToolStripMenuItem_Click");
                Move("sequenceAfterToolStripMenuItem_Click");
                AddPicture("Shot 1");
                Assert.Equal(new[] { "Shot 0", "Shot 1" }, Thumbs().Select(_T => _T.Picture.Caption));

                // The second picture, never shown large, goes before the first and keeps its image.
                Controls.Gallery.ThumbPicture oSecond = Thumbs()[1];
                // The last thumbnail is Shot 1, so moving it before swaps the pair.
                Move("sequenceBeforeToolStripMenuItem_Click");
                Assert.Equal(new[] { "Shot 1", "Shot 0" }, Thumbs().Select(_T => _T.Picture.Caption));
                BO.Picture oStored = new BO.Picture();
                // Loading the picture from the store shows its image survived the reorder, even
                // though the full-size view never loaded it.
                oStored.Load(oSecond.Picture.ID);
                Assert.NotNull(oStored.MainImage);

                // The gallery chooser picks the second gallery and confirms. This answer is
                // registered before the Move menu handler that opens the chooser.
                Helpers.Answer<Forms.Dialogue.SelectGallery>(_D =>
                {
                    ListBox lst = Helpers.OfType<ListBox>(_D);
                    lst.SelectedItem = lst.Items.Cast<Controls.Combos.ComboItem>().Single(_I => _I.ID == oOther.ID);
                    _D.DialogResult = DialogResult.OK;
                });
                // The first thumbnail is now Shot 1, the picture held in oSecond, so its stored
                // parent must become the other gallery.
                Helpers.Private(Thumbs()[0], "mnu_pics_Move_Click", null, EventArgs.Empty);
                oStored.Load(oSecond.Picture.ID);
                Assert.Equal(oOther.ID, oStored.ParentID);
            }
        }

        /// <summary>
        /// Hosts a control in a window of its own, as a panel would.
        /// </summary>
        private static Form Host(Control _Control)
        {
            // The caller owns the returned form and disposes it. Disposing the form also disposes
            // the hosted control.
            Form frm = new Form { Size = new System.Drawing.Size(800, 600) };
            _Control.Dock = DockStyle.Fill;
            frm.Controls.Add(_Control);
            frm.Show();
            return frm;
        }

        [Fact]
        public void A_vehicles_task_table_shows_the_stored_tasks_keeps_a_saved_task_selected_and_a_deleted_filter_gives_way_to_all()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            Controls.Window.TaskTable oTable = new Controls.Window.TaskTable();
            using (Host(oTable))
            {
                oTable.ShowVehicleTaskFilter(oCar.ID);
                // The filter loads the list a moment later, from a timer.
                Assert.True(Helpers.WaitFor(() => (bool)Helpers.PrivateField(oTable.Tasks, "mb_ByFilter")));
                DataChanged.DCItems oChanged = null;
                oTable.OnDataChanged += (_S, _Items) => oChanged = _Items;
                // The registration makes the category name unique to this test's car.
                string s_Category = "Bodywork " + oCar.Registration;
                Helpers.Answer<Forms.Dialogue.TaskDetails>(_D =>
                {
                    Helpers.Field<TextBox>(_D, "Subject").Text = "Brakes";
                    Helpers.Field<ComboBox>(_D, "Category").Text = s_Category;
                    _D.DoSave();
                });
                // The add button's private click handler opens the task dialog answered above,
                // which saves Brakes under the new category.
                Helpers.Private(oTable, "cmd_Add_Click", null, EventArgs.Empty);
                // The change goes to the cache before the table, so the new category is in
                // CacheData's task categories when the table and the check below read them.
                CacheData.Instance.DataChanged(oChanged);
                oTable.UpdateFromDataChanged(oChanged);
                // Under Mono the grid is built again from the list around every dialog.
                oTable.Refresh();
                // An empty list hides the grid.
                Func<IEnumerable<object>> Subjects = () => Helpers.OfType<DataGridView>(oTable).Rows.Cast<DataGridViewRow>().Where(_R => _R.DataGridView.Visible).Select(_R => _R.Cells[4].Value);
                Assert.Contains("Brakes", Subjects());
                Assert.Contains(CacheData.Instance.TaskCategories, _C => _C.Description == s_Category);

                // A task saved with a later date moves up the list and stays the one selected.
                BO.Task oWipers = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Wipers", DateStamp = new DateTime(2001, 1, 1) };
                oWipers.Save();
                oTable.Tasks.Reload();
                oTable.Refresh();
                Controls.Component.MyGGrid grd = Helpers.OfType<Controls.Component.MyGGrid>(oTable);
                // Clearing first leaves Wipers as the only selected row.
                grd.ClearSelection();
                grd.SelectByID(oWipers.ID);
                // Tomorrow is later than any task added today, so Wipers should move to the top.
                oWipers.DateStamp = DateTime.Today.AddDays(1);
                oWipers.Save();
                DataChanged.DCItems oSaved = new DataChanged.DCItems();
                oSaved.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Task, oWipers.ID, oWipers, false, false));
                oTable.UpdateFromDataChanged(oSaved);
                Assert.Equal("Wipers", Subjects().First());
                // The first cell of a selected row holds the task ID, so the selection must be
                // Wipers alone.
                Assert.Equal(new object[] { oWipers.ID }, grd.SelectedRows.Cast<DataGridViewRow>().Select(_R => _R.Cells[0].Value));

                // This is the filter object the table uses itself, so saving and reloading below
                // apply it to the table.
                BO.Filter.Filter oFilter = oTable.Tasks.Filter;
                oFilter.Name = "None " + oCar.Registration;
                oFilter.FilterByTaskCategories = true;
                // A category whose name holds the task's category is not that category.
                oFilter.SelectedTaskCategories = s_Category + " and paint;";
                oFilter.Save();
                // The ID is kept to store this filter again after it has been deleted.
                int i_Deleted = oFilter.ID;
                // A second saved filter for vehicle tasks means the filter box still has items
                // once the first is deleted.
                new BO.Filter.Filter(FILTER_TYPES.VEHICLE_TASKS) { Name = "Kept " + oCar.Registration }.Save();
                oTable.Tasks.Reload();
                oTable.Refresh();
                // The category filter names no category the tasks have, so Brakes drops out.
                Assert.DoesNotContain("Brakes", Subjects());
                string[] a_Ticked = null;
                Helpers.Answer<Forms.Popup.VehicleTasksFilter>(_P =>
                {
                    a_Ticked = Helpers.Find<CheckedListBox>(_P, "cmbTaskCategories").CheckedItems.Cast<object>().Select(_I => _I.ToString()).ToArray();
                    // The delete confirmation is answered Yes. Its answer is registered inside the
                    // popup's handler, before the delete click that asks.
                    Helpers.AnswerMessage(_Text => { }, DialogResult.Yes);
                    Helpers.Find<Button>(_P, "cmd_Delete").PerformClick();
                });
                Helpers.Private(oTable, "cmd_EditFilter_Click", null, EventArgs.Empty);
                Assert.DoesNotContain(s_Category, a_Ticked);
                Assert.True(Helpers.WaitFor(() => Subjects().Contains("Brakes")), "all tasks again");
                // After the deletion the stored last filter for this car is 0.
                Assert.Equal(0, (int)Helpers.Private(oTable, "GetLastFilterID", oCar.ID));
                // With all tasks shown the box shows no filter chosen, not a saved one.
                ComboBox cmb_Filter = Helpers.Find<ComboBox>(oTable, "cmb_Filter");
                Assert.Equal(new object[] { -1, true }, new object[] { cmb_Filter.SelectedIndex, cmb_Filter.Items.Count > 0 });

                // Where the deleted filter is still the stored one (another car's), it gives way to
                // all tasks too.
                Helpers.Private(oTable, "SaveFilterID", i_Deleted);
                oTable.ShowVehicleTaskFilter(oCar.ID);
                Assert.Equal(-1, cmb_Filter.SelectedIndex);
                Assert.NotEqual(i_Deleted, oTable.Tasks.Filter.ID);
                Assert.True(Helpers.WaitFor(() => Subjects().Contains("Brakes")), "all tasks");
            }
        }

        [Fact]
        public void A_fuel_purchase_starts_with_its_cars_fuel_type_and_the_filtered_lists_keep_their_filter()
        {
            // The car's fuel type is not the first of the list, the one the filter shows is.
            int i_CarType = CacheData.Instance.FuelTypes.Last().ID, i_Shown = CacheData.Instance.FuelTypes.First().ID;
            BO.Vehicle oCar = Helpers.NewCar();
            oCar.FuelType = i_CarType;
            oCar.Save();
            BO.Fuels oFuels = new BO.Fuels();
            // The fuel list keeps only this car's entries of the type the filter names, not the
            // car's own type.
            oFuels.Filter.FilterByVehicle = true;
            oFuels.Filter.VehicleID = oCar.ID;
            oFuels.Filter.FilterByFuelType = true;
            oFuels.Filter.FuelType = i_Shown;
            Controls.Window.FuelTable oTable = new Controls.Window.FuelTable();
            Controls.Window.MPGTrend.MPGTrend_Multicar oTrend = new Controls.Window.MPGTrend.MPGTrend_Multicar();
            using (Host(oTable))
            using (Host(oTrend))
            {
                RO.Vehicles oCars = new RO.Vehicles();
                oCars.Filter.FilterByCarCategories = true;
                // The category text carries the registration, so the trend's car list matches this
                // car only, given the car's categories are set to the same text.
                oCars.Filter.SelectedCarCategories = "Nothing but " + oCar.Registration;
                oCar.Categories = oCars.Filter.SelectedCarCategories;
                oCar.Save();
                oCars.Load();
                oTrend.Cars = oCars;
                oFuels.Load();
                oTable.Fuels = oFuels;
                DataChanged.DCItems oChanged = null;
                oTable.OnDataChanged += (_S, _Items) => oChanged = _Items;
                // Three fill-ups 10, 9 and 8 days ago, at odometer readings 1000, 1400 and 1800.
                for (int i = 0; i < 3; i++)
                {
                    int i_Type = 0;
                    Helpers.Answer<Forms.Dialogue.FuelDetail>(_D =>
                    {
                        // Reads the fuel type the dialog starts with before anything else is set;
                        // it must be the car's type, not the filter's.
                        i_Type = ((Controls.Combos.ComboItem)Helpers.Field<ComboBox>(_D, "Fuel type").SelectedItem).ID;
                        Helpers.Field<CalvoVex.DatePicker.DatePicker>(_D, "Date").Value = DateTime.Today.AddDays(i - 10);
                        Helpers.Field<CalvoVex.NumberBox.NumberBox>(_D, "Quantity").Amount = 40;
                        Helpers.Field<CheckBox>(_D, "Filled the tank").Checked = true;
                        Helpers.Field<CalvoVex.NumberBox.NumberBox>(_D, "Odometer").Amount = 1000 + i * 400;
                        _D.DoSave();
                    });
                    Helpers.Private(oTable, "cmd_Add_Click", null, EventArgs.Empty);
                    // i_Type was set inside the answer, which ran while the click handler blocked.
                    Assert.Equal(i_CarType, i_Type);
                    oTable.UpdateFromDataChanged(oChanged);
                    oTrend.UpdateFromDataChanged(oChanged);
                }
                // Every new fill-up has the car's type, which the filter excludes, so an empty
                // list shows the filter was kept after each change.
                Assert.Empty(oFuels);
                // The trend draws a single data set for the one car its list holds.
                Assert.Single(Helpers.OfType<CalvoVex.TrendChart.Chart>(oTrend).TrendDataSets);
            }
        }

        [Fact]
        public void A_saved_filter_deleted_from_the_filter_pane_leaves_it_cleared_and_Save_as_New_writes_a_new_one()
        {
            // A saved gallery filter with a category ticked, so clearing is visible after
            // deletion.
            BO.Filter.Filter oFilter = new BO.Filter.Filter(FILTER_TYPES.GALLERIES) { Name = "Old " + Helpers.NewReg(), FilterByGalleryCategories = true, SelectedGalleryCategories = "Old" };
            oFilter.Save();
            int i_Old = oFilter.ID;
            Controls.Filter.Filter oPanel = new Controls.Filter.Filter { FilterType = PARENT_TYPES.PARENT_TYPE_GALLERY };
            using (Host(oPanel))
            {
                oPanel.BOFilter = oFilter;
                Button cmd_Save = Helpers.All(oPanel).OfType<Button>().Single(_B => _B.Text == "Save...");
                Helpers.Answer<Forms.Popup.SaveFilter>(_P =>
                {
                    Helpers.AnswerMessage(_Text => { }, DialogResult.Yes);
                    Helpers.Find<Button>(_P, "cmd_Delete").PerformClick();
                });
                // Save... opens the popup answered above, whose Delete button is confirmed with
                // Yes.
                cmd_Save.PerformClick();
                // After deletion the panel's filter object has no stored ID and its category
                // choice is off.
                Assert.Equal(0, oFilter.ID);
                Assert.False(oFilter.FilterByGalleryCategories);

                string s_New = "New " + Helpers.NewReg();
                Helpers.Answer<Forms.Popup.SaveFilter>(_P =>
                {
                    Helpers.Find<TextBox>(_P, "txt_FilterName").Text = s_New;
                    // The New button writes the filter as a separate record under the typed name.
                    Helpers.Find<Button>(_P, "cmd_New").PerformClick();
                });
                cmd_Save.PerformClick();
                Assert.NotEqual(0, oFilter.ID);
                // A new ID that differs from the deleted one shows a new record was written.
                Assert.NotEqual(i_Old, oFilter.ID);
            }
        }

        [Fact]
        public void The_fuel_filter_pane_takes_a_typed_count_units_and_categories_without_leaving_them()
        {
            BO.Filter.Filter oFilter = new BO.Filter.Filter(FILTER_TYPES.FUELS);
            Controls.Filter.Filter oPanel = new Controls.Filter.Filter { FilterType = PARENT_TYPES.PARENT_TYPE_FUEL };
            using (Host(oPanel))
            {
                oPanel.BOFilter = oFilter;
                CalvoVex.WMYSelection uc_Last = Helpers.OfType<CalvoVex.WMYSelection>(oPanel);
                // Typing and choosing set the filter at once, without the control losing focus;
                // the combo's third entry is chosen for the units.
                Helpers.OfType<CalvoVex.NumberBox.NumberBox>(uc_Last).Text = "10";
                Helpers.OfType<ComboBox>(uc_Last).SelectedIndex = 2;
                // Picks the one text box whose type is exactly TextBox, so subclasses in the panel
                // are left out.
                Helpers.All(oPanel).OfType<TextBox>().Single(_T => _T.GetType() == typeof(TextBox)).Text = "Family";
                // Compared in order: interval, units, categories text, and the category flag the
                // typed text turns on.
                Assert.Equal(new object[] { 10, 1, "Family", true }, new object[] { oFilter.LastInterval, oFilter.LastIntervalUnits, oFilter.SelectedCarCategories, oFilter.FilterByCarCategories });
            }
        }

        [Fact]
        public void The_Insurance_section_narrows_to_a_vehicle_and_an_insurer_opens_with_its_number_of_policies()
        {
            BO.Contact oInsurer = new BO.Contact { ListName = "Insurer " + Helpers.NewReg() };
            oInsurer.Save();
            List<BO.InsurancePolicy> o_Policies = new List<BO.InsurancePolicy>();
            foreach (BO.Vehicle oCar in new[] { Helpers.NewCar(), Helpers.NewCar() })
            {
                // The registration serves as the policy number. Each policy covers one of the two
                // new cars and both name the same insurer.
                BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0) { InsurerID = oInsurer.ID, PolicyNumber = oCar.Registration, StartDate = DateTime.Today, Expires = DateTime.Today.AddYears(1) };
                oPolicy.CarPolicies.NewCarPolicy(oCar.ID);
                oPolicy.Save();
                o_Policies.Add(oPolicy);
            }
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Insurance);
            Forms.RHS.Insurance oPanel = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Insurance>().Single();
            BO.Filter.Filter oFilter = oPanel.InsurancePolicies.Filter;
            oFilter.FilterByVehicle = true;
            oFilter.VehicleID = o_Policies[0].CarPolicies.Single().CarID;
            // The Insurance panel reloads after the filter changes, so the wait lasts until only
            // the first car's policy is listed.
            Assert.True(Helpers.WaitFor(() => oPanel.InsurancePolicies.Count == 1 && oPanel.InsurancePolicies[0].ID == o_Policies[0].ID), "the vehicle's policy only");
            // Selects that policy through the table's private handler, the same way a click on the
            // table does.
            Helpers.Private(oPanel, "uc_PolicyTable_PolicySelected", null, o_Policies[0].ID);
            Assert.True(Helpers.Find<CheckBox>(oPanel, "chk_ActiveOnly").Visible);
            // Turned off again, so the shared main window's Insurance panel is not left narrowed
            // to this car.
            oFilter.FilterByVehicle = false;

            BO.Insurer oBO = new BO.Insurer();
            oBO.Load(oInsurer.ID);
            TreeView.ViewNode oNode = new TreeView.ViewNode(new TreeView.Insurer(oBO));
            Forms.NaviPanel.Navi_Tree oNavi = new Forms.NaviPanel.Navi_Tree();
            // Builds the tree and its context menu for the insurer's node, so Properties below
            // acts on this insurer.
            oNavi.BuildMenu(oNode);
            string s_Shown = null;
            Helpers.Answer<Forms.Dialogue.Insurer>(_D =>
            {
                Label lbl = Helpers.Find<Label>(_D, "lbl_NumPolicies");
                // The label's text counts only if its top-left corner lies inside the dialog's
                // client area, where it can be seen.
                if (_D.ClientRectangle.Contains(_D.PointToClient(lbl.PointToScreen(System.Drawing.Point.Empty)))) s_Shown = lbl.Text;
                _D.DialogResult = DialogResult.Cancel;
            });
            Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(_I => _I.Text == "Properties").PerformClick();
            // Both policies name this insurer, so the dialog shows 2.
            Assert.Equal("2", s_Shown);
        }

        [Fact]
        public void An_owner_added_on_a_cars_empty_owners_tab_is_that_cars_with_the_distance_driven()
        {
            // New cars made before and after the one used, so the owner has to land on the middle
            // car and not on the first or last one.
            Helpers.NewCar();
            BO.Vehicle oCar = Helpers.NewCar();
            Helpers.NewCar();
            Controls.Window.OwnersTable oTable = new Controls.Window.OwnersTable();
            using (Host(oTable))
            {
                BO.Owners oOwners = new BO.Owners();
                // The car has no owners yet, so the table starts empty.
                oOwners.Load(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                oTable.Owners = oOwners;
                DataChanged.DCItems oChanged = null;
                oTable.OnDataChanged += (_S, _Items) => oChanged = _Items;
                Helpers.Answer<Forms.Dialogue.OwnerDetail>(_D =>
                {
                    Helpers.Field<CalvoVex.DatePicker.DatePicker>(_D, "Date from").Value = new DateTime(2010, 1, 1);
                    Helpers.Field<CalvoVex.NumberBox.NumberBox>(_D, MyGCore.LabelText.Odometer + " from").Amount = 1000;
                    Helpers.Field<CalvoVex.NumberBox.NumberBox>(_D, MyGCore.LabelText.Odometer + " to").Amount = 4500;
                    _D.DoSave();
                });
                Helpers.Private(oTable, "cmd_Add_Click", null, EventArgs.Empty);
                oTable.UpdateFromDataChanged(oChanged);
                DataGridViewRow oRow = Helpers.OfType<DataGridView>(oTable).Rows.Cast<DataGridViewRow>().Single();
                BO.Owner oSaved = new BO.Owner();
                oSaved.Load((int)oRow.Cells[0].Value);
                Assert.Equal(oCar.ID, oSaved.CarID);
                // The sixth cell shows the distance driven: 4500 - 1000 = 3500, followed by the
                // car's distance unit.
                Assert.Equal("3500 " + MyGCore.TypeText.DistanceTypeText(oCar.DistanceType), oRow.Cells[5].Value);
            }
        }

        [Fact]
        public void The_annual_distance_counts_no_unknown_start_and_draws_its_bars_beside_empty_years()
        {
            BO.Vehicle oCar = Helpers.NewCar(30000);
            // The car is registered in 2019, well before the first reading two years ago.
            oCar.RegistrationDate = new DateTime(2019, 1, 1);
            oCar.Save();
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_VEHICLE);
            for (int i = 0; i < 3; i++)
                new BO.Fuel { CarID = oCar.ID, DateStamp = new DateTime(DateTime.Today.Year - 2 + i, 6, 1), Litres = 40, Price = 1.5m, Milage = 10000 + 9000 * i, FuelTypeID = 1, IsFull = true }.Save();
            Controls.Window.AnnualDistanceChart oChart = new Controls.Window.AnnualDistanceChart();
            using (Host(oChart))
            {
                oChart.Vehicle = oCar;
                BO.AnnualDistanceData oYears = oChart.YearDistances();
                // The year before the first reading has no known start.
                Assert.Equal(0, oYears.Single(_Y => _Y.DateFrom.Year == DateTime.Today.Year - 3).Distance);
                // Last year lies between readings 9000 apart, so its distance must fall between
                // 8000 and 10000.
                Assert.InRange(oYears.Single(_Y => _Y.DateFrom.Year == DateTime.Today.Year - 1).Distance, 8000, 10000);

                CalvoVex.TrendChart.Chart oTrend = Helpers.OfType<CalvoVex.TrendChart.Chart>(oChart);
                using (System.Drawing.Bitmap oImage = new System.Drawing.Bitmap(oTrend.Width, oTrend.Height))
                {
                    // Renders the chart off screen, so the check does not depend on the window
                    // being visible.
                    oTrend.DrawToBitmap(oImage, new System.Drawing.Rectangle(0, 0, oImage.Width, oImage.Height));
                    System.Drawing.Color o_Bar = System.Drawing.Color.SteelBlue;
                    // Scans every pixel, with index i giving x = i % width and y = i / width, for
                    // one in the bar colour; for a width of 200, i = 205 is (5, 1).
                    Assert.Contains(Enumerable.Range(0, oImage.Width * oImage.Height), i => oImage.GetPixel(i % oImage.Width, i / oImage.Width).ToArgb() == o_Bar.ToArgb());
                }
            }
        }

        [Fact]
        public void The_odometer_draws_its_reading()
        {
            // The odometer is drawn without a host window; its default size gives the bitmap's
            // size.
            Controls.Component.Odometer oOdometer = new Controls.Component.Odometer { Value = 4711 };
            using (System.Drawing.Bitmap oImage = new System.Drawing.Bitmap(oOdometer.Width, oOdometer.Height))
            {
                oOdometer.DrawToBitmap(oImage, new System.Drawing.Rectangle(0, 0, oImage.Width, oImage.Height));
                // At least one pixel brighter than half, taken as drawn figures, must appear.
                Assert.Contains(Enumerable.Range(0, oImage.Width * oImage.Height), i => oImage.GetPixel(i % oImage.Width, i / oImage.Width).GetBrightness() > 0.5);
            }
        }

        [Fact]
        public void The_time_line_draws_a_row_per_vehicle_and_only_those_rows_open_it()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            MainForm frm = Helpers.MainWindow();
            DataChanged.DCItems oAdded = new DataChanged.DCItems();
            oAdded.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Car, oCar.ID, oCar, true, false));
            // The main window is told of the new car before the Vehicles panel is shown, so its
            // list can include it.
            frm.DataChanged(oAdded);
            frm.ShowFormSet(formSetTypes.Vehicles);
            Forms.RHS.Vehicles oPanel = (Forms.RHS.Vehicles)frm.ActiveFormSet.DisplayRHS(formSet_RHS.Vehicles);
            Helpers.Find<TabControl>(oPanel, "tabControl1").SelectedTab = Helpers.Find<TabPage>(oPanel, "tab_TimeLine");
            Controls.TimeLine.Table oTable = Helpers.OfType<Controls.TimeLine.Table>(oPanel);
            // Compared after sorting by ID, so the check is on which cars have rows, not on their
            // order.
            Assert.Equal(oPanel.CarsList.Select(_C => _C.ID).OrderBy(_I => _I),
                oTable.Controls.OfType<Controls.TimeLine.TableRow>().Where(_R => _R.RowType == Controls.TimeLine.TableRowTypes.CAR).Select(_R => _R.Car.ID).OrderBy(_I => _I));
            Assert.Contains(oPanel.CarsList, _C => _C.ID == oCar.ID);
            // Every row that is not a car row is disabled, so only car rows open the time line.
            Assert.All(oTable.Controls.OfType<Controls.TimeLine.TableRow>().Where(_R => _R.RowType != Controls.TimeLine.TableRowTypes.CAR), _R => Assert.False(_R.Enabled));
            // A row given its car again is repainted with the image drawn for it.
            Controls.TimeLine.TableRow oRow = oTable.Controls.OfType<Controls.TimeLine.TableRow>().First(_R => _R.RowType == Controls.TimeLine.TableRowTypes.CAR && _R.Car.ID == oCar.ID);
            object oPainted = null;
            // Records the private back buffer at the moment the row paints.
            oRow.Paint += (_S, _E) => oPainted = Helpers.PrivateField(oRow, "_backBuffer");
            oRow.Car = oRow.Car;
            // The paint that follows the reassignment must use the buffer the row holds
            // afterwards.
            Assert.Same(Helpers.PrivateField(oRow, "_backBuffer"), oPainted);
        }
    }
}
