/*
 * Shows tasks as a table with a detail pane above it, built from the filter saved in settings.
 * Changes raised by either control go up to the main form, and DataChanged passes changes down to
 * both.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using MyGarage;
using MyGarage.BO;
using MyGarage.DataChanged;

namespace MyGarage.Forms.RHS
{
    partial class Tasks : RHSPanel
    {
        private MyGarage.BO.Tasks mobj_Tasks;
        private int mi_ContactID;

        public MyGarage.BO.Tasks TaskList
        {
            get { return mobj_Tasks; }
            set { mobj_Tasks = value; }
        }

        public Tasks(FormSet _Parent)
        {
            FormSet = _Parent;

            InitializeComponent();

            Caption = "Tasks";
        }

        private void frmTasks_Load(object sender, EventArgs e)
        {
            mobj_Tasks = new BO.Tasks();
            // The filter is loaded before the list so the first Load already applies the saved
            // filter.
            mobj_Tasks.Filter.Load(Properties.Settings.Default.Filter_Tasks);
            mobj_Tasks.Load();

            uc_TaskTable.ShowVehicleName = true;
            uc_TaskTable.Tasks = mobj_Tasks;
     
        }

        private void uc_TaskTable_SelectionChanged(object source, int ContactID)
        {
            mi_ContactID = ContactID;

            // The selection event may arrive off the UI thread, and Invoke moves Refresh onto the
            // thread that owns the controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.Refresh));
            }
            else
            {
                this.Refresh();
            }
        }

        public override void Refresh()
        {
            // Zero from the table means nothing is selected, so the detail pane is hidden; any
            // other ID, such as 12, loads that task into a fresh Task object.
            if (mi_ContactID == 0)
            {
                uc_TaskDetail.Visible = false;
            }
            else
            {
                MyGarage.BO.Task obj_Task = new MyGarage.BO.Task();

                obj_Task.Load(mi_ContactID);

                uc_TaskDetail.Task = obj_Task;

                uc_TaskDetail.Visible = true;
            }

            base.Refresh();
        }

        public override void DataChanged(DCItems DCItems)
        {
            uc_TaskDetail.UpdateFromDataChanged(DCItems);
            uc_TaskTable.UpdateFromDataChanged(DCItems);
        }

        private void Control_OnDataChanged(object source, DCItems DCItems)
        {
            // Edits from either control go to the main form instead of being applied here.
            FormSet.MainForm.DataChanged(DCItems);
        }
    }
}
