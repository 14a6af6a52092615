/*
 * Imports one car exported as XML, with its fuel purchases, tasks, galleries, reminders, owners
 * and tax records, into the database inside a single transaction. The constructor registers the
 * wizard pages and opens the transaction on the shared connection. As the user leaves each page,
 * NextStep hands the parsed document to the pre-processing pages and runs them one after another,
 * so fuel types, contacts, cost types and task and gallery categories are mapped before any record
 * is written. At the finish step ProcessImport saves the car first, then each child section under
 * its new ID, translating exported IDs and labels through the pre-processing pages. Success
 * commits and notifies the cache; an error or a cancel rolls the transaction back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using MyGarage.BO;
using MyGCore;
using MyGarage.DC;
using Vehicle = MyGarage.BO.Vehicle;
using Fuel = MyGarage.BO.Fuel;
using Picture = MyGarage.BO.Picture;
using Gallery = MyGarage.BO.Gallery;
using Reminder = MyGarage.BO.Reminder;
using Cost = MyGarage.BO.Cost;
using Owner = MyGarage.BO.Owner;
using VEDRecord = MyGarage.BO.VEDRecord;
using Task = MyGarage.BO.Task;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    /// <summary>
    /// Parent-child order matters throughout: each record is saved before its children are built,
    /// because the children take its database ID as their parent ID.
    /// </summary>
    internal class ImportWizard : BaseWizard
    {
        #region Step Enumeration
        /// <summary>
        /// ActiveStepNum is cast to these values, so their order must match the order of the
        /// AddStep calls in the constructor: Step_Start is the introduction page at 0 and
        /// Step_Finish the run page at 7.
        /// </summary>
        private enum StepIndex
        {
            Step_Start,
            Step_SelectFile,
            Step_PreProc_Fuel,
            Step_PreProc_Contacts,
            Step_PreProc_CostTypes,
            Step_PreProc_TaskCats,
            Step_PreProc_GalleryCats,
            Step_Finish,
            Step_Last
        }

        #endregion

        #region Member Data

        /// <summary>
        /// The parsed export is read from the file page when the user leaves it. The same instance
        /// is shared with all five pre-processing pages and read again by ProcessImport, which
        /// starts at MyGarageExport/BOCar.
        /// </summary>
        private XmlDocument mo_MainXML;

        /// <summary>
        /// Set to the saved car's ID only after a successful commit; otherwise it keeps its earlier
        /// value, 0 for a new wizard.
        /// </summary>
        public int NewCarID;
        private FuelTypes mo_FuelTypes = new FuelTypes();
        /// <summary>
        /// Shared connection instance whose transaction is opened in the constructor and ended by
        /// CommitTrans or Rollback in ProcessImport, or by Rollback in DoCancel.
        /// </summary>
        DBConnection mobj_Connection = DBConnection.Instance;

        private System.ComponentModel.IContainer components = null;
        private Import_Introduction Step_Introduction;
        private RunImport Step_Finish;
        private Step_SelectFile step_SelectFile;
        /// <summary>
        /// After they run, the pre-processing pages also serve as lookups: DBFuelType, DBContactID,
        /// DBCostType and DBCategory translate exported IDs or labels into values for this
        /// database.
        /// </summary>
        private Import_PreProc_Fuels step_Pre_Fuels;
        private Import_PreProc_Contacts step_Pre_Contacts;
        private Import_PreProc_CostTypes step_Pre_CostTypes;
        private Import_PreProc_TaskCats step_Pre_TaskCats;
        private Import_PreProc_GallCats step_Pre_GallCats;

        #endregion

        #region Constructor
        public ImportWizard()
        {
            InitializeComponent();
            // These titles replace the placeholder "Wizard Step" titles set in
            // InitializeComponent, so they must be assigned after it.
            this.step_SelectFile.Title = "Select file to import";
            this.step_Pre_Fuels.Title = "Pre-processing... Fuel types";
            this.step_Pre_Contacts.Title = "Pre-processing... Contacts";
            this.step_Pre_CostTypes.Title = "Pre-processing... Cost Types";
            this.step_Pre_TaskCats.Title = "Pre-processing... Task Categories";
            this.step_Pre_GallCats.Title = "Pre-processing... Gallery Categories";

            // Pages are added in StepIndex order; reordering either one breaks the switch in
            // NextStep.
            AddStep(Step_Introduction);
            AddStep(step_SelectFile);
            AddStep(step_Pre_Fuels);
            AddStep(step_Pre_Contacts);
            AddStep(step_Pre_CostTypes);
            AddStep(step_Pre_TaskCats);
            AddStep(step_Pre_GallCats);
            AddStep(Step_Finish);
            // The transaction stays open while the user moves through the pages, until
            // ProcessImport or DoCancel ends it.
            mobj_Connection.BeginTrans();
        }
        #endregion

        /// <summary>
        /// Does the work for the page being left before base.NextStep moves on, so each
        /// pre-processing page has already run by the time it is shown. Example: leaving the file
        /// page (1) loads the XML and runs the fuel page, which is then shown as page 2.
        /// </summary>
        internal override void NextStep()
        {
            switch ((StepIndex)ActiveStepNum)
            {
                case StepIndex.Step_SelectFile:
                    // The document must reach every pre-processing page here, because each of them
                    // runs later from a different case and is not given it again.
                    mo_MainXML = step_SelectFile.XMLData;
                    this.step_Pre_Fuels.mo_XMLData = mo_MainXML;
                    this.step_Pre_Contacts.mo_XMLData = mo_MainXML;
                    this.step_Pre_CostTypes.mo_XMLData = mo_MainXML;
                    this.step_Pre_TaskCats.mo_XMLData = mo_MainXML;
                    this.step_Pre_GallCats.mo_XMLData = mo_MainXML;
                    this.step_Pre_Fuels.RunPreProcess();
                    break;
                // Each later case runs the page that follows the one being left; leaving the
                // gallery-category page (6) matches no case and goes straight to base.NextStep.
                case StepIndex.Step_PreProc_Fuel:
                    step_Pre_Contacts.RunPreProcess();
                    break;
                case StepIndex.Step_PreProc_Contacts:
                    step_Pre_CostTypes.RunPreProcess();
                    break;
                case StepIndex.Step_PreProc_CostTypes:
                    step_Pre_TaskCats.RunPreProcess();
                    break;
                case StepIndex.Step_PreProc_TaskCats :
                    step_Pre_GallCats.RunPreProcess();
                    break;
            }
            base.NextStep();
        }

        internal override void RunFinishProcess()
        {
            // Called when the finish page runs; all the work is done in ProcessImport.
            ProcessImport();
        }

        private void ProcessImport()
        {
            // Stays false unless the car gets a positive ID; false skips every child import and
            // leads to rollback.
            bool imp = false;
            // Read outside the try. If the export has no BOCar element this is null, and the first
            // read in ExtractCar then throws inside the try, so the import is still rolled back.
            XmlNode xml_Car = mo_MainXML.SelectSingleNode("MyGarageExport/BOCar");
            try
            {
                Step_Finish.lbl_Info.Text = "";
                // Progress values are fixed percentages passed to the finish page: 10 for the car,
                // then 20, 50, 70, 75, 80 and 90 for the child sections, and 100 once all have
                // been read.
                SetProgress(10, "Importing Car");
                Vehicle v_Car = ExtractCar(xml_Car);
                imp = (v_Car.ID > 0);
                if (imp)
                {
					SetProgress(20, "Importing Fuel purchases");
                    // Each child section below receives the new car ID. An exception from any of
                    // them stops the rest and reaches the catch below.
                    ExtractFuelPurchases(xml_Car, v_Car.ID);
					SetProgress(50, "Importing Tasks");
                    ExtractCarTasks( xml_Car, v_Car.ID);
					SetProgress(70, "Importing Galleries");
                    ExtractCarGalleries( xml_Car, v_Car.ID );
					SetProgress(75, "Importing Reminders");
                    ExtractCarReminders( xml_Car, v_Car.ID );
					SetProgress(80, "Importing Owners");
                    ExtractCarOwners(xml_Car, v_Car.ID);
					SetProgress(90, "Importing " + MyGCore.LabelText.Tax + " records");
                    ExtractCarVEDs(xml_Car, v_Car.ID);
					SetProgress(100, "Finished");
                }
                if (imp)
                {
                    // Things went OK
                    mobj_Connection.CommitTrans();
                    // The cache drops its vehicles and its fuel and cost types at once: the open
                    // panels refill when the wizard closes, before the program is told of the import.
                    DataChanged.DCItems oItems = new DataChanged.DCItems();
                    oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Car));
                    oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Config));
                    General.CacheData.Instance.DataChanged(oItems);
                    // Set only after the commit and cache update, so a caller reading NewCarID
                    // gets an ID that is already stored.
                    this.NewCarID = v_Car.ID;
                }
                else
                {
                    // Undoes whatever the car save and its picture wrote before the ID check
                    // failed.
                    MessageBox.Show("Error saving car. Rolling database back.");
                    mobj_Connection.Rollback();
                }
            }
            catch (Exception x)
            {
                // Rollback runs before the message box, so the transaction is already closed while
                // the message shows. Exceptions from the child imports, including those
                // ExtractCarTasks or ImportTask have already reported, end up here.
                mobj_Connection.Rollback();
                MessageBox.Show("Error processing data : " + x.Message);
            }
        }

        /// <summary>
        /// Builds and saves the vehicle from the BOCar element. Each element read without a null
        /// check must be present, or its InnerText access throws. The six checked ones,
        /// FuelTankCapacity through KerbWeight, are optional and keep the Vehicle defaults when
        /// absent.
        /// </summary>
        private Vehicle ExtractCar( XmlNode _Xml )
        {
            Vehicle v_Car = new Vehicle();
            v_Car.Make = _Xml.SelectSingleNode("Make").InnerText;
            v_Car.Model = _Xml.SelectSingleNode("Model").InnerText;
            v_Car.Registration = _Xml.SelectSingleNode("Registration").InnerText;
            // Convert.ToInt32 parses with the current culture and throws a FormatException on
            // empty or non-numeric text, which aborts the whole import.
            v_Car.NumberPlateStyle = Convert.ToInt32(_Xml.SelectSingleNode("NumberPlateStyle").InnerText);
            v_Car.BHP = Convert.ToInt32(_Xml.SelectSingleNode("BHP").InnerText);
            v_Car.BodyStyle = _Xml.SelectSingleNode("BodyStyle").InnerText;
            v_Car.Categories = _Xml.SelectSingleNode("Categories").InnerText;
            v_Car.Colour = _Xml.SelectSingleNode("Colour").InnerText;
            v_Car.CurrentMilage = Convert.ToInt32(_Xml.SelectSingleNode("CurrentMileage").InnerText);
            v_Car.CurrentMilageComment = _Xml.SelectSingleNode("CurrentMilageComment").InnerText;
            // Dates are stored as DateTime tick counts: the text is read as a long and passed to
            // the DateTime constructor, so 0 becomes DateTime.MinValue and a negative or too-large
            // count throws.
            v_Car.DateBuilt = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("DateBuiltTicks").InnerText));
            v_Car.EngineNumber = _Xml.SelectSingleNode("EngineNumber").InnerText;
            v_Car.EngineSize = Convert.ToInt32(_Xml.SelectSingleNode("EngineSize").InnerText);
            v_Car.ExcludeMonitor = Convert.ToBoolean(_Xml.SelectSingleNode("ExcludeMonitor").InnerText);
            v_Car.MilageDate = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("MileageDateTicks").InnerText));
            v_Car.MOTDue = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("MOTDueTicks").InnerText));
            v_Car.Notes = _Xml.SelectSingleNode("Notes").InnerText;
            v_Car.NumberDoors = Convert.ToInt32(_Xml.SelectSingleNode("NumberDoors").InnerText);
            v_Car.NumPreviousOwners = Convert.ToInt32(_Xml.SelectSingleNode("NumPreviousOwners").InnerText);
            v_Car.RegistrationDate = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("RegistrationDateTicks").InnerText));
            v_Car.TaxDue = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("TaxDueTicks").InnerText));
            v_Car.Trim = _Xml.SelectSingleNode("Trim").InnerText;
            v_Car.TyrePressure = _Xml.SelectSingleNode("TyrePressure").InnerText;
            v_Car.TyreSize = _Xml.SelectSingleNode("TyreSize").InnerText;
            v_Car.VIN = _Xml.SelectSingleNode("VIN").InnerText;
            // The exported fuel type ID is translated by the fuel pre-processing page; the same
            // lookup is used for every fuel purchase.
            v_Car.FuelType = step_Pre_Fuels.DBFuelType(Convert.ToInt32(_Xml.SelectSingleNode("FuelTypeID").InnerText));
            v_Car.BodyNumber = _Xml.SelectSingleNode("BodyNumber").InnerText;
            v_Car.HistoryNotes = _Xml.SelectSingleNode("HistoryNotes").InnerText;
            if (_Xml.SelectSingleNode("FuelTankCapacity") != null)
            {
                v_Car.FuelTankCapacity = Convert.ToInt32(_Xml.SelectSingleNode("FuelTankCapacity").InnerText);
            }
            if (_Xml.SelectSingleNode("DistanceType") != null)
            {
                // The integer is cast straight to the enum with no range check, so any number is
                // stored as it is.
                v_Car.DistanceType = (MyGCore.Enums.DISTANCE_TYPES)Convert.ToInt32(_Xml.SelectSingleNode("DistanceType").InnerText);
            }
            if (_Xml.SelectSingleNode("TaxationClass") != null)
            {
                v_Car.TaxationClass = Convert.ToInt32(_Xml.SelectSingleNode("TaxationClass").InnerText);
            }
            if (_Xml.SelectSingleNode("Emmissions") != null)
            {
                v_Car.Emmissions = Convert.ToInt32(_Xml.SelectSingleNode("Emmissions").InnerText);
            }
            if (_Xml.SelectSingleNode("GrossWeight") != null)
            {
                v_Car.GrossWeight = Convert.ToInt32(_Xml.SelectSingleNode("GrossWeight").InnerText);
            }
            if (_Xml.SelectSingleNode("KerbWeight") != null)
            {
                v_Car.KerbWeight = Convert.ToInt32(_Xml.SelectSingleNode("KerbWeight").InnerText);
            }
            // Saved first so the main picture can use the car's ID as its parent. The car is saved
            // a second time only when a picture ID above 0 comes back, to record PictureID.
            v_Car.Save();
            // MainImage is required; if the element is missing, ExtractImage throws when it reads
            // Caption.
            int i_PictureID = ExtractImage(_Xml.SelectSingleNode("MainImage"), PARENT_TYPES.PARENT_TYPE_VEHICLE, v_Car.ID);
            if (i_PictureID > 0)
            {
                v_Car.PictureID = i_PictureID;
                v_Car.Save();
            }
            return v_Car;
        }

        /// <summary>
        /// Closes the transaction opened in the constructor when the user cancels. The
        /// InTransaction check skips the rollback if ProcessImport has already committed or rolled
        /// back.
        /// </summary>
        internal override void DoCancel()
        {
            if (mobj_Connection.InTransaction)
                mobj_Connection.Rollback();

            base.DoCancel();
        }

        /// <summary>
        /// Fuels is required even when empty, and each child becomes one purchase for the car.
        /// IsFull and Notes are optional and keep the Fuel defaults when missing.
        /// </summary>
        private void ExtractFuelPurchases(XmlNode xml_Car, int _CarID)
        {
            XmlNode xml_Proposed = xml_Car.SelectSingleNode("Fuels");
            foreach (XmlNode xml_Fuel in xml_Proposed.ChildNodes)
            {
                Fuel obj_Fuel = new Fuel();
                obj_Fuel.CarID = _CarID;
                obj_Fuel.DateStamp  = new DateTime(Convert.ToInt64(xml_Fuel.SelectSingleNode("DateStampTicks").InnerText));
                obj_Fuel.FillingStation = xml_Fuel.SelectSingleNode("FillingStation").InnerText;
                // Litres and Price are parsed using the current culture's number format.
                obj_Fuel.Litres = Convert.ToSingle(xml_Fuel.SelectSingleNode("Litres").InnerText);
                obj_Fuel.Milage = Convert.ToInt32(xml_Fuel.SelectSingleNode("Mileage").InnerText);
                obj_Fuel.Price = Convert.ToDecimal(xml_Fuel.SelectSingleNode("Price").InnerText);
                int fuel_Old = Convert.ToInt32(xml_Fuel.SelectSingleNode("FuelTypeID").InnerText);
                obj_Fuel.FuelTypeID = step_Pre_Fuels.DBFuelType(fuel_Old);

                if (xml_Fuel.SelectSingleNode("IsFull") != null)
                {
                    obj_Fuel.IsFull = Convert.ToBoolean(xml_Fuel.SelectSingleNode("IsFull").InnerText);
                }
                if (xml_Fuel.SelectSingleNode("Notes") != null)
                {
                    obj_Fuel.Notes = xml_Fuel.SelectSingleNode("Notes").InnerText;
                }

                obj_Fuel.Save();
            }
        }

        /// <summary>
        /// Stores one picture under the given parent and returns its ID. The picture is saved only
        /// when SetFromBase64 produced an image; otherwise the unsaved picture's ID is returned.
        /// Only ExtractCar uses the result, and it keeps the ID only when it is above 0.
        /// </summary>
        private Int32 ExtractImage(XmlNode _Xml, PARENT_TYPES _ParentType, Int32 _ParentID)
        {
            Picture v_Picture = new Picture();
            v_Picture.ParentType = _ParentType;
            v_Picture.ParentID = _ParentID;
            v_Picture.Caption = _Xml.SelectSingleNode("Caption").InnerText;
            v_Picture.ExcludeRandom = Convert.ToBoolean(_Xml.SelectSingleNode("ExcludeRandom").InnerText);
            v_Picture.ImageDate = new DateTime(Convert.ToInt64(_Xml.SelectSingleNode("ImageDateTicks").InnerText));
            v_Picture.Notes = _Xml.SelectSingleNode("Notes").InnerText;
            v_Picture.SetFromBase64(_Xml.SelectSingleNode("MainImage_Bytes").InnerText);
            if (v_Picture.MainImage != null) v_Picture.Save();
            return v_Picture.ID;
        }

        /// <summary>
        /// Galleries is required; each child gallery is attached to the car.
        /// </summary>
        private void ExtractCarGalleries(XmlNode _XML, Int32 _CarID)
        {
            XmlNode xml_Galleries = _XML.SelectSingleNode("Galleries");
            foreach (XmlNode xml_Gallery in xml_Galleries.ChildNodes)
            {
                ImportGallery(xml_Gallery, PARENT_TYPES.PARENT_TYPE_VEHICLE, _CarID);
            }
        }

        /// <summary>
        /// Shared by car and task galleries. The gallery is saved before its pictures so each
        /// picture can name it as parent.
        /// </summary>
        private void ImportGallery(XmlNode _XML, PARENT_TYPES _ParentType, Int32 _ParentID)
        {
            Gallery v_Gallery = new Gallery(); 
            v_Gallery.ParentID = _ParentID;
            v_Gallery.ParentType = _ParentType;
            v_Gallery.Name = _XML.SelectSingleNode("Name").InnerText;
            v_Gallery.Notes = _XML.SelectSingleNode("Notes").InnerText;
            String s_Cats = _XML.SelectSingleNode("Categories").InnerText;
            // Category labels are separated by ';', each is translated by the gallery-category
            // page, and the result is rebuilt with a trailing ';'. Example: "A;;B" gives
            // DBCategory("A") + ";" + DBCategory("B") + ";". Empty text leaves Categories at its
            // default.
            if (s_Cats.Length > 0)
            {
                String[] label_Cats = s_Cats.Split(";".ToCharArray());
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (String label_Cat in label_Cats)
                {
                    if (label_Cat.Length > 0)
                    {
                        sb.Append(step_Pre_GallCats.DBCategory(label_Cat) + ";");
                    }
                }
                v_Gallery.Categories = sb.ToString();
            }
            v_Gallery.Save();
            // Pictures is required for every gallery, even one that has no pictures.
            XmlNode xml_Pictures = _XML.SelectSingleNode("Pictures");
            foreach (XmlNode xml_Pic in xml_Pictures.ChildNodes)
            {
                ExtractImage(xml_Pic, PARENT_TYPES.PARENT_TYPE_GALLERY, v_Gallery.ID);
            }
        }

        /// <summary>
        /// Reminders is required; each child becomes one reminder for the car.
        /// </summary>
        private void ExtractCarReminders(XmlNode xml_Car, Int32 _CarID)
        {
            XmlNode xml_Reminders = xml_Car.SelectSingleNode("Reminders");
            foreach (XmlNode xml_Reminder in xml_Reminders.ChildNodes)
            {
                ImportReminder(xml_Reminder, PARENT_TYPES.PARENT_TYPE_VEHICLE, _CarID);
            }
        }

        /// <summary>
        /// ReminderTypeID is copied as exported, with no lookup through a pre-processing page,
        /// unlike fuel types and contacts.
        /// </summary>
        private void ImportReminder(XmlNode _XML, PARENT_TYPES _ParentType, Int32 _ParentID)
        {
            Reminder obj_Rem = new Reminder();
            obj_Rem.ParentID = _ParentID;
            obj_Rem.ParentType = _ParentType;
            obj_Rem.Monitoring = Convert.ToBoolean(_XML.SelectSingleNode("Monitoring").InnerText);
            obj_Rem.Notes = _XML.SelectSingleNode("Notes").InnerText;
            obj_Rem.ReminderDate = new DateTime(Convert.ToInt64(_XML.SelectSingleNode("ReminderDateTicks").InnerText));
            obj_Rem.ReminderMileage = Convert.ToInt32(_XML.SelectSingleNode("ReminderMileage").InnerText);
            obj_Rem.ReminderTypeID = Convert.ToInt32(_XML.SelectSingleNode("ReminderTypeID").InnerText);
            obj_Rem.Subject = _XML.SelectSingleNode("Subject").InnerText;
            obj_Rem.TriggerInfo = _XML.SelectSingleNode("TriggerInfo").InnerText;
            obj_Rem.TriggerType = Convert.ToInt32(_XML.SelectSingleNode("TriggerType").InnerText);
            obj_Rem.Save();
        }

        /// <summary>
        /// ExtractCarTasks passes the car ID as both the parent and the vehicle ID for top-level
        /// tasks. An exception that escapes ImportTask stops the loop after a message naming its
        /// 1-based position. It is then passed on to ProcessImport, which rolls the import back.
        /// </summary>
        private void ExtractCarTasks(XmlNode xml_Car, Int32 _CarID)
        {
            int task = 0;
            try
            {
                XmlNode xml_Tasks = xml_Car.SelectSingleNode("Tasks");
                foreach (XmlNode xml_Task in xml_Tasks.ChildNodes)
                {
                    task++;
                    ImportTask(xml_Task, PARENT_TYPES.PARENT_TYPE_VEHICLE, _CarID, _CarID);
                }
            }
            catch
            {
                MessageBox.Show("Error saving task :" + task.ToString());
                throw;
            }
        }

        /// <summary>
        /// ImportTask imports a task with its costs, galleries and child steps, recursing for the
        /// steps. _ParentID is the car for top-level tasks and the parent task for steps. _CarID
        /// always carries the vehicle ID. Errors here are shown and then rethrown, so the whole
        /// import is rolled back.
        /// </summary>
        private void ImportTask(XmlNode xml_Task, PARENT_TYPES _ParentType, Int32 _ParentID, Int32 _CarID)
        {

            // Created outside the try so the catch can still show its Subject. If reading Subject
            // is what failed, the message shows the Task default instead.
            Task obj_Task = new Task( _ParentID, _ParentType );
            try
            {
                
                obj_Task.Subject = xml_Task.SelectSingleNode("Subject").InnerText;
                // Exported contact IDs go through the contacts page, just as cost suppliers and
                // owners do.
                obj_Task.ActionByContactID = step_Pre_Contacts.DBContactID(Convert.ToInt32(xml_Task.SelectSingleNode("ActionByContactID").InnerText));
                obj_Task.VehicleID = _CarID;
                // The status text must match one of the four names exactly; any other text leaves
                // Status at the Task default. The priority switch below works the same way.
                switch (xml_Task.SelectSingleNode("Status").InnerText)
                {
                    case ("COMPLETE") : obj_Task.Status = TASK_STATUS.COMPLETE; break;
                    case ("INPROGRESS") : obj_Task.Status = TASK_STATUS.INPROGRESS; break;
                    case ("NOT_DONE") : obj_Task.Status = TASK_STATUS.NOT_DONE; break;
                    case ("NOT_IN_LIST") : obj_Task.Status = TASK_STATUS.NOT_IN_LIST; break;
                }
                obj_Task.DateStamp = new DateTime(Convert.ToInt64(xml_Task.SelectSingleNode("DateStampTicks").InnerText));
                obj_Task.Details = xml_Task.SelectSingleNode("Details").InnerText;
                obj_Task.DueBy = new DateTime(Convert.ToInt64(xml_Task.SelectSingleNode("DueByTicks").InnerText));
                obj_Task.Milage = Convert.ToInt32(xml_Task.SelectSingleNode("Mileage").InnerText);
                obj_Task.Sequence = Convert.ToInt32(xml_Task.SelectSingleNode("Sequence").InnerText);
                obj_Task.StartMileage = Convert.ToInt32(xml_Task.SelectSingleNode("StartMileage").InnerText);
                obj_Task.Summary = Convert.ToBoolean(xml_Task.SelectSingleNode("Summary").InnerText);
                obj_Task.SummaryNotes = xml_Task.SelectSingleNode("SummaryNotes").InnerText;
                // Uses the same ';' scheme as gallery categories, but each label is translated by
                // the task-category page.
                String s_Cats = xml_Task.SelectSingleNode("Category").InnerText;
                if (s_Cats.Length > 0)
                {
                    String[] label_Cats = s_Cats.Split(";".ToCharArray());
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (String label_Cat in label_Cats)
                    {
                        if (label_Cat.Length > 0)
                        {
                            sb.Append(step_Pre_TaskCats.DBCategory(label_Cat) + ";");
                        }
                    }
                    obj_Task.Category = sb.ToString();
                }
                switch (xml_Task.SelectSingleNode("Priority").InnerText)
                {
                    case ("NONE") : obj_Task.Priority = TASK_PRIORITIES.NONE; break;
                    case ("HIGH") : obj_Task.Priority = TASK_PRIORITIES.HIGH; break;
                    case ("LOW") : obj_Task.Priority = TASK_PRIORITIES.LOW; break;
                    case ("URGENT") : obj_Task.Priority = TASK_PRIORITIES.URGENT; break;
                }
                obj_Task.DateCompleted  = new DateTime(Convert.ToInt64(xml_Task.SelectSingleNode("DateCompletedTicks").InnerText));
                // Saved before costs, galleries and steps, because all three take obj_Task.ID as
                // their parent.
                obj_Task.Save();
                #region "Costs"
                // Costs is required on every task; Galleries and Steps below are optional.
                XmlNode xml_Costs = xml_Task.SelectSingleNode("Costs");
                foreach (XmlNode xml_Cost in xml_Costs.ChildNodes)
                {
                    ImportCost(xml_Cost, PARENT_TYPES.PARENT_TYPE_TASK, obj_Task.ID);
                }
                #endregion    
              
                #region "Galleries"
                XmlNode xml_Galleries = xml_Task.SelectSingleNode("Galleries");
                if (xml_Galleries != null)
                {
                    foreach (XmlNode xml_Gallery in xml_Galleries.ChildNodes)
                    {                        
                        ImportGallery(xml_Gallery, PARENT_TYPES.PARENT_TYPE_TASK, obj_Task.ID);
                    }
                }
                #endregion

                #region "Child Tasks"
                XmlNode xml_ChildTasks = xml_Task.SelectSingleNode("Steps");
                if (xml_ChildTasks != null)
                {
                    foreach (XmlNode xml_ChildTask in xml_ChildTasks.ChildNodes)
                    {                        
                        // Steps recurse with this task as parent while _CarID is passed unchanged,
                        // so a step at any depth still records the car.
                        ImportTask(xml_ChildTask, PARENT_TYPES.PARENT_TYPE_TASK, obj_Task.ID, _CarID);
                    }
                }
                #endregion
            }
            catch
            {
                // Rethrowing lets each enclosing level report too. If a step of a top-level task
                // fails, four messages appear: one for the step, one for its parent task, one from
                // ExtractCarTasks and a last one from ProcessImport.
                MessageBox.Show("Error saving task :" + obj_Task.Subject);
                throw;
            }
            
        }

        /// <summary>
        /// Builds one cost under the given parent. The supplier contact and the cost type are both
        /// translated by pre-processing pages, and the cost type is looked up by its exported text
        /// rather than by an ID.
        /// </summary>
        private void ImportCost(XmlNode xml_Cost, PARENT_TYPES _ParentType, Int32 _ParentID)
        {
            Cost obj_Cost = new Cost(_ParentID, _ParentType);
            obj_Cost.Amount = Convert.ToDecimal(xml_Cost.SelectSingleNode("Amount").InnerText);
            obj_Cost.DateStamp = new DateTime(Convert.ToInt64(xml_Cost.SelectSingleNode("DateStampTicks").InnerText));
            obj_Cost.Item = xml_Cost.SelectSingleNode("Item").InnerText;
            obj_Cost.Notes = xml_Cost.SelectSingleNode("Notes").InnerText;
            obj_Cost.PaidVAT = Convert.ToBoolean(xml_Cost.SelectSingleNode("PaidVAT").InnerText);
            obj_Cost.Quantity = Convert.ToSingle(xml_Cost.SelectSingleNode("Quantity").InnerText);
            obj_Cost.SupplierCode = xml_Cost.SelectSingleNode("SupplierCode").InnerText;
            obj_Cost.SupplierContactID = step_Pre_Contacts.DBContactID(Convert.ToInt32(xml_Cost.SelectSingleNode("SupplierContactID").InnerText));
            obj_Cost.UnitCost = Convert.ToDecimal(xml_Cost.SelectSingleNode("UnitCost").InnerText);
            obj_Cost.VATRate = Convert.ToSingle(xml_Cost.SelectSingleNode("VATRate").InnerText);
            obj_Cost.CostType = step_Pre_CostTypes.DBCostType(xml_Cost.SelectSingleNode("CostTypeText").InnerText);
            // A quantity of exactly 0 is stored as 1, so Quantity 0 with UnitCost 12.50 is saved
            // as one item at 12.50. Any other value, negative ones included, is kept.
            if (obj_Cost.Quantity == 0F) obj_Cost.Quantity = 1;
            obj_Cost.Save();
        }

        /// <summary>
        /// Forwards to the finish page, which owns the progress display.
        /// </summary>
        private void SetProgress(int i_Progress, string s_Caption)
        {
            Step_Finish.SetProgress(i_Progress, s_Caption);
        }

        /// <summary>
        /// Owners is optional, unlike Fuels, Tasks, Galleries and Reminders; a missing element
        /// imports no owners.
        /// </summary>
        private void ExtractCarOwners(XmlNode xml_Car, Int32 _CarID)
        {
            if (xml_Car.SelectSingleNode("Owners") != null)
            {
                XmlNode xml_Owners = xml_Car.SelectSingleNode("Owners");
                foreach (XmlNode xml_Owner in xml_Owners.ChildNodes)
                {
                    ImportOwner(xml_Owner, _CarID);
                }
            }
        }

        /// <summary>
        /// BOVEDS is also optional; each child becomes one tax record for the car.
        /// </summary>
        private void ExtractCarVEDs(XmlNode xml_Car, Int32 _CarID)
        {
            if (xml_Car.SelectSingleNode("BOVEDS") != null)
            {
                XmlNode xml_VED = xml_Car.SelectSingleNode("BOVEDS");
                foreach (XmlNode xml_Record in xml_VED.ChildNodes)
                {
                    ImportVED(xml_Record, _CarID);
                }
            }
        }

        /// <summary>
        /// DateFrom and DateTo hold tick counts despite their names and go through the same
        /// long-to-DateTime conversion as the other dates.
        /// </summary>
        private void ImportOwner(XmlNode xml_Owner, Int32 _ParentID)
        {
            Owner obj_Owner = new Owner();
            obj_Owner.CarID = _ParentID;
            obj_Owner.DateFrom = new DateTime(Convert.ToInt64(xml_Owner.SelectSingleNode("DateFrom").InnerText));
            obj_Owner.DateTo = new DateTime(Convert.ToInt64(xml_Owner.SelectSingleNode("DateTo").InnerText));
            obj_Owner.DistanceFrom = Convert.ToInt32(xml_Owner.SelectSingleNode("MileageFrom").InnerText);
            obj_Owner.DistanceTo = Convert.ToInt32(xml_Owner.SelectSingleNode("MileageTo").InnerText);
            obj_Owner.Notes = xml_Owner.SelectSingleNode("Notes").InnerText;
            obj_Owner.OwnerNumber = Convert.ToInt32(xml_Owner.SelectSingleNode("OwnerNumber").InnerText);
            obj_Owner.ContactID = step_Pre_Contacts.DBContactID(Convert.ToInt32(xml_Owner.SelectSingleNode("ContactID").InnerText));
            obj_Owner.Save();
        }

        /// <summary>
        /// The record is saved before its optional VEDPicture so the picture can use the record's
        /// ID as parent.
        /// </summary>
        private void ImportVED(XmlNode _xml, Int32 _ParentID)
        {
            VEDRecord v_VED = new VEDRecord();
            v_VED.CarID = _ParentID;
            v_VED.Cost = Convert.ToDecimal(_xml.SelectSingleNode("Cost").InnerText);
            v_VED.DatePurchased = new DateTime(Convert.ToInt64(_xml.SelectSingleNode("DatePurchased").InnerText));
            v_VED.DateSurrendered = new DateTime(Convert.ToInt64(_xml.SelectSingleNode("DateSurrendered").InnerText));
            v_VED.DateValidFrom = new DateTime(Convert.ToInt64(_xml.SelectSingleNode("DateValidFrom").InnerText));
            v_VED.DateValidTo = new DateTime(Convert.ToInt64(_xml.SelectSingleNode("DateValidTo").InnerText));
            v_VED.Duration = Convert.ToInt32(_xml.SelectSingleNode("Duration").InnerText);
            v_VED.IsSORN = Convert.ToBoolean(_xml.SelectSingleNode("IsSORN").InnerText);
            v_VED.Notes = _xml.SelectSingleNode("Notes").InnerText;
            v_VED.OdometerAtPurchase = Convert.ToInt32(_xml.SelectSingleNode("OdometerAtPurchase").InnerText);
            v_VED.OdometerAtSurrender = Convert.ToInt32(_xml.SelectSingleNode("OdometerAtSurrender").InnerText);
            v_VED.PurchasedFrom = _xml.SelectSingleNode("PurchasedFrom").InnerText;
            v_VED.Surrendered = Convert.ToBoolean(_xml.SelectSingleNode("Surrendered").InnerText);
            v_VED.Save();
            if (_xml.SelectSingleNode("VEDPicture") != null)
            {
                ExtractImage(_xml.SelectSingleNode("VEDPicture"), PARENT_TYPES.PARENT_TYPE_VED, v_VED.ID);
            }
        }

        #region Designer

        /// <summary>
        /// Disposes the designer component container, then the base wizard.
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
        /// Designer layout: creates the eight pages, sets their positions and sizes, and adds them
        /// as child controls of the wizard.
        /// </summary>
        private void InitializeComponent()
        {
            this.Step_Introduction = new Import_Introduction();
            this.Step_Finish = new RunImport();
            this.step_SelectFile = new Step_SelectFile();
            this.step_Pre_Fuels = new Import_PreProc_Fuels();
            this.step_Pre_Contacts = new Import_PreProc_Contacts();
            this.step_Pre_CostTypes = new Import_PreProc_CostTypes();
            this.step_Pre_TaskCats = new Import_PreProc_TaskCats();
            this.step_Pre_GallCats = new Import_PreProc_GallCats();
            this.SuspendLayout();
            // 
            // Step_Introduction
            // 
            this.Step_Introduction.IsFinish = false;
            this.Step_Introduction.Location = new System.Drawing.Point(0, 46);
            this.Step_Introduction.Name = "Step_Introduction";
            this.Step_Introduction.Padding = new System.Windows.Forms.Padding(10);
            this.Step_Introduction.Size = new System.Drawing.Size(99, 114);
            this.Step_Introduction.TabIndex = 85;
            this.Step_Introduction.Title = "Import Wizard";
            // 
            // Step_Finish
            // 
            this.Step_Finish.IsFinish = true;
            this.Step_Finish.Location = new System.Drawing.Point(420, 137);
            this.Step_Finish.Name = "Step_Finish";
            this.Step_Finish.Padding = new System.Windows.Forms.Padding(10);
            this.Step_Finish.Progress = 0;
            this.Step_Finish.Size = new System.Drawing.Size(80, 102);
            this.Step_Finish.TabIndex = 86;
            this.Step_Finish.Title = "Run Import";
            // 
            // step_SelectFile
            // 
            this.step_SelectFile.IsFinish = false;
            this.step_SelectFile.Location = new System.Drawing.Point(105, 46);
            this.step_SelectFile.Name = "step_SelectFile";
            this.step_SelectFile.Padding = new System.Windows.Forms.Padding(10);
            this.step_SelectFile.Size = new System.Drawing.Size(122, 124);
            this.step_SelectFile.TabIndex = 87;
            this.step_SelectFile.Title = "Wizard Step";
            // 
            // step_Pre_Fuels
            // 
            this.step_Pre_Fuels.IsFinish = false;
            this.step_Pre_Fuels.Location = new System.Drawing.Point(233, 46);
            this.step_Pre_Fuels.Name = "step_Pre_Fuels";
            this.step_Pre_Fuels.Padding = new System.Windows.Forms.Padding(10);
            this.step_Pre_Fuels.Size = new System.Drawing.Size(149, 84);
            this.step_Pre_Fuels.TabIndex = 88;
            this.step_Pre_Fuels.Title = "Wizard Step";
            // 
            // step_Pre_Contacts
            // 
            this.step_Pre_Contacts.IsFinish = false;
            this.step_Pre_Contacts.Location = new System.Drawing.Point(388, 46);
            this.step_Pre_Contacts.Name = "step_Pre_Contacts";
            this.step_Pre_Contacts.Padding = new System.Windows.Forms.Padding(10);
            this.step_Pre_Contacts.Size = new System.Drawing.Size(76, 54);
            this.step_Pre_Contacts.TabIndex = 89;
            this.step_Pre_Contacts.Title = "Wizard Step";
            // 
            // step_Pre_CostTypes
            // 
            this.step_Pre_CostTypes.IsFinish = false;
            this.step_Pre_CostTypes.Location = new System.Drawing.Point(36, 177);
            this.step_Pre_CostTypes.Name = "step_Pre_CostTypes";
            this.step_Pre_CostTypes.Padding = new System.Windows.Forms.Padding(10);
            this.step_Pre_CostTypes.Size = new System.Drawing.Size(99, 61);
            this.step_Pre_CostTypes.TabIndex = 90;
            this.step_Pre_CostTypes.Title = "Wizard Step";
            // 
            // step_Pre_TaskCats
            // 
            this.step_Pre_TaskCats.IsFinish = false;
            this.step_Pre_TaskCats.Location = new System.Drawing.Point(168, 151);
            this.step_Pre_TaskCats.Name = "step_Pre_TaskCats";
            this.step_Pre_TaskCats.Padding = new System.Windows.Forms.Padding(10);
            this.step_Pre_TaskCats.Size = new System.Drawing.Size(92, 87);
            this.step_Pre_TaskCats.TabIndex = 91;
            this.step_Pre_TaskCats.Title = "Wizard Step";
            // 
            // step_Pre_GallCats
            // 
            this.step_Pre_GallCats.IsFinish = false;
            this.step_Pre_GallCats.Location = new System.Drawing.Point(282, 155);
            this.step_Pre_GallCats.Name = "step_Pre_GallCats";
            this.step_Pre_GallCats.Padding = new System.Windows.Forms.Padding(10);
            this.step_Pre_GallCats.Size = new System.Drawing.Size(106, 82);
            this.step_Pre_GallCats.TabIndex = 92;
            this.step_Pre_GallCats.Title = "Wizard Step";
            // 
            // ImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 281);
            this.Controls.Add(this.step_Pre_GallCats);
            this.Controls.Add(this.step_Pre_TaskCats);
            this.Controls.Add(this.step_Pre_CostTypes);
            this.Controls.Add(this.step_Pre_Contacts);
            this.Controls.Add(this.step_Pre_Fuels);
            this.Controls.Add(this.step_SelectFile);
            this.Controls.Add(this.Step_Finish);
            this.Controls.Add(this.Step_Introduction);
            this.Name = "ImportWizard";
            this.Text = "Car Import Wizard";
            this.Controls.SetChildIndex(this.Step_Introduction, 0);
            this.Controls.SetChildIndex(this.Step_Finish, 0);
            this.Controls.SetChildIndex(this.step_SelectFile, 0);
            this.Controls.SetChildIndex(this.step_Pre_Fuels, 0);
            this.Controls.SetChildIndex(this.step_Pre_Contacts, 0);
            this.Controls.SetChildIndex(this.step_Pre_CostTypes, 0);
            this.Controls.SetChildIndex(this.step_Pre_TaskCats, 0);
            this.Controls.SetChildIndex(this.step_Pre_GallCats, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
