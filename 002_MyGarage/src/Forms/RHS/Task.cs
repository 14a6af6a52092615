/*
 * Right-hand panel showing one task in a detail control: Show reloads only for a new task ID,
 * edits in the control go up to the main form, and changes raised elsewhere are passed down to the
 * control.
 */
using System.Windows.Forms;


using MyGarage.DataChanged;

using MyGarage.BO;

using MyGarage.Controls.Window;
using MyGarage.Forms;
using MyGarage.Forms.RHS;

namespace MyGarage.Forms.RHS
{
    public partial class Task : RHSPanel
    {
        MyGarage.BO.Task mobj_Task = new MyGarage.BO.Task();
        private int mi_TaskID;
        public int TaskID
        {
            get { return mi_TaskID; }
        }

            public Task(FormSet _Parent) 
            : base()
        {
            this.FormSet = _Parent;
            InitializeComponent();
        }

        public void Show(int _TaskID)
        {
            // Show(5) twice loads task 5 only once; mi_TaskID starts at 0, so a first Show(0)
            // loads nothing.
            if (_TaskID != mi_TaskID)
            {
                mi_TaskID = _TaskID;
                this.Refresh();
            }
            base.Show();
        }

        /// <summary>
        /// Any Refresh call also reloads the task from its current ID.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.LoadTask();
        }



        private void LoadTask()
        {
            mobj_Task.Load(mi_TaskID, true, true);
            uc_taskDetail.Task = mobj_Task;
        }

        public override void DataChanged(DataChanged.DCItems DCItems)
        {
            this.uc_taskDetail.UpdateFromDataChanged(DCItems);
        }

        void Control_OnDataChanged(object source, DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }

    }
}
