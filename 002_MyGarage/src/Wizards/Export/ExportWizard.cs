/*
 * Five-step wizard that writes one car and its related records to an XML file. The constructor
 * registers the steps, and when the finish step runs, RunFinishProcess builds a document under a
 * MyGarageExport root: base data and fuel-type categories, then the car with its fuel purchases,
 * tasks, reminders, owners, tax records and galleries, then contacts. While the car sections are
 * written, contact IDs seen on tasks, costs and owners are gathered in a shared list, which is why
 * contacts come last. The include options decide which sections get filled, and a progress bar
 * advances as each section is written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyGarage.Wizards.Common;
using System.IO;

namespace MyGarage.Wizards.Export
{
    class ExportWizard : BaseWizard
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;
        private Export_Introduction Step_Introduction;
        private Step_SelectACar Step_SelectCar;
        private Step_SelectFolder step_SelectFolder;
        private RunExport Step_RunExport;
        private Export_Include Step_Include;

        /// <summary>
        /// Standard designer disposal: releases the components container when disposing managed
        /// resources, then lets the base wizard dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout of the five step controls; the titles set here are overwritten
        /// by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Step_Introduction = new Export_Introduction();
            this.Step_SelectCar = new Step_SelectACar();
            this.step_SelectFolder = new Step_SelectFolder();
            this.Step_RunExport = new RunExport();
            this.Step_Include = new Export_Include();
            this.SuspendLayout();
            // 
            // Step_Introduction
            // 
            this.Step_Introduction.IsFinish = false;
            this.Step_Introduction.Location = new System.Drawing.Point(13, 46);
            this.Step_Introduction.Name = "Step_Introduction";
            this.Step_Introduction.Padding = new System.Windows.Forms.Padding(10);
            this.Step_Introduction.Size = new System.Drawing.Size(128, 85);
            this.Step_Introduction.TabIndex = 86;
            this.Step_Introduction.Title = "Wizard Step";
            // 
            // Step_SelectCar
            // 
            this.Step_SelectCar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Step_SelectCar.IsFinish = false;
            this.Step_SelectCar.Location = new System.Drawing.Point(147, 46);
            this.Step_SelectCar.Name = "Step_SelectCar";
            this.Step_SelectCar.Padding = new System.Windows.Forms.Padding(10);
            this.Step_SelectCar.Size = new System.Drawing.Size(142, 85);
            this.Step_SelectCar.TabIndex = 87;
            this.Step_SelectCar.Title = "Select a car";
            // 
            // step_SelectFolder
            // 
            this.step_SelectFolder.IsFinish = false;
            this.step_SelectFolder.Location = new System.Drawing.Point(298, 46);
            this.step_SelectFolder.Name = "step_SelectFolder";
            this.step_SelectFolder.Padding = new System.Windows.Forms.Padding(10);
            this.step_SelectFolder.Size = new System.Drawing.Size(143, 84);
            this.step_SelectFolder.TabIndex = 88;
            this.step_SelectFolder.Title = "Wizard Step";
            // 
            // Step_RunExport
            // 
            this.Step_RunExport.IsFinish = false;
            this.Step_RunExport.Location = new System.Drawing.Point(25, 148);
            this.Step_RunExport.Name = "Step_RunExport";
            this.Step_RunExport.Padding = new System.Windows.Forms.Padding(10);
            this.Step_RunExport.Progress = 0;
            this.Step_RunExport.Size = new System.Drawing.Size(175, 111);
            this.Step_RunExport.TabIndex = 89;
            this.Step_RunExport.Title = "Wizard Step";
            // 
            // Step_Include
            // 
            this.Step_Include.IsFinish = false;
            this.Step_Include.Location = new System.Drawing.Point(272, 171);
            this.Step_Include.Name = "Step_Include";
            this.Step_Include.Padding = new System.Windows.Forms.Padding(10);
            this.Step_Include.Size = new System.Drawing.Size(169, 115);
            this.Step_Include.TabIndex = 90;
            this.Step_Include.Title = "Wizard Step";
            // 
            // ExportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 335);
            this.Controls.Add(this.Step_Include);
            this.Controls.Add(this.Step_RunExport);
            this.Controls.Add(this.step_SelectFolder);
            this.Controls.Add(this.Step_SelectCar);
            this.Controls.Add(this.Step_Introduction);
            this.Name = "ExportWizard";
            this.Text = "Export Wizard";
            this.Controls.SetChildIndex(this.Step_Introduction, 0);
            this.Controls.SetChildIndex(this.Step_SelectCar, 0);
            this.Controls.SetChildIndex(this.step_SelectFolder, 0);
            this.Controls.SetChildIndex(this.Step_RunExport, 0);
            this.Controls.SetChildIndex(this.Step_Include, 0);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        public ExportWizard()
        {
            InitializeComponent();

            // Replaces the placeholder titles from the designer with the text each step shows.
            this.Step_Introduction.Title = "Export car data.";
            this.Step_SelectCar.Title = "Select a car to export.";
            this.step_SelectFolder.Title = "Select a Folder to save to.";
            this.Step_Include.Title = "Tick options to include.";
            this.Step_RunExport.Title = "Click finish to export the data.";

            // Only the run step is flagged as the finish step; the designer leaves all five false.
            this.Step_RunExport.IsFinish = true;

            // This registration order, not the designer's Controls order, is the sequence handed
            // to the base wizard.
            this.AddStep(this.Step_Introduction);
            this.AddStep(this.Step_SelectCar);
            this.AddStep(this.step_SelectFolder);
            this.AddStep(this.Step_Include);
            this.AddStep(this.Step_RunExport);
        }
        #endregion

        #region Steps
        /// <summary>
        /// Each value times ProgressPerStep gives the percentage shown for that section, e.g.
        /// Step_Reminders (5) gives 50; Step_Last is special-cased to 100 in SetProgress.
        /// </summary>
        enum StepIndex
        {
            Step_Start = 0,
            Step_Categories = 1,
            Step_Cars = 2,
            Step_Fuels = 3,
            Step_Tasks = 4,
            Step_Reminders = 5,
            Step_Owners = 6,
            Step_VED = 7,
            Step_Contacts = 8,
            Step_Galleries = 9,
            Step_Last = 10
        }

        /// <summary>
        /// Ten percent per StepIndex value, so values 0 to 10 span 0 to 100.
        /// </summary>
        private int ProgressPerStep
        {
            get { return 10; }
        }
        #endregion

        /// <summary>
        /// Contacts must be added after the car data, because AddCarData fills mcol_ContactIDs,
        /// which AddContacts reads. The file is saved only after the bar shows Finished.
        /// </summary>
        internal override void RunFinishProcess()
        {
            XmlDocument docToSave = new XmlDocument();
            this.SetProgress(StepIndex.Step_Start, "");

            // Every section method finds this root again by selecting MyGarageExport, so the root
            // name here must match.
            docToSave.LoadXml("<MyGarageExport/>");


            AddBaseXMLData(docToSave);
            AddCarData(docToSave);
            AddContacts(docToSave);

            this.SetProgress(StepIndex.Step_Last, "Finished");

            this.SaveXML(docToSave);
        }

        /// <summary>
        /// Contact IDs gathered while tasks, costs and owners are written, kept free of duplicates
        /// and then exported by AddContacts; the list is a field held for the wizard instance, and
        /// nothing in this class clears it.
        /// </summary>
        List<int> mcol_ContactIDs = new List<int>();

        /// <summary>
        /// Appended to the car's registration to form the file name, e.g. registration ABC gives
        /// ABC.MyGarageExport.dat.
        /// </summary>
        private const string FILE_EXTENSION = ".MyGarageExport.dat";

        /// <summary>
        /// Writes the document into the chosen folder, creating the folder first if it is missing,
        /// and shows the full path on the run step. Any exception from creating the folder, saving
        /// or updating the label is caught and reported in a message box naming the intended path,
        /// so nothing is thrown back to RunFinishProcess.
        /// </summary>
        private void SaveXML(XmlDocument _XML)
        {
            string s_Folder = this.step_SelectFolder.SelectedFolder;
            string s_Filename = this.Step_SelectCar.Registration + FILE_EXTENSION;

            try
            {
                DirectoryInfo dir = new DirectoryInfo(s_Folder);

                if (!dir.Exists) dir.Create();

                // The path is joined with a backslash, so folder Exports and file
                // ABC.MyGarageExport.dat become Exports\ABC.MyGarageExport.dat.
                _XML.Save(s_Folder + @"\" + s_Filename);

                string s_Message = "File saved to " + s_Folder + @"\" + s_Filename;
                this.Step_RunExport.lbl_Result.Text = s_Message;
                this.Step_RunExport.lbl_Result.Visible = true;
            }
            catch
            {
                MessageBox.Show("Error saving export file " + s_Folder + @"\" + s_Filename);
            }
        }

        /// <summary>
        /// Adds the version and export-time nodes under the root, then the fuel-type categories.
        /// </summary>
        private void AddBaseXMLData(XmlDocument _XML)
        {
            XmlNode Root = _XML.SelectSingleNode("MyGarageExport");

            this.AddNode(_XML, Root, "MyGarageVersion", Application.ProductVersion.ToString()); ;
            // DateTime.Now.ToString() uses the current culture's format, unlike the other dates in
            // the file, which are written as tick counts.
            this.AddNode(_XML, Root, "ExportDate", DateTime.Now.ToString());

            this.AddCategories(_XML, Root);


        }

        /// <summary>
        /// Thin wrapper over the shared XML helper; callers use the returned node as the parent for
        /// nested elements.
        /// </summary>
        private XmlNode AddNode(XmlDocument _Doc, XmlNode _Node, string s_NodeName, string s_Value)
        {
            return General.XMLFunctions.AddNode(_Doc, _Node, s_NodeName, s_Value);
        }

        /// <summary>
        /// Loads the car picked in the select-car step and writes it as a BOCar element: scalar
        /// fields first, then its main image, then one child section per related record type. Each
        /// section method takes the car's ID and sets its own progress value.
        /// </summary>
        private void AddCarData(XmlDocument _XML)
        {
            BO.Vehicle vehicle = new MyGarage.BO.Vehicle();

            this.SetProgress(StepIndex.Step_Cars, "Base car data");

            vehicle.Load(this.Step_SelectCar.SelectedCarID);

            XmlNode Root = _XML.SelectSingleNode("MyGarageExport");
            XmlNode carNode = AddNode(_XML, Root, "BOCar", "");

            this.AddNode(_XML, carNode, "Make", vehicle.Make);
            this.AddNode(_XML, carNode, "Model", vehicle.Model);
            this.AddNode(_XML, carNode, "Registration", vehicle.Registration);
            this.AddNode(_XML, carNode, "NumberPlateStyle", vehicle.NumberPlateStyle.ToString());
            this.AddNode(_XML, carNode, "BHP", vehicle.BHP.ToString());
            this.AddNode(_XML, carNode, "BodyStyle", vehicle.BodyStyle.ToString());
            this.AddNode(_XML, carNode, "Categories", vehicle.Categories);
            this.AddNode(_XML, carNode, "Colour", vehicle.Colour);
            this.AddNode(_XML, carNode, "CurrentMileage", vehicle.CurrentMilage.ToString());
            this.AddNode(_XML, carNode, "CurrentMilageComment", vehicle.CurrentMilageComment);
            // Dates are written as DateTime tick counts, which keep full precision and avoid
            // culture-specific date formats.
            this.AddNode(_XML, carNode, "DateBuiltTicks", vehicle.DateBuilt.Ticks.ToString());
            this.AddNode(_XML, carNode, "EngineNumber", vehicle.EngineNumber);
            this.AddNode(_XML, carNode, "EngineSize", vehicle.EngineSize.ToString());
            this.AddNode(_XML, carNode, "ExcludeMonitor", vehicle.ExcludeMonitor.ToString());
            this.AddNode(_XML, carNode, "FuelTypeID", vehicle.FuelType.ToString());
            this.AddNode(_XML, carNode, "MileageDateTicks", vehicle.MilageDate.Ticks.ToString());
            this.AddNode(_XML, carNode, "MOTDueTicks", vehicle.MOTDue.Ticks.ToString());
            this.AddNode(_XML, carNode, "Notes", vehicle.Notes.ToString());
            this.AddNode(_XML, carNode, "NumberDoors", vehicle.NumberDoors.ToString());
            this.AddNode(_XML, carNode, "NumPreviousOwners", vehicle.NumPreviousOwners.ToString());
            this.AddNode(_XML, carNode, "RegistrationDateTicks", vehicle.RegistrationDate.Ticks.ToString());
            this.AddNode(_XML, carNode, "TaxDueTicks", vehicle.TaxDue.Ticks.ToString());
            this.AddNode(_XML, carNode, "Trim", vehicle.Trim);
            this.AddNode(_XML, carNode, "TyrePressure", vehicle.TyrePressure);
            this.AddNode(_XML, carNode, "TyreSize", vehicle.TyreSize);
            this.AddNode(_XML, carNode, "VIN", vehicle.VIN);
            this.AddNode(_XML, carNode, "BodyNumber", vehicle.BodyNumber);
            this.AddNode(_XML, carNode, "HistoryNotes", vehicle.HistoryNotes);
            this.AddNode(_XML, carNode, "FuelTankCapacity", vehicle.FuelTankCapacity.ToString());
            // DistanceType is cast to its integer value rather than written by enum name.
            this.AddNode(_XML, carNode, "DistanceType", ((int)vehicle.DistanceType).ToString());
            this.AddNode(_XML, carNode, "TaxationClass", vehicle.TaxationClass.ToString());
            this.AddNode(_XML, carNode, "Emmissions", vehicle.Emmissions.ToString());
            this.AddNode(_XML, carNode, "KerbWeight", vehicle.KerbWeight.ToString());
            this.AddNode(_XML, carNode, "GrossWeight", vehicle.GrossWeight.ToString());

            // Uses the same helper as gallery pictures, so the main image has the same element
            // layout.
            this.AddImageToXML(_XML, carNode, "MainImage", vehicle.MainImage);

            this.AddFuelPurchases(_XML, carNode, vehicle.ID);
            
            this.AddCarTasks(_XML, carNode, vehicle.ID);
            this.AddReminders(_XML, carNode, vehicle.ID);
            this.AddOwners(_XML, carNode, vehicle.ID);
            this.AddVEDs(_XML, carNode, vehicle.ID);
            this.AddCarGalleries(_XML, carNode, vehicle.ID);

        }

        /// <summary>
        /// Writes a picture as a named element holding its caption, flags, date ticks, the image as
        /// Base64 JPEG text and its notes.
        /// </summary>
        private void AddImageToXML(XmlDocument _XML, XmlNode _ParentNode, string s_Name, BO.Picture _Image)
        {
            XmlNode node = AddNode(_XML, _ParentNode, s_Name, "");

            // An empty caption is replaced with "Picture" on the passed object itself, not only in
            // the XML, so whoever holds that picture sees the change.
            if (_Image.Caption.Length == 0) _Image.Caption = "Picture";

            this.AddNode(_XML, node, "Caption", _Image.Caption);
            this.AddNode(_XML, node, "ExcludeRandom", _Image.ExcludeRandom.ToString());
            this.AddNode(_XML, node, "ImageDateTicks", _Image.ImageDate.Ticks.ToString());
            this.AddNode(_XML, node, "MainImage_Bytes", _Image.ImageAsBase64(System.Drawing.Imaging.ImageFormat.Jpeg));
            this.AddNode(_XML, node, "Notes", _Image.Notes);
        }

        /// <summary>
        /// The Fuels element is always added, so an export without fuel purchases still has an
        /// empty Fuels section; records are written only when the include option is ticked.
        /// </summary>
        private void AddFuelPurchases(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            XmlNode node = AddNode(_XML, _ParentNode, "Fuels", "");

            this.SetProgress(StepIndex.Step_Fuels, "Fuel Purchases");

            if (this.Step_Include.IncludeFuel)
            {
                MyGarage.BO.Fuels fuels = new MyGarage.BO.Fuels();
                fuels.Load(i_CarID);

                XmlNode fuelNode;

                // One BOFuel element per purchase, in the order the loaded collection yields them.
                foreach (MyGarage.BO.Fuel fuel in fuels)
                {
                    fuelNode = AddNode(_XML, node, "BOFuel", "");

                    this.AddNode(_XML, fuelNode, "DateStampTicks", fuel.DateStamp.Ticks.ToString());
                    this.AddNode(_XML, fuelNode, "FillingStation", fuel.FillingStation);
                    this.AddNode(_XML, fuelNode, "Litres", fuel.Litres.ToString());
                    this.AddNode(_XML, fuelNode, "Mileage", fuel.Milage.ToString());
                    this.AddNode(_XML, fuelNode, "Price", fuel.Price.ToString());
                    this.AddNode(_XML, fuelNode, "FuelTypeID", fuel.FuelTypeID.ToString());
                    this.AddNode(_XML, fuelNode, "IsFull", fuel.IsFull.ToString());
                    this.AddNode(_XML, fuelNode, "Notes", fuel.Notes);






                }
            }
        }

        /// <summary>
        /// Only fuel types are written under Categories, each as an empty Fuel element carrying ID
        /// and Description attributes rather than child nodes, e.g. a Fuel element with ID="3".
        /// </summary>
        private void AddCategories(XmlDocument _XML, XmlNode _ParentNode)
        {
            this.SetProgress(StepIndex.Step_Categories, "Categories");

            XmlNode categoriesNode = AddNode(_XML, _ParentNode, "Categories", "");
            XmlNode fuelsNode = AddNode(_XML, categoriesNode, "Fuels", "");

            MyGarage.BO.FuelTypes fuelTypes = new MyGarage.BO.FuelTypes();

            XmlNode node;
            XmlAttribute attrib;

            foreach (MyGarage.BO.FuelType fuelType in fuelTypes)
            {
                node = AddNode(_XML, fuelsNode, "Fuel", "");
            
                attrib = _XML.CreateAttribute("ID");
                attrib.Value = fuelType.ID.ToString();
                node.Attributes.Append(attrib);

                attrib = _XML.CreateAttribute("Description");
                attrib.Value = fuelType.Description;
                node.Attributes.Append(attrib);
            }

            




        }

        /// <summary>
        /// Writes one gallery with its name, notes and categories, then each of its pictures
        /// through AddImageToXML; used for both car galleries and task galleries.
        /// </summary>
        private void AddGallery(XmlDocument _XML, XmlNode _ParentNode, MyGarage.BO.Gallery _Gallery)
        {
            XmlNode galleryNode = AddNode(_XML, _ParentNode, "Gallery", "");

            this.AddNode(_XML, galleryNode, "Name", _Gallery.Name);
            this.AddNode(_XML, galleryNode, "Notes", _Gallery.Notes);
            this.AddNode(_XML, galleryNode, "Categories", _Gallery.Categories);

            XmlNode picturesNode = AddNode(_XML, galleryNode, "Pictures", "");

            foreach (MyGarage.BO.Picture p in _Gallery.Pictures)
            {
                this.AddImageToXML(_XML, picturesNode, "Picture", p);
            }
        }

        /// <summary>
        /// Converts a section to a percentage: Step_Last gives 100, and any other value gives its
        /// number times ProgressPerStep, e.g. Step_Owners (6) gives 60. The caption is passed to
        /// the run step along with it.
        /// </summary>
        private void SetProgress(StepIndex _Step, string s_Caption)
        {
            int i_Progress = 100;

            if (_Step != StepIndex.Step_Last) i_Progress = ((int)_Step) * this.ProgressPerStep;

            this.Step_RunExport.SetProgress(i_Progress, s_Caption);
        }

        /// <summary>
        /// The caption changes for each gallery while the percentage stays the same, so the run
        /// step shows which gallery is being written.
        /// </summary>
        private void AddCarGalleries(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            this.SetProgress(StepIndex.Step_Galleries, "Galleries");

            XmlNode galleriesNode = AddNode(_XML, _ParentNode, "Galleries", "");

            if (this.Step_Include.IncludeGalleries)
            {
                MyGarage.BO.Galleries Galleries = new MyGarage.BO.Galleries();

                // Loads the galleries attached to the vehicle, selected by parent type and car ID.
                Galleries.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, i_CarID);

                foreach (MyGarage.BO.Gallery gallery in Galleries)
                {
                    this.SetProgress(StepIndex.Step_Galleries, "Galleries : " + gallery.Name);

                    this.AddGallery(_XML, galleriesNode, gallery);
                }
            }

        }

        /// <summary>
        /// Reminders are loaded by parent type and car ID; each becomes a BOReminder element
        /// holding its trigger data and its date as ticks.
        /// </summary>
        private void AddReminders(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            XmlNode remindersNode = AddNode(_XML, _ParentNode, "Reminders", "");

            this.SetProgress(StepIndex.Step_Reminders, "Reminders");
            if (this.Step_Include.IncludeReminders)
            {
                MyGarage.BO.Reminders reminders = new MyGarage.BO.Reminders();

                reminders.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, i_CarID);

                XmlNode reminderNode;

                foreach (MyGarage.BO.Reminder reminder in reminders)
                {
                    reminderNode = AddNode(_XML, remindersNode, "BOReminder", "");

                    this.AddNode(_XML, reminderNode, "Monitoring", reminder.Monitoring.ToString());
                    this.AddNode(_XML, reminderNode, "Notes", reminder.Notes);
                    this.AddNode(_XML, reminderNode, "ReminderDateTicks", reminder.ReminderDate.Ticks.ToString());
                    this.AddNode(_XML, reminderNode, "ReminderMileage", reminder.ReminderMileage.ToString());
                    this.AddNode(_XML, reminderNode, "ReminderTypeID", reminder.ReminderTypeID.ToString());
                    this.AddNode(_XML, reminderNode, "Subject", reminder.Subject);
                    this.AddNode(_XML, reminderNode, "TriggerInfo", reminder.TriggerInfo);
                    this.AddNode(_XML, reminderNode, "TriggerType", reminder.TriggerType.ToString());

                }
            }
        }

        /// <summary>
        /// Writes the car's top-level tasks, and AddTask recurses into their steps. The Tasks
        /// element exists even when tasks are excluded.
        /// </summary>
        private void AddCarTasks(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            this.SetProgress(StepIndex.Step_Tasks, "Tasks");

            XmlNode tasksNode = AddNode(_XML, _ParentNode, "Tasks", "");
            if (this.Step_Include.IncludeTasks)
            {
                MyGarage.BO.Tasks Tasks = new MyGarage.BO.Tasks();

                // This load takes the car ID first and the parent type second, the reverse of the
                // gallery and reminder loads.
                Tasks.Load(i_CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);

                foreach (MyGarage.BO.Task task in Tasks)
                {
                    this.SetProgress(StepIndex.Step_Tasks, "Task : " + task.Subject);

                    this.AddTask(_XML, tasksNode, task);
                }
            }

        }

        /// <summary>
        /// Writes one task and, depending on the include options, its costs, galleries and nested
        /// step tasks. Step tasks go through this same method, so their own steps nest to any
        /// depth.
        /// </summary>
        private void AddTask(XmlDocument _XML, XmlNode _ParentNode, BO.Task _Task)
        {
            XmlNode taskNode = AddNode(_XML, _ParentNode, "BOTask", "");

            this.AddNode(_XML, taskNode, "ActionByContactID", _Task.ActionByContactID.ToString());
            this.AddNode(_XML, taskNode, "Category", _Task.Category);
            this.AddNode(_XML, taskNode, "DateCompletedTicks", _Task.DateCompleted.Ticks.ToString());
            this.AddNode(_XML, taskNode, "DateStampTicks", _Task.DateStamp.Ticks.ToString());
            this.AddNode(_XML, taskNode, "Details", _Task.Details);
            this.AddNode(_XML, taskNode, "DueByTicks", _Task.DueBy.Ticks.ToString());
            this.AddNode(_XML, taskNode, "Mileage", _Task.Milage.ToString());
            this.AddNode(_XML, taskNode, "Priority", _Task.Priority.ToString());
            this.AddNode(_XML, taskNode, "Sequence", _Task.Sequence.ToString());
            this.AddNode(_XML, taskNode, "StartMileage", _Task.StartMileage.ToString());
            this.AddNode(_XML, taskNode, "Status", _Task.Status.ToString());
            this.AddNode(_XML, taskNode, "Subject", _Task.Subject);
            this.AddNode(_XML, taskNode, "Summary", _Task.Summary.ToString());
            this.AddNode(_XML, taskNode, "SummaryNotes", _Task.SummaryNotes);

            // The acting contact is recorded whatever the include options are, so it appears in
            // the Contacts section whenever contacts or owners are exported.
            this.AddContactID(_Task.ActionByContactID);
            
            // Costs is always created, while Galleries and Steps below appear only when their
            // option is ticked.
            XmlNode costsNode = AddNode(_XML, taskNode, "Costs", "");

            if (this.Step_Include.IncludeTaskCosts)
            {
                foreach (BO.Cost cost in _Task.Costs)
                {
                    this.AddCostToXML(_XML, costsNode, cost);
                }
            }

            if (this.Step_Include.IncludeTaskGalleries)
            {
                MyGarage.BO.Galleries Galleries = new MyGarage.BO.Galleries();

                Galleries.Load(PARENT_TYPES.PARENT_TYPE_TASK, _Task.ID);

                XmlNode galleriesNode = AddNode(_XML, taskNode, "Galleries", "");

                foreach (MyGarage.BO.Gallery gallery in Galleries)
                {
                    this.AddGallery(_XML, galleriesNode, gallery);
                }
            }

            if (this.Step_Include.IncludeTaskSteps)
            {
                XmlNode stepsNode = AddNode(_XML, taskNode, "Steps", "");

                foreach (MyGarage.BO.Task stepTask in _Task.TaskSteps)
                {
                    this.AddTask(_XML, stepsNode, stepTask);
                }
            }
        }

        /// <summary>
        /// A linear scan keeps the list free of duplicates: with [3, 7] held, adding 7 leaves it
        /// unchanged and adding 9 gives [3, 7, 9]. Zero is stored like any other value.
        /// </summary>
        private void AddContactID(int i_ContactID)
        {
            for (int i = 0; i < mcol_ContactIDs.Count; i++)
            {
                if (mcol_ContactIDs[i] == i_ContactID) return;
            }

            this.mcol_ContactIDs.Add(i_ContactID);
        }

        /// <summary>
        /// Before writing, a zero quantity is set to 1 and an empty item to "Item" on the cost
        /// object itself. The supplier contact is then recorded for the Contacts section.
        /// </summary>
        private void AddCostToXML(XmlDocument _XML, XmlNode _ParentNode, BO.Cost _Cost)
        {
            XmlNode costNode = AddNode(_XML, _ParentNode, "BOCost", "");

            if (_Cost.Quantity == 0f) _Cost.Quantity = 1;
            if (_Cost.Item.Length == 0) _Cost.Item = "Item";

            this.AddNode(_XML, costNode, "Amount", _Cost.Amount.ToString());
            this.AddNode(_XML, costNode, "CostTypeText", _Cost.CostTypeText.ToString());
            this.AddNode(_XML, costNode, "DateStampTicks", _Cost.DateStamp.Ticks.ToString());
            this.AddNode(_XML, costNode, "Item", _Cost.Item);
            this.AddNode(_XML, costNode, "Notes", _Cost.Notes);
            this.AddNode(_XML, costNode, "PaidVAT", _Cost.PaidVAT.ToString());
            this.AddNode(_XML, costNode, "Quantity", _Cost.Quantity.ToString());
            this.AddNode(_XML, costNode, "SupplierCode", _Cost.SupplierCode);
            this.AddNode(_XML, costNode, "SupplierContactID", _Cost.SupplierContactID.ToString());
            this.AddNode(_XML, costNode, "UnitCost", _Cost.UnitCost.ToString());
            this.AddNode(_XML, costNode, "VATRate", _Cost.VATRate.ToString());

            this.AddContactID(_Cost.SupplierContactID);
            
        }

        /// <summary>
        /// Runs after the car sections so that the collected contact IDs are complete. The Contacts
        /// element is always added; if either the contacts or the owners option is ticked, every
        /// collected ID is written, including those gathered from tasks and costs.
        /// </summary>
        private void AddContacts(XmlDocument _XML)
        {
            this.SetProgress(StepIndex.Step_Contacts, "Contacts");

            XmlNode Root = _XML.SelectSingleNode("MyGarageExport");
            XmlNode contactsNode = AddNode(_XML, Root, "Contacts", "");

            if (this.Step_Include.IncludeContacts || this.Step_Include.IncludeOwners)
            {
                for (int i = 0; i < mcol_ContactIDs.Count; i++)
                {
                    this.AddContacttoXML(_XML, contactsNode, mcol_ContactIDs[i]);
                }
            }
        }

        /// <summary>
        /// Loads the contact by ID and writes its fields and its picture as Base64 JPEG; the ID
        /// written here is the value that the ContactID, ActionByContactID and SupplierContactID
        /// nodes elsewhere refer to.
        /// </summary>
        private void AddContacttoXML(XmlDocument _XML, XmlNode _ParentNode, int i_ContactID)
        {
            XmlNode contactNode = AddNode(_XML, _ParentNode, "BOContact", "");

            BO.Contact contact = new MyGarage.BO.Contact();

            contact.Load(i_ContactID);

            this.AddNode(_XML, contactNode, "ID", contact.ID.ToString());
            this.AddNode(_XML, contactNode, "Address1", contact.Address1);
            this.AddNode(_XML, contactNode, "Address2", contact.Address2);
            this.AddNode(_XML, contactNode, "Address3", contact.Address3);
            this.AddNode(_XML, contactNode, "Address4", contact.Address4);
            this.AddNode(_XML, contactNode, "BusinessName", contact.BusinessName);
            this.AddNode(_XML, contactNode, "Categories", contact.Categories);
            this.AddNode(_XML, contactNode, "ContactName", contact.ContactName);
            this.AddNode(_XML, contactNode, "ContactType", contact.ContactType.ToString());
            this.AddNode(_XML, contactNode, "Email", contact.Email);
            this.AddNode(_XML, contactNode, "Fax", contact.Fax);
            this.AddNode(_XML, contactNode, "ListName", contact.ListName);
            this.AddNode(_XML, contactNode, "Mobile", contact.Mobile);
            this.AddNode(_XML, contactNode, "Notes", contact.Notes);
            this.AddNode(_XML, contactNode, "Postcode", contact.Postcode);
            this.AddNode(_XML, contactNode, "Telephone", contact.Telephone);
            this.AddNode(_XML, contactNode, "Website", contact.Website);
            this.AddNode(_XML, contactNode, "PictureBytes", MyGarage.General.Common.ImageAsBase64(contact.Picture, System.Drawing.Imaging.ImageFormat.Jpeg));

        }

        /// <summary>
        /// Writes the car's owner history and records each owner's contact ID, so owner contacts
        /// reach the list only when owners are included.
        /// </summary>
        private void AddOwners(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            XmlNode ownersNode = AddNode(_XML, _ParentNode, "Owners", "");

            this.SetProgress(StepIndex.Step_Owners, "Owner History");

            if (this.Step_Include.IncludeOwners)
            {
                MyGarage.BO.Owners owners = new MyGarage.BO.Owners();

                owners.Load(i_CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);

                XmlNode ownerNode;

                foreach (MyGarage.BO.Owner owner in owners)
                {
                    ownerNode = AddNode(_XML, ownersNode, "BOOwner", "");
                    this.AddNode(_XML, ownerNode, "DateFrom", owner.DateFrom.Ticks.ToString());
                    this.AddNode(_XML, ownerNode, "DateTo", owner.DateTo.Ticks.ToString());
                    // The element names say Mileage, while the values come from DistanceFrom and
                    // DistanceTo.
                    this.AddNode(_XML, ownerNode, "MileageFrom", owner.DistanceFrom.ToString());
                    this.AddNode(_XML, ownerNode, "MileageTo", owner.DistanceTo.ToString());
                    this.AddNode(_XML, ownerNode, "Notes", owner.Notes);
                    this.AddNode(_XML, ownerNode, "OwnerNumber", owner.OwnerNumber.ToString());
                    this.AddNode(_XML, ownerNode, "ContactID", owner.ContactID.ToString());

                    this.AddContactID(owner.ContactID);
                }
            }
        }

        /// <summary>
        /// Tax records go under BOVEDS, and the progress caption uses the shared tax label text. A
        /// record's picture is written only when HasPicture is true, so a record without one has no
        /// VEDPicture element.
        /// </summary>
        private void AddVEDs(XmlDocument _XML, XmlNode _ParentNode, int i_CarID)
        {
            XmlNode vedsNode = AddNode(_XML, _ParentNode, "BOVEDS", "");

            this.SetProgress(StepIndex.Step_VED, MyGCore.LabelText.Tax + " Records");

            if (this.Step_Include.IncludeVED)
            {
                MyGarage.BO.VEDRecords vedRecords = new MyGarage.BO.VEDRecords();

                vedRecords.Load(i_CarID);

                XmlNode vedRecordNode;

                foreach (MyGarage.BO.VEDRecord vedRecord in vedRecords)
                {
                    vedRecordNode = AddNode(_XML, vedsNode, "BOVED", "");
                    this.AddNode(_XML, vedRecordNode, "Cost", vedRecord.Cost.ToString());
                    this.AddNode(_XML, vedRecordNode, "DatePurchased", vedRecord.DatePurchased.Ticks.ToString());
                    this.AddNode(_XML, vedRecordNode, "DateSurrendered", vedRecord.DateSurrendered.Ticks.ToString());
                    this.AddNode(_XML, vedRecordNode, "DateValidFrom", vedRecord.DateValidFrom.Ticks.ToString());
                    this.AddNode(_XML, vedRecordNode, "DateValidTo", vedRecord.DateValidTo.Ticks.ToString());
                    this.AddNode(_XML, vedRecordNode, "Duration", vedRecord.Duration.ToString());
                    this.AddNode(_XML, vedRecordNode, "IsSORN", vedRecord.IsSORN.ToString());
                    this.AddNode(_XML, vedRecordNode, "Notes", vedRecord.Notes);
                    this.AddNode(_XML, vedRecordNode, "OdometerAtPurchase", vedRecord.OdometerAtPurchase.ToString());
                    this.AddNode(_XML, vedRecordNode, "OdometerAtSurrender", vedRecord.OdometerAtSurrender.ToString());
                    this.AddNode(_XML, vedRecordNode, "PurchasedFrom", vedRecord.PurchasedFrom.ToString());
                    this.AddNode(_XML, vedRecordNode, "Surrendered", vedRecord.Surrendered.ToString());
                    if (vedRecord.HasPicture)
                    {
                        this.AddImageToXML(_XML, vedRecordNode, "VEDPicture", vedRecord.Picture);
                    }
                }
            }
        }


    }
}
