/*
 * Holds one task row and exposes its fields as properties stored in a Props.Task record. Most
 * fields go through SetValue, while enum fields are assigned directly and followed by MakeDirty.
 * Load(DataRow) drops the cached costs, steps and vehicle, copies every column and ends with
 * BeginEdit. Those related objects are then built lazily on first access, from ID for costs and
 * steps and from VehicleID for the vehicle. A new step takes its vehicle from its parent task,
 * which the constructor loads from the store.
 */
using System;
using System.Data;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A task (job) on a vehicle, or a step of another task, with its costs and its own steps.
    /// </summary>
    internal class Task : BusinessObject
    {
        /// <summary>
        /// Typed view of BaseProps. It must be assigned in the constructor before any property
        /// setter runs.
        /// </summary>
        Props.Task MyProps
        {
            get { return (Props.Task)BaseProps; }
            set { BaseProps = value; }
        }

        private Costs mobj_Costs;
        private Tasks mobj_Steps;
        private Vehicle mobj_Vehicle;

        public Task()
        {
            objDC = new DC.Task();
            MyProps = new Props.Task();
            // Setting Subject to "" runs the rule check, so a new task starts with the
            // empty-subject rule evaluated as broken.
            Subject = "";
        }

        /// <summary>
        /// A new task of a vehicle, or a new step of a task (which belongs to the same vehicle).
        /// </summary>
        public Task(int _ParentID, PARENT_TYPES _ParentType) : this()
        {
            // ParentID and ParentType are stored as given, and VehicleID is derived from them.
            ParentID = _ParentID;
            ParentType = _ParentType;
            // Under a vehicle, the parent ID is the vehicle ID. Under a task, the parent task is
            // loaded from the store and its VehicleID is copied. Any other parent type leaves
            // VehicleID at its default.
            if (_ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
                VehicleID = _ParentID;
            else if (_ParentType == PARENT_TYPES.PARENT_TYPE_TASK)
            {
                Task o_Parent = new Task();
                o_Parent.Load(_ParentID);
                VehicleID = o_Parent.VehicleID;
            }
        }

        public int ParentID
        {
            get { return MyProps.ParentID; }
            set { SetValue(ref MyProps.ParentID, value); }
        }

        public PARENT_TYPES ParentType
        {
            get { return MyProps.ParentType; }
            set { MyProps.ParentType = value; MakeDirty(); }
        }

        public string Subject
        {
            get { return MyProps.Subject; }
            set
            {
                SetValue(ref MyProps.Subject, value);
                // Checked after storing, so an empty subject marks the rule broken and any other
                // text clears it.
                RuleBroken("Task must have a subject", MyProps.Subject == "");
            }
        }

        public TASK_STATUS Status
        {
            get { return MyProps.Status; }
            set { MyProps.Status = value; MakeDirty(); }
        }

        public TASK_PRIORITIES Priority
        {
            get { return MyProps.Priority; }
            set { MyProps.Priority = value; MakeDirty(); }
        }

        public DateTime DateStamp
        {
            get { return MyProps.DateStamp; }
            set { SetValue(ref MyProps.DateStamp, value); }
        }

        public string Category
        {
            get { return MyProps.Category; }
            set { SetValue(ref MyProps.Category, value); }
        }

        public string Details
        {
            get { return MyProps.Details; }
            set { SetValue(ref MyProps.Details, value); }
        }

        public int Milage
        {
            get { return MyProps.Milage; }
            set { SetValue(ref MyProps.Milage, value); }
        }

        public int Sequence
        {
            get { return MyProps.Sequence; }
            set { SetValue(ref MyProps.Sequence, value); }
        }

        public int ActionByContactID
        {
            get { return MyProps.ActionByContactID; }
            set
            {
                SetValue(ref MyProps.ActionByContactID, value);
                // A name not given follows the contact (the import sets only the ID).
                if (MyProps.ActionBy == "" && value > 0) ActionBy = ContactName(value);
            }
        }

        /// <summary>
        /// The list name of the contact with this ID, from the cached contacts or else the store.
        /// </summary>
        internal static string ContactName(int i_ID)
        {
            // The shared cache is tried first, and the contact is loaded from the store only on a
            // miss. A null ListName comes back as "".
            RO.Contact oContact = General.CacheData.Instance.get_ROContact(i_ID);
            if (oContact == null)
            {
                oContact = new RO.Contact();
                oContact.Load(i_ID);
            }
            return oContact.ListName ?? "";
        }

        public string ActionBy
        {
            get { return MyProps.ActionBy; }
            set { SetValue(ref MyProps.ActionBy, value); }
        }

        public DateTime DateCompleted
        {
            get { return MyProps.DateCompleted; }
            set { SetValue(ref MyProps.DateCompleted, value); }
        }

        public string NotesDone
        {
            get { return MyProps.NotesDone; }
            set { SetValue(ref MyProps.NotesDone, value); }
        }

        public int VehicleID
        {
            get { return MyProps.VehicleID; }
            set { SetValue(ref MyProps.VehicleID, value); }
        }

        public DateTime DueBy
        {
            get { return MyProps.DueBy; }
            set { SetValue(ref MyProps.DueBy, value); }
        }

        public int StartMileage
        {
            get { return MyProps.StartMileage; }
            set { SetValue(ref MyProps.StartMileage, value); }
        }

        public bool Summary
        {
            get { return MyProps.Summary; }
            set { SetValue(ref MyProps.Summary, value); }
        }

        public string SummaryNotes
        {
            get { return MyProps.SummaryNotes; }
            set { SetValue(ref MyProps.SummaryNotes, value); }
        }

        public int Duration
        {
            get { return MyProps.Duration; }
            set { SetValue(ref MyProps.Duration, value); }
        }

        public string StatusText
        {
            get
            {
                // Any other value, including an unmapped int cast in Load, gives an empty text.
                switch (Status)
                {
                    case TASK_STATUS.NOT_DONE: return "To Do";
                    case TASK_STATUS.INPROGRESS: return "In Progress";
                    case TASK_STATUS.COMPLETE: return "Complete";
                    default: return "";
                }
            }
        }

        /// <summary>
        /// A task has at most one gallery.
        /// </summary>
        public bool HasGallery
        {
            get
            {
                // Queries the store on every read. Nothing is cached.
                DataTable o_Table = new DC.Gallery().FetchIDs(ID, PARENT_TYPES.PARENT_TYPE_TASK);
                return o_Table != null && o_Table.Rows.Count > 0;
            }
        }

        public Costs Costs
        {
            get
            {
                // Created on first read from the ID at that moment. Load clears it, so a reloaded
                // task rebuilds it for its new ID.
                if (mobj_Costs == null)
                    mobj_Costs = new Costs(ID, PARENT_TYPES.PARENT_TYPE_TASK);
                return mobj_Costs;
            }
        }

        /// <summary>
        /// The steps of this task.
        /// </summary>
        public Tasks TaskSteps
        {
            get
            {
                // Loaded once on first read and kept. Load clears it, so the next read fetches the
                // steps again.
                if (mobj_Steps == null)
                {
                    mobj_Steps = new Tasks();
                    mobj_Steps.Load(ID, PARENT_TYPES.PARENT_TYPE_TASK);
                }
                return mobj_Steps;
            }
        }

        public Vehicle Vehicle
        {
            get
            {
                // Loaded from VehicleID on first read unless a caller has supplied one through the
                // setter. Load clears it.
                if (mobj_Vehicle == null)
                {
                    mobj_Vehicle = new Vehicle();
                    mobj_Vehicle.Load(VehicleID);
                }
                return mobj_Vehicle;
            }
            set { mobj_Vehicle = value; }
        }

        public RO.Vehicle ROVehicle
        {
            // Each read asks the shared cache for the read-only vehicle. Nothing is kept on the
            // task.
            get { return General.CacheData.Instance.get_ROVehicle(VehicleID); }
        }

        public override string ToString()
        {
            return Subject;
        }

        public override void Load(int i_Index)
        {
            Load(objDC.Fetch(i_Index));
        }

        /// <summary>
        /// Loads the task and, when asked, its costs and its steps at once.
        /// </summary>
        public void Load(int i_Index, bool b_LoadCosts, bool b_LoadSteps)
        {
            // The single-row load must come first: it sets ID and clears the cached collections,
            // so the getters used below build them for this task.
            Load(i_Index);
            if (b_LoadCosts) { Costs.Load(PARENT_TYPES.PARENT_TYPE_TASK, ID); }
            // The TaskSteps getter loads the steps when it creates the list, and Load then runs
            // again on that list with the same ID and parent type.
            if (b_LoadSteps) { TaskSteps.Load(ID, PARENT_TYPES.PARENT_TYPE_TASK); }
        }

        public void Load(DataRow oRow)
        {
            // Set before the null check, so DeleteOnSave is true even without a row. For a real
            // row it is overwritten from the Deleted column.
            DeleteOnSave = true;
            // These caches belong to whatever was loaded before, so they are dropped before the
            // new row is read.
            mobj_Costs = null;
            mobj_Steps = null;
            mobj_Vehicle = null;
            if (oRow != null)
            {
                ID = DBFunctions.GetField_Int32(oRow["TaskID"]);
                ParentID = DBFunctions.GetField_Int32(oRow["ParentID"]);
                ParentType = (PARENT_TYPES)DBFunctions.GetField_Int32(oRow["ParentType"]);
                Subject = DBFunctions.GetField_String(oRow["Subject"]);
                // Enum columns are cast from their stored ints without range checks.
                Status = (TASK_STATUS)DBFunctions.GetField_Int32(oRow["Status"]);
                Priority = (TASK_PRIORITIES)DBFunctions.GetField_Int32(oRow["Priority"]);
                DateStamp = DBFunctions.GetField_DateTime(oRow["DateStamp"]);
                Category = DBFunctions.GetField_String(oRow["Category"]);
                Details = DBFunctions.GetField_String(oRow["Details"]);
                Milage = DBFunctions.GetField_Int32(oRow["Milage"]);
                Sequence = DBFunctions.GetField_Int32(oRow["Sequence"]);
                // Set before ActionBy, so any name its setter looks up from the contact is then
                // replaced by the stored ActionBy text.
                ActionByContactID = DBFunctions.GetField_Int32(oRow["ActionByContactID"]);
                ActionBy = DBFunctions.GetField_String(oRow["ActionBy"]);
                DateCompleted = DBFunctions.GetField_DateTime(oRow["DateCompleted"]);
                NotesDone = DBFunctions.GetField_String(oRow["NotesDone"]);
                // The vehicle comes from the CarID column rather than from ParentID, so a loaded
                // step keeps its vehicle.
                VehicleID = DBFunctions.GetField_Int32(oRow["CarID"]);
                DueBy = DBFunctions.GetField_DateTime(oRow["DueBy"]);
                StartMileage = DBFunctions.GetField_Int32(oRow["StartMileage"]);
                Summary = DBFunctions.GetField_Bool(oRow["Summary"]);
                SummaryNotes = DBFunctions.GetField_String(oRow["SummaryNotes"]);
                Duration = DBFunctions.GetField_Int32(oRow["Duration"]);
                mb_DeleteOnSave = DBFunctions.GetField_Bool(oRow["Deleted"]);
                // Called last, once every property holds the value from the row.
                BeginEdit();
            }
        }
    }
}
