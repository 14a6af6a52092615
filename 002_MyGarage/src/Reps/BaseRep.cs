/*
 * Report data sources for a task job sheet. JobSheet wraps one BO.Task, loaded by Load or assigned
 * through Task, and exposes its fields as report-ready strings, flags and lists. Every property
 * reads that task, so one must be set before any is read. The Include flags choose what the list
 * properties return. TaskCosts and TaskSummary work out their result once, on first read, so the
 * flags must be set before those reads. JobSheets is a list that starts with one blank JobSheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace MyGarage.Reps
{
    class JobSheets : List<Reps.JobSheet>
    {
        public JobSheets()
            : base()
        {
            // The list is never empty after construction: it holds one JobSheet whose task is
            // unset until Load or Task is used.
            this.Add(new JobSheet());
        }
    }
    class JobSheet
    {

        public bool IncludeCosts;
        public bool IncludeGallery;
        public bool IncludeSummary;
        public bool IncludeSteps;

        private MyGarage.BO.Task mobj_Task;
        private MyGarage.BO.Tasks mobj_Tasks;
        private MyGarage.BO.Gallery mobj_Gallery;

        /// <summary>
        /// Replaces the held task with a new one loaded by ID; the costs flag, summary list and
        /// gallery cached from earlier reads are not reset here.
        /// </summary>
        public void Load(int _ID)
        {
            mobj_Task = new MyGarage.BO.Task();
            mobj_Task.Load(_ID);
        }
        public MyGarage.BO.Task Task
        {
            get
            {
                return mobj_Task;
            }
            set
            {
                mobj_Task = value;
            }
        }


        public string Subject
        {
            get
            {
                return mobj_Task.Subject;
            }
        }
        public string DateStarted
        {
            get
            {
                // Formatted as two-digit day, abbreviated month name and four-digit year, with
                // month names from the current culture.
                return mobj_Task.DateStamp.ToString("dd-MMM-yyyy");
            }
        }
        public string Status
        {
            get
            {
                return mobj_Task.StatusText;
            }
        }
        public string DateCompleted
        {
            get
            {
                // Only a complete task reports a completion date; any other status gives an empty
                // string, so the report shows a blank.
                if (mobj_Task.Status == TASK_STATUS.COMPLETE)
                {
                    return mobj_Task.DateCompleted.ToString("dd-MMM-yyyy");
                }
                else
                {
                    return "";
                }

            }
        }

        public string Mileage
        {
            get
            {
                return mobj_Task.Milage.ToString();
            }
        }

        public string StartMileage
        {
            get
            {
                return mobj_Task.StartMileage.ToString();
            }
        }

        public string ActionBy
        {
            get
            {
                return mobj_Task.ActionBy;
            }
        }

        public string Categories
        {
            get
            {
                return mobj_Task.Category;
            }
        }
        public string Notes
        {
            get
            {
                // A RichTextBox converts the stored RTF to plain text; if the Rtf setter rejects
                // the value as invalid RTF, the raw value is shown as plain text instead.
                RichTextBox rtf = new RichTextBox();
                try
                {
                    rtf.Rtf = mobj_Task.Details;
                }
                catch
                {
                    rtf.Text = mobj_Task.Details;
                }
                return rtf.Text;
            }
        }
        public string NotesDone
        {
            get
            {
                RichTextBox rtf = new RichTextBox();
                try
                {
                    rtf.Rtf = mobj_Task.NotesDone;
                }
                catch
                {
                    rtf.Text = mobj_Task.NotesDone;
                }
                return rtf.Text;
            }

        }

        public string FuelType
        {
            get
            {
                return mobj_Task.Vehicle.FuelTypeText.ToString();
            }
        }

        public string EngineSize
        {
            get
            {
                // The number gets a unit suffix, so 1600 becomes "1600 cc".
                return mobj_Task.Vehicle.EngineSize.ToString() + " cc";
            }
        }
        public string CarDescription
        {
            get
            {
                return mobj_Task.ROVehicle.Description;
            }
        }
        public string MakeModel
        {
            get
            {
                return mobj_Task.ROVehicle.MakeModel;
            }
        }
        public string Registration
        {
            get
            {
                return mobj_Task.ROVehicle.Registration;
            }
        }
        public byte[] CarIcon
        {
            get
            {
                return mobj_Task.Vehicle.ThumbnailBytes;
            }
        }

        public List<MyGarage.BO.Task> TaskSteps
        {
            get
            {
                return mobj_Task.TaskSteps;
            }
        }


        /// <summary>
        /// Guards TaskCosts so step totals are appended only once, however often the property is
        /// read.
        /// </summary>
        bool mb_ChildCostsAdded = false;
        public List<MyGarage.BO.Cost> TaskCosts
        {

            get
            {

                if (!mb_ChildCostsAdded)
                {
                    foreach (BO.Task Step in mobj_Task.TaskSteps)
                    {
                        // Each step with a positive cost total becomes one cost line dated and
                        // named after the step, added to the task's own Costs list; a step
                        // totalling 30 adds a 30 line, a step at 0 adds nothing.
                        if (Step.Costs.Total > 0)
                        {
                            BO.Cost Cost = new BO.Cost();
                            Cost.DateStamp = Step.DateStamp;
                            Cost.Item = Step.Subject;
                            Cost.Amount = Step.Costs.Total;
                            mobj_Task.Costs.Add(Cost);
                        }
                    }
                    mb_ChildCostsAdded = true;

                }

                return mobj_Task.Costs;
            }
        }

        public bool ShowSteps
        {
            get
            {
                return mobj_Task.TaskSteps.Count > 0;
            }
        }
        public bool ShowCosts
        {
            get
            {
                return IncludeCosts;
            }
        }
        public bool ShowAsJobSheet
        {
            get
            {
                return (mobj_Task.Status != MyGarage.TASK_STATUS.COMPLETE);
            }
        }

        public List<MyGarage.BO.Task> TaskSummary
        {
            get
            {
                // Built on the first read only; changing IncludeSummary after that has no effect
                // on the returned list.
                if (mobj_Tasks == null)
                {
                    // Holds the same list object that TaskSteps returned, unless a summary is
                    // requested, which is loaded and sorted in a separate list.
                    mobj_Tasks = mobj_Task.TaskSteps;

                    if (IncludeSummary)
                    {
                        mobj_Tasks = new MyGarage.BO.Tasks();
                        // Loads tasks under the task's vehicle, with the vehicle as parent type,
                        // in place of this task's steps.
                        mobj_Tasks.Load(mobj_Task.VehicleID, MyGarage.PARENT_TYPES.PARENT_TYPE_VEHICLE, false, true);
                        //Order By
                        mobj_Tasks.Sort(delegate(BO.Task Task1, BO.Task Task2)
                        {
                            // Arguments are swapped so the order is by descending start mileage:
                            // tasks at 5000 and 12000 come out as 12000 then 5000.
                            return Task2.StartMileage.CompareTo(Task1.StartMileage);
                        }
                        );


                    }
                }
                return mobj_Tasks;
            }
        }

        public List<MyGarage.BO.Picture> GalleryPictures
        {
            get
            {
                // A found gallery is cached. When IncludeGallery is off or the task has no
                // gallery, nothing is kept, so each read returns a new empty list and, with
                // IncludeGallery on, loads again.
                if (mobj_Gallery == null)
                {

                    MyGarage.BO.Galleries Galleries = new MyGarage.BO.Galleries();
                    if (IncludeGallery)
                    {
                        Galleries.Load(MyGarage.PARENT_TYPES.PARENT_TYPE_TASK, mobj_Task.ID);

                        if (Galleries.Count > 0)
                        {
                            // Only the first gallery loaded for the task is used.
                            mobj_Gallery = Galleries[0];
                            return mobj_Gallery.Pictures;
                        }
                    }
                    return new List<MyGarage.BO.Picture>();

                }
                else
                {
                    return mobj_Gallery.Pictures;
                }
            }
        }
    }

}
