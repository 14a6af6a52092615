using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.BO.Filter;

namespace MyGarage.BO
{
    /// <summary>
    /// A list of tasks: the tasks of a vehicle, the steps of a task, or what a saved filter lets
    /// through. A filter change reloads the list and raises On_FilterChanged.
    /// </summary>
    internal class Tasks : List<Task>
    {
        public event TaskFilterChanged_EventHandler On_FilterChanged;
        private Filter.Filter mobj_Filter;
        private int mi_ParentID;
        private PARENT_TYPES m_ParentType = PARENT_TYPES.NONE;
        private bool mb_ByFilter;

        public Tasks() : this(FILTER_TYPES.TASKS) { }

        public Tasks(FILTER_TYPES _FilterType)
        {
            mobj_Filter = new Filter.Filter(_FilterType);
            mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_TaskFilterChanged);
        }

        private void On_TaskFilterChanged(object sender)
        {
            Load();
            if (On_FilterChanged != null) On_FilterChanged(this);
        }

        public Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }

        public int ParentID { get { return mi_ParentID; } }
        public PARENT_TYPES ParentType { get { return m_ParentType; } }

        /// <summary>
        /// The tasks the filter lets through.
        /// </summary>
        public void Load()
        {
            mb_ByFilter = true;
            Populate(new DC.Task().FetchIDs(mobj_Filter));
            mobj_Filter.ResultCount = Count;
        }

        public void Load(int _ParentID, PARENT_TYPES _ParentType)
        {
            Load(_ParentID, _ParentType, false, false);
        }

        /// <summary>
        /// A vehicle's tasks or a task's steps, with the deleted ones when asked for; b_LoadChildren
        /// loads each task's costs and steps as well.
        /// </summary>
        public void Load(int _ParentID, PARENT_TYPES _ParentType, bool vbln_IncludeDeleted, bool b_LoadChildren)
        {
            mb_ByFilter = false;
            mi_ParentID = _ParentID;
            m_ParentType = _ParentType;
            Populate(new DC.Task().FetchIDs(_ParentID, _ParentType, vbln_IncludeDeleted));
            if (b_LoadChildren)
                foreach (Task o_Task in this) { Costs o_C = o_Task.Costs; Tasks o_S = o_Task.TaskSteps; }
        }

        public void Reload()
        {
            if (mb_ByFilter) Load();
            else Load(mi_ParentID, m_ParentType);
        }

        private void Populate(DataTable oTable)
        {
            Clear();
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Task o_Task = new Task();
                o_Task.Load(oRow);
                Add(o_Task);
            }
        }

        /// <summary>
        /// A new, unsaved step at the end of this task's steps (or a new task of this vehicle).
        /// </summary>
        public Task AddTask()
        {
            Task o_Task = new Task(mi_ParentID, m_ParentType);
            int i_Last = 0;
            foreach (Task o_Step in this) i_Last = Math.Max(i_Last, o_Step.Sequence);
            o_Task.Sequence = i_Last + 10;
            return o_Task;
        }

        /// <summary>
        /// Swaps the task with the one before it and saves both.
        /// </summary>
        public void MoveUp(int i_TaskID)
        {
            int i = FindIndex(_T => _T.ID == i_TaskID);
            if (i > 0) Swap(i - 1, i);
        }

        /// <summary>
        /// Swaps the task with the one after it and saves both.
        /// </summary>
        public void MoveDown(int i_TaskID)
        {
            int i = FindIndex(_T => _T.ID == i_TaskID);
            if (i >= 0 && i < Count - 1) Swap(i, i + 1);
        }

        private void Swap(int i_First, int i_Second)
        {
            // Steps are renumbered 10, 20, 30... so the two always end up in a distinct order.
            for (int i = 0; i < Count; i++)
                this[i].Sequence = (i + 1) * 10;
            Task o_First = this[i_First];
            this[i_First] = this[i_Second];
            this[i_Second] = o_First;
            this[i_First].Sequence = (i_First + 1) * 10;
            this[i_Second].Sequence = (i_Second + 1) * 10;
            foreach (Task o_Task in this)
                if (o_Task.IsDirty) o_Task.Save();
        }

        /// <summary>
        /// Open tasks first (in progress, then to do), then complete ones, newest first in each.
        /// </summary>
        public void SortForTaskTable()
        {
            Sort(delegate(Task _A, Task _B)
            {
                int i_Order = Rank(_A.Status).CompareTo(Rank(_B.Status));
                return i_Order != 0 ? i_Order : _B.DateStamp.CompareTo(_A.DateStamp);
            });
        }

        private static int Rank(TASK_STATUS _Status)
        {
            switch (_Status)
            {
                case TASK_STATUS.INPROGRESS: return 0;
                case TASK_STATUS.NOT_DONE: return 1;
                default: return 2;
            }
        }
    }
}
