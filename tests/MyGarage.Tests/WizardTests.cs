/*
 * Drives the export, import and bulk-image wizards through their pages from inside the tests,
 * checking what each writes to the database and what the running program shows afterwards. Every
 * wizard is answered by a handler that is registered before the call that starts it. That handler
 * clicks the named buttons, fills in the controls and calls private handlers in place of dialogs a
 * person would use. Messages the wizards raise are caught through answer hooks, so their text can
 * be checked. Each test builds its own car, so registrations, temporary folders and files don't
 * clash between tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyGarage.General;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// The three wizards Wizards.cs starts, driven page by page as a user would: export a
    /// vehicle, import the file, bulk-import images into a gallery.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so the program's startup runs
        /// before each test.
        /// </summary>
        public WizardTests()
        {
            Startup.DoStartup();
        }

        /// <summary>
        /// Runs the import wizard on a file: Next from the introduction, the file chosen, then
        /// Next through the pre-processing pages and Finish; it is closed by its title bar's X.
        /// </summary>
        private static int Import(string s_File, Action<string> _Refused = null)
        {
            // The answer has to be in place before the run call, because the handler is what moves
            // the wizard from page to page and closes it; the run call's result is the new
            // vehicle's ID, or 0 when nothing was imported.
            AnswerImport(s_File, _Refused);
            return new Wizards.Wizards().RunImportWizard();
        }

        /// <summary>
        /// Import runs the wizard itself; the main-menu test calls this alone and starts the wizard
        /// from the menu instead.
        /// </summary>
        private static void AnswerImport(string s_File, Action<string> _Refused = null)
        {
            Helpers.Answer<Wizards.Import.ImportWizard>(_W =>
            {
                Helpers.Click(_W, "cmd_Next");
                // The open-file dialog is never shown. Its FileName is set directly and its
                // file-OK handler is called, as if the user had picked the file.
                Wizards.Import.Step_SelectFile oStep = Helpers.OfType<Wizards.Import.Step_SelectFile>(_W);
                ((OpenFileDialog)Helpers.PrivateField(oStep, "o_FileOpen")).FileName = s_File;
                // With _Refused given, the wizard is expected to stop at the file page, so the
                // remaining pages are skipped and the window is closed there.
                if (_Refused != null)
                {
                    // A silent answer is set first, so any message shown while the file is
                    // accepted doesn't block. The message raised by the Next below then goes to
                    // _Refused.
                    Helpers.AnswerMessage(_Text => { });
                    Helpers.Private(oStep, "o_FileOpen_FileOk", null, null);
                    Helpers.AnswerMessage(_Refused);
                    Helpers.Click(_W, "cmd_Next");
                    _W.Close();
                    return;
                }
                Helpers.Private(oStep, "o_FileOpen_FileOk", null, null);
                // Six Next clicks cover the pre-processing pages between the file page and the
                // last page.
                Helpers.Click(_W, "cmd_Next", 6);
                Helpers.Click(_W, "cmd_Finish");
                _W.Close();
            });
        }

        /// <summary>
        /// Runs the export wizard on a car into a new folder and returns the file it writes;
        /// _AtFolder sees the folder page before the folder is given, _AtEnd the page after Finish.
        /// </summary>
        private static string Export(BO.Vehicle oCar, Action<Form> _AtFolder = null, Action<Form> _AtEnd = null)
        {
            // A folder per car ID keeps the exports of different tests apart; CreateDirectory does
            // nothing if the folder already exists.
            string s_Folder = Path.Combine(Path.GetTempPath(), "export" + oCar.ID);
            Directory.CreateDirectory(s_Folder);
            Helpers.Answer<Wizards.Export.ExportWizard>(_W =>
            {
                Helpers.Click(_W, "cmd_Next");
                // Filtering by registration leaves only this car to pick, so the export is limited
                // to it.
                Helpers.OfType<Controls.Component.VehicleSelection>(_W).RegistrationFilter = oCar.Registration;
                Helpers.Click(_W, "cmd_Next");
                // _AtFolder runs before the real folder is typed in, so it can try the page with a
                // bad folder first.
                if (_AtFolder != null) _AtFolder(_W);
                Helpers.Find<TextBox>(_W, "txt_Folder").Text = s_Folder;
                Helpers.Click(_W, "cmd_Next", 2);
                Helpers.Click(_W, "cmd_Finish");
                if (_AtEnd != null) _AtEnd(_W);
                // Finish leaves the wizard on its result page, where _AtEnd reads it, and Cancel
                // then closes the window.
                Helpers.Click(_W, "cmd_Cancel");
            });
            Assert.True(new Wizards.Wizards().RunExportWizard());
            // The wizard joins folder and file with a backslash, as on Windows.
            return s_Folder + @"\" + oCar.Registration + ".MyGarageExport.dat";
        }

        [Fact]
        public void A_vehicle_exported_with_its_records_imports_as_a_new_vehicle_with_the_same_records()
        {
            // 5000 is the mileage the car is created with; the import is later checked to carry it
            // over.
            BO.Vehicle oCar = Helpers.NewCar(5000);
            oCar.DistanceType = MyGCore.Enums.DISTANCE_TYPES.KMS;
            oCar.FuelTankCapacity = 55;
            oCar.Save();
            BO.Contact oContact = new BO.Contact { ListName = "Export Owner " + oCar.Registration };
            oContact.Save();
            // Reset after the contact is saved, so the cached contacts hold it when the owner,
            // task and cost below name it.
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_CONTACT);
            new BO.Fuel { CarID = oCar.ID, DateStamp = new DateTime(2021, 5, 1), Litres = 40, Price = 1.3m, Milage = 5100, FuelTypeID = 2, IsFull = true }.Save();
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Clutch", ActionByContactID = oContact.ID };
            oTask.Save();
            BO.Cost oCost = new BO.Cost(oTask.ID, PARENT_TYPES.PARENT_TYPE_TASK) { Item = "Clutch kit", Quantity = 1, Amount = 120, DateStamp = new DateTime(2021, 5, 2), SupplierContactID = oContact.ID };
            oCost.Save();
            new BO.Reminder(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Service" }.Save();
            new BO.Owner { CarID = oCar.ID, ContactID = oContact.ID, OwnerNumber = 1, DateFrom = new DateTime(2019, 1, 1) }.Save();

            string s_Refused = null, s_Result = null;
            string s_File = Export(oCar, _W =>
            {
                // The folder is blanked and Next is pressed, so the page must refuse and give a
                // message before Export fills in the real folder.
                Helpers.Find<TextBox>(_W, "txt_Folder").Text = "";
                Helpers.AnswerMessage(_Text => s_Refused = _Text);
                Helpers.Click(_W, "cmd_Next");
            }, _W => s_Result = Helpers.Find<Label>(_W, "lbl_Result").Text);
            Assert.False(string.IsNullOrWhiteSpace(s_Refused), "an empty folder is refused with a reason");
            Assert.StartsWith("File saved to", s_Result);
            Assert.True(File.Exists(s_File));

            int i_NewID = Import(s_File);
            // A positive ID that differs from the exported car's shows the import made a new
            // vehicle rather than updating the old one.
            Assert.True(i_NewID > 0 && i_NewID != oCar.ID);
            BO.Vehicle oNew = new BO.Vehicle();
            oNew.Load(i_NewID);
            Assert.Equal(new object[] { oCar.Registration, oCar.Make, 5000, MyGCore.Enums.DISTANCE_TYPES.KMS }, new object[] { oNew.Registration, oNew.Make, oNew.CurrentMilage, oNew.DistanceType });

            BO.Fuels oFuels = new BO.Fuels();
            oFuels.Load(i_NewID);
            Assert.Equal(new object[] { 5100, 2 }, new object[] { oFuels.Single().Milage, oFuels.Single().FuelTypeID });
            BO.Tasks oTasks = new BO.Tasks();
            oTasks.Load(i_NewID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            BO.Task oNewTask = oTasks.Single();
            // Loaded again with its costs, so the cost and the contact names read below come from
            // the database.
            oNewTask.Load(oNewTask.ID, true, false);
            Assert.Equal("Clutch", oNewTask.Subject);
            Assert.Equal(new object[] { "Clutch kit", 120m }, new object[] { oNewTask.Costs.Single().Item, oNewTask.Costs.Single().Amount });
            // Both contact links come back as the same list name, so the task and its cost still
            // point to the exported contact.
            Assert.Equal(new[] { oContact.ListName, oContact.ListName }, new[] { oNewTask.ActionBy, oNewTask.Costs.Single().Supplier });
            BO.Reminders oReminders = new BO.Reminders();
            oReminders.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, i_NewID);
            Assert.Equal("Service", oReminders.Single().Subject);
            BO.Owners oOwners = new BO.Owners();
            oOwners.Load(i_NewID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
            Assert.Equal(oContact.ID, oOwners.Single().ContactID);

            // A cost the file holds wrongly rolls the whole import back, the car and its task too;
            // each message the import shows is answered.
            File.WriteAllText(s_File, File.ReadAllText(s_File).Replace("<Amount>120", "<Amount>none"));
            System.Collections.Generic.List<Timer> a_Answers = new System.Collections.Generic.List<Timer>();
            Action<string> _Answer = null;
            // Each answer registers a fresh answer for the next message, so a chain of any length
            // is answered. The timers the hook returns are collected here and disposed once the
            // import is over.
            _Answer = _Text => a_Answers.Add(Helpers.AnswerMessage(_Answer));
            a_Answers.Add(Helpers.AnswerMessage(_Answer));
            Assert.Equal(0, Import(s_File));
            a_Answers.ForEach(_T => _T.Dispose());
            System.Data.SqlClient.SqlCommand oCars = new System.Data.SqlClient.SqlCommand("select CarID from Cars where Registration = @Registration");
            oCars.Parameters.AddWithValue("@Registration", oCar.Registration);
            // Two rows are left: the original car and the first import. The failed import added
            // none.
            Assert.Equal(2, DC.DBConnection.Instance.FetchDataTable(oCars).Rows.Count);
        }

        [Fact]
        public void The_contacts_fuel_and_cost_types_an_import_adds_reach_the_running_program()
        {
            // Each name carries the registration, so the assertions only match rows this test
            // made.
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Contact oContact = new BO.Contact { ListName = "Bob's Garage " + oCar.Registration };
            oContact.Save();
            BO.FuelType oType = new BO.FuelType { Description = "Biofuel " + oCar.Registration };
            oType.Save();
            BO.LUT_Item oCostType = new BO.LUT_Item { LUT_Type = LUT_TYPES.LUT_TYPE_COST, Description = "Parts " + oCar.Registration };
            oCostType.Save();
            new BO.Fuel { CarID = oCar.ID, DateStamp = new DateTime(2022, 3, 1), Litres = 30, Price = 1.5m, Milage = 1100, FuelTypeID = oType.ID, IsFull = true }.Save();
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Brakes", ActionByContactID = oContact.ID };
            oTask.Save();
            new BO.Cost(oTask.ID, PARENT_TYPES.PARENT_TYPE_TASK) { Item = "Pads", Quantity = 1, Amount = 40, CostType = oCostType.ID }.Save();
            string s_File = Export(oCar);
            // Renamed, so that the import adds the file's contact, fuel and cost types to the
            // database; the program is told, as the dialogs that rename them tell it.
            oContact.ListName += " (old)";
            oContact.Save();
            oType.Description += " (old)";
            oType.Save();
            oCostType.Description += " (old)";
            oCostType.Save();
            Forms.MainForm frm = Helpers.MainWindow();
            DataChanged.DCItems oRenamed = new DataChanged.DCItems();
            oRenamed.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Contact));
            oRenamed.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Config));
            frm.DataChanged(oRenamed);
            // The Fuel section's list, open before the import, refills with the new fuel type;
            // the Tasks section's list takes the new task.
            frm.ShowFormSet(Forms.formSetTypes.Fuel);
            frm.ShowFormSet(Forms.formSetTypes.Tasks);
            BO.Tasks oTasks = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Tasks>().Single().TaskList;
            // The reload its filter starts on the first show is let run before the import.
            Helpers.WaitForFilter(oTasks.Filter);
            // Contacts is shown last, so the active form set read after the import is the Contacts
            // one.
            frm.ShowFormSet(Forms.formSetTypes.Contact);
            // The lists the contact and fuel type picks show are cached before the import.
            Assert.DoesNotContain(CacheData.Instance.ROContacts, _C => _C.ListName == "Bob's Garage " + oCar.Registration);
            Assert.DoesNotContain(CacheData.Instance.FuelTypes, _T => _T.Description == "Biofuel " + oCar.Registration);
            // The import is answered here but started through the main menu's handler, so the
            // program's own data-changed path runs.
            AnswerImport(s_File);
            Helpers.Private(frm, "mnu_Import_Click", null, EventArgs.Empty);
            Helpers.HideMainWindow();

            Assert.Contains(CacheData.Instance.ROContacts, _C => _C.ListName == "Bob's Garage " + oCar.Registration);
            Assert.Contains(frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Contacts>().Single().ContactList, _C => _C.ListName == "Bob's Garage " + oCar.Registration);
            Assert.Contains(CacheData.Instance.FuelTypes, _T => _T.Description == "Biofuel " + oCar.Registration);
            Assert.Contains(CacheData.Instance.CostTypes, _T => _T.Description == "Parts " + oCar.Registration);
            // The new car is saved after the test's car, so a larger vehicle ID picks out the
            // imported task.
            Assert.Contains(oTasks, _T => _T.Subject == "Brakes" && _T.VehicleID > oCar.ID);
        }

        [Fact]
        public void Leaving_road_tax_out_of_an_export_keeps_the_owners_in()
        {
            using (Form oHost = new Form { ShowInTaskbar = false })
            {
                Wizards.Export.Export_Include oStep = new Wizards.Export.Export_Include();
                oHost.Controls.Add(oStep);
                oHost.Show();
                // Ticking the controls must show up in the step's properties, so owners stay in
                // when road tax is left out.
                Helpers.Find<CheckBox>(oStep, "chk_IncludeOwners").Checked = true;
                Helpers.Find<CheckBox>(oStep, "chk_IncludeVED").Checked = false;
                Assert.Equal(new[] { true, false }, new[] { oStep.IncludeOwners, oStep.IncludeVED });
                // The next export starts from the choices kept in the settings.
                Assert.True(Properties.Settings.Default.Export_IncludeOwners);
                // Ticked again before the host closes, so later exports don't start with road tax
                // left out.
                Helpers.Find<CheckBox>(oStep, "chk_IncludeVED").Checked = true;
            }
        }

        [Fact]
        public void A_file_that_is_not_an_export_is_refused_and_closing_the_wizard_rolls_it_back()
        {
            // GetTempFileName makes an empty file, which is then filled with XML that isn't an
            // export.
            string s_File = Path.GetTempFileName();
            File.WriteAllText(s_File, "<notes>not an export</notes>");
            string s_Message = null;
            Assert.Equal(0, Import(s_File, _Text => s_Message = _Text));
            Assert.Equal("Please select a valid MyGarage export file", s_Message);
            // Closing the wizard after the refusal must leave no transaction open on the shared
            // connection.
            Assert.False(DC.DBConnection.Instance.InTransaction);
        }

        [Fact]
        public void Two_image_files_become_two_pictures_after_the_gallerys_last_and_no_file_is_not_valid()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Gallery oGallery = new BO.Gallery { ParentID = oCar.ID, ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE, Name = "Bulk" };
            oGallery.Save();
            // Appending .png gives new paths next to the temporary files, and the bitmaps are
            // saved to those paths.
            string[] a_Files = { Path.GetTempFileName() + ".png", Path.GetTempFileName() + ".png" };
            foreach (string s_File in a_Files)
                new Bitmap(40, 30).Save(s_File, System.Drawing.Imaging.ImageFormat.Png);

            Controls.Window.Gallery oWindow = new Controls.Window.Gallery { Dock = DockStyle.Fill };
            Form frm = new Form();
            frm.Controls.Add(oWindow);
            frm.Show();
            // The gallery is set after the form is shown, and only then is the first picture
            // added, so the window learns of it only through the data change below.
            oWindow.GalleryObject = oGallery;
            // A picture added once the gallery is shown, the change passed on as the program does.
            BO.Picture oFirst = oGallery.Pictures.Add();
            oFirst.Caption = "First";
            oFirst.LinkToFile = false;
            oFirst.MainImage = new Bitmap(40, 30);
            oFirst.Save();
            DataChanged.DCItems oAdded = new DataChanged.DCItems();
            oAdded.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Picture, oFirst.ID, oFirst, true, false));
            oWindow.UpdateFromDataChanged(oAdded);

            string s_Message = null;
            Helpers.Answer<Wizards.BulkImage.BulkImage>(_W =>
            {
                // The answer is set before the first page is left, so the "select at least one
                // file" message checked further down is caught wherever the wizard raises it.
                Helpers.AnswerMessage(_Text => s_Message = _Text);
                Helpers.Click(_W, "cmd_Next");
                Wizards.BulkImage.Step_SelectFile oStep = Helpers.OfType<Wizards.BulkImage.Step_SelectFile>(_W);
                OpenFileDialog oDialog = (OpenFileDialog)Helpers.PrivateField(oStep, "o_FileOpen");
                // FileName holds only one name, so FileDialog's private fileNames field is set
                // instead, and the dialog then reports both files.
                typeof(FileDialog).GetField("fileNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oDialog, a_Files);
                Helpers.Private(oStep, "o_FileOpen_FileOk", null, null);
                Helpers.Click(_W, "cmd_Next");
                // With file names used as captions, the new pictures can be told apart by the
                // names of their files.
                Helpers.Find<CheckBox>(_W, "chk_UseFileName").Checked = true;
                Helpers.Click(_W, "cmd_Next");
                Helpers.Click(_W, "cmd_Finish");
                Helpers.Click(_W, "cmd_Cancel");
            });
            // The wizard is started from the gallery window's own button handler, so it adds the
            // pictures to that gallery.
            Helpers.Private(oWindow, "cmd_BulkImage_Click", null, EventArgs.Empty);
            frm.Dispose();
            Assert.Equal("Please select at least one file.", s_Message);

            BO.Pictures oPictures = new BO.Pictures();
            oPictures.Load(oGallery.ID);
            Assert.Equal(new[] { "First" }.Concat(a_Files.Select(Path.GetFileName)), oPictures.Select(_P => _P.Caption));
            // The first picture holds sequence 10. The two imported files follow it in steps of
            // 10, at 20 and 30, in the order they were selected.
            Assert.Equal(new[] { 10, 20, 30 }, oPictures.Select(_P => _P.Sequence));
        }
    }
}
