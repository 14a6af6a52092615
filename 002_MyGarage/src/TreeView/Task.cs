/*
 * Tree node for one business task. It wraps a BO.Task and answers the tree's questions about text,
 * icon, colour, ID and menu options from that object, so every read reflects the task's current
 * state. ReLoad reloads the wrapped task in place by its own ID; the node keeps the object it was
 * built with.
 */
using System;

namespace MyGarage.TreeView
{
    class Task:BaseTreeObject
    {
        MyGarage.BO.Task mobj_Task;
        public Task(MyGarage.BO.Task _Task)
        {
            mobj_Task = _Task;
        }

        public override string Text
        {
            get
            {
                return mobj_Task.ToString();
            }

        }
        public override ViewNodeTypes Type
        {
            get { return ViewNodeTypes.TASK; }
        }
        public override int ImageIndex
        {
            get
            {
                // The deleted check comes first, so a deleted task shows image 28 whatever its
                // status.
                if (mobj_Task.IsDeleted)
                {
                    return 28;
                }                
                // Each listed status maps to its own image index; any status not listed falls to
                // 6.
                switch (mobj_Task.Status)
                { 
                    case MyGarage.TASK_STATUS.NOT_DONE:
                        return 7;
                    case MyGarage.TASK_STATUS.INPROGRESS:
                        return 9;
                    case MyGarage.TASK_STATUS.COMPLETE:
                        return 8;
                    default:
                        return 6;
                }
                
            }
        }

        public override MyGarage.PARENT_TYPES ParentType
        {
            get { return MyGarage.PARENT_TYPES.PARENT_TYPE_TASK; }
        }
        public override int ID
        {
            get { return mobj_Task.ID; }
        }

        public override void ReLoad()
        {
            mobj_Task.Load(mobj_Task.ID);
        }

        public override bool ObjectDeleted
        {
            get
            {
                return mobj_Task.IsDeleted;
            }
        }

        public override System.Drawing.Color ForeColor
        {
            get
            {
                // Summary tasks are drawn in blue; all others keep the base node colour.
                if (mobj_Task.Summary)
                {
                    return System.Drawing.Color.Blue;
                }
                else
                {
                    return base.ForeColor;
                }
            }
        }
        /// <summary>
        /// All four menu options shown here are enabled for every task node, whatever its status or
        /// deleted state.
        /// </summary>
        public override bool MenuOption_AddCost
        {
            get
            {
                return true;
            }
        }
        public override bool MenuOption_AddGallery
        {
            get
            {
                return true;
            }
        }
        public override bool MenuOption_Properties
        {
            get
            {
                return true;
            }
        }
        public override bool MenuOption_AddTask
        {
            get
            {
                return true;
            }
        }
    }
}
