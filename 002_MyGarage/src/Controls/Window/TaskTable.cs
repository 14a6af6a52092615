/*
 * Shows a list of tasks in a grid inside a titled window and keeps the grid in step with a
 * BO.Tasks collection. The Tasks setter or ShowVehicleTaskFilter installs a collection, and
 * Refresh rebuilds every row from it through SetRowValues, sorting and re-selecting the remembered
 * row. Data-change notifications first patch single rows and then force a full reload, selecting
 * the affected task again by ID. For a vehicle, a drop-down of saved filters is filled from the
 * Filters table, and the last filter picked per vehicle is kept in the settings as
 * "vehicleID=filterID" strings. mb_Refreshing and mb_LoadingFilterList silence the grid and combo
 * event handlers while the code itself changes rows or the list.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MyGarage.Controls.Window
{
    internal class TaskTable : BaseWindow
    {
        /// <summary>
        /// Only COL_ODOMETER is used in this class; its value 9 indexes the Mileage column in the
        /// designer's column order.
        /// </summary>
        private enum Cols { COL_ID, COL_VEHICLEID, COL_DATE, COL_VEHICLE, COL_SUBJECT, COL_STATUS, COL_GALLERY, COL_SEQUENCE, COL_DATE_COMPLETE, COL_ODOMETER };

        #region Designer variables
        private System.ComponentModel.IContainer components = null;
        private MyGarage.Controls.Component.MyGGrid grdTasks;
        private MyGarage.Controls.Component.TitleButton cmd_Up;
        private MyGarage.Controls.Component.TitleButton cmd_Down;
        private MyGarage.Controls.Component.TitleButton cmd_Add;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private System.Windows.Forms.ComboBox cmb_Filter;
        private MyGarage.Controls.Component.TitleButton cmd_EditFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CarId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn VehicleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActionBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewImageColumn Gallery;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateCompleted;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mileage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sequence;
        #endregion

        #region Member variables

        /// <summary>
        /// The collection the grid is built from; replaced through the Tasks setter or
        /// ShowVehicleTaskFilter.
        /// </summary>
        private BO.Tasks mobj_Tasks = new BO.Tasks();
        /// <summary>
        /// Row to select again after Refresh; set from the current row by selection changes and
        /// ShowDetails, and one above or below it by the move buttons.
        /// </summary>
        private int mi_LastRowIndex;
        /// <summary>
        /// Index of the column the user last sorted on, or -1 while no header sort has been
        /// recorded; Refresh re-applies it to lists that are not sub-tasks.
        /// </summary>
        private int mi_LastSortCol = -1;
        /// <summary>
        /// True while rows are being rebuilt, so grdTasks_SelectionChanged neither overwrites
        /// mi_LastRowIndex nor raises SelectionChanged for rows added or removed by code.
        /// </summary>
        private bool mb_Refreshing;
        /// <summary>
        /// Shared connection used only to fetch the saved filter list.
        /// </summary>
        private DC.DBConnection oConnection = DC.DBConnection.Instance;
        /// <summary>
        /// Vehicle whose tasks are shown, set by ShowVehicleTaskFilter; while it is 0, Add on a
        /// top-level list does nothing and the filter SQL matches only shared filters.
        /// </summary>
        private int mi_FilterVehicleID;
        private BO.Filter.BaseFilter mobj_Filter = new BO.Filter.BaseFilter();
        /// <summary>
        /// Set while the combo is rebound, so cmb_Filter_SelectedValueChanged does not load or save
        /// a filter for those programmatic changes.
        /// </summary>
        private bool mb_LoadingFilterList = false;

        /// <summary>
        /// Row styles picked by SetRowValues: red for not started, green for in progress, black for
        /// complete, blue for summary tasks whatever their status.
        /// </summary>
        private DataGridViewCellStyle mo_Style_NotStarted;
        private DataGridViewCellStyle mo_Style_Started;
        private DataGridViewCellStyle mo_Style_Complete;
        private DataGridViewCellStyle mo_Style_Summary;
        #endregion

        /// <summary>
        /// Read by Refresh for the Vehicle column's visibility and by SetRowValues for the
        /// registration text, so set it before the rows are built.
        /// </summary>
        public bool ShowVehicleName;

        #region Data Stuff
        /// <summary>
        /// Raised with the selected task's ID when the user changes the selection, and with 0 when
        /// the collection's filter returns no results.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// The setter clears the grid, swaps the collection, sets the buttons from its parent type
        /// and ID, rebuilds the rows, and only then subscribes to the new collection's filter
        /// changes.
        /// </summary>
        public BO.Tasks Tasks
        {
            get { return mobj_Tasks; }
            set
            {
                // Guards the clear below; Refresh turns the flag off again at its end.
                mb_Refreshing = true;
                grdTasks.Rows.Clear();

                mobj_Tasks = value;
                SetControls();

                this.Refresh();

                if (value != null)
                {
                    mobj_Tasks.On_FilterChanged += new BO.TaskFilterChanged_EventHandler(FilterChanged);
                }
            }
        }
        #endregion

        #region Constructors
        public TaskTable()
        {
            // The designer layout must exist before any of the controls below are touched.
            InitializeComponent();

            // The filter controls stay hidden unless ShowVehicleTaskFilter is called.
            cmb_Filter.Visible = false;
            cmd_EditFilter.Visible = false;

            InitialiseGridStyles();

            o_Tool.SetToolTip(cmb_Filter, "Select a filter from this list");
            o_Tool.SetToolTip(cmd_EditFilter, "Edit the filter settings");
            o_Tool.SetToolTip(cmd_Edit, "Edit the selected task");

            // Only the header text is replaced; the column keeps its designer name "Mileage".
            grdTasks.Columns[(int)Cols.COL_ODOMETER].HeaderText   = MyGCore.LabelText.Odometer;
        }
        /// <summary>
        /// Each style object is shared by every row it is assigned to.
        /// </summary>
        private void InitialiseGridStyles()
        {
            mo_Style_NotStarted = new DataGridViewCellStyle();
            mo_Style_NotStarted.ForeColor = Color.Red;

            mo_Style_Started = new DataGridViewCellStyle();
            mo_Style_Started.ForeColor = Color.Green;

            mo_Style_Complete = new DataGridViewCellStyle();
            mo_Style_Complete.ForeColor = Color.Black;

            mo_Style_Summary = new DataGridViewCellStyle();
            mo_Style_Summary.ForeColor= Color.Blue;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The order of Columns.AddRange here fixes the cell indexes: Cells[0] is the task ID read
        /// by GetSelectedID, ShowDetails and SelectTask, and the values in SetRowValues are given
        /// in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskTable));
            this.grdTasks = new MyGarage.Controls.Component.MyGGrid();
            this.TaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CarId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VehicleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActionBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gallery = new System.Windows.Forms.DataGridViewImageColumn();
            this.DateCompleted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mileage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_Up = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Down = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmb_Filter = new System.Windows.Forms.ComboBox();
            this.cmd_EditFilter = new MyGarage.Controls.Component.TitleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // grdTasks
            // 
            this.grdTasks.AllowUserToAddRows = false;
            this.grdTasks.AllowUserToDeleteRows = false;
            this.grdTasks.AllowUserToOrderColumns = true;
            this.grdTasks.AllowUserToResizeRows = false;
            this.grdTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskID,
            this.CarId,
            this.dataGridViewTextBoxColumn1,
            this.VehicleName,
            this.Subject,
            this.ActionBy,
            this.Status,
            this.Gallery,
            this.DateCompleted,
            this.Mileage,
            this.Sequence});
            this.grdTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTasks.Location = new System.Drawing.Point(4, 32);
            this.grdTasks.MultiSelect = false;
            this.grdTasks.Name = "grdTasks";
            this.grdTasks.RowHeadersVisible = false;
            this.grdTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTasks.Size = new System.Drawing.Size(538, 316);
            this.grdTasks.TabIndex = 138;
            this.grdTasks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTasks_CellDoubleClick);
            this.grdTasks.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdTasks_ColumnHeaderMouseClick);
            this.grdTasks.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdTasks_ColumnSortModeChanged);
            this.grdTasks.SelectionChanged += new System.EventHandler(this.grdTasks_SelectionChanged);
            this.grdTasks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTasks_CellContentClick);
            // 
            // TaskID
            // 
            this.TaskID.HeaderText = "TaskID";
            this.TaskID.Name = "TaskID";
            this.TaskID.Visible = false;
            // 
            // CarId
            // 
            this.CarId.HeaderText = "CarID";
            this.CarId.Name = "CarId";
            this.CarId.ReadOnly = true;
            this.CarId.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Format = "D";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Date Stamp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 81;
            // 
            // VehicleName
            // 
            this.VehicleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VehicleName.HeaderText = "Vehicle";
            this.VehicleName.Name = "VehicleName";
            this.VehicleName.ReadOnly = true;
            this.VehicleName.Visible = false;
            // 
            // Subject
            // 
            this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Subject.HeaderText = "Subject";
            this.Subject.MinimumWidth = 120;
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            // 
            // ActionBy
            // 
            this.ActionBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ActionBy.HeaderText = "Action By";
            this.ActionBy.Name = "ActionBy";
            this.ActionBy.ReadOnly = true;
            this.ActionBy.Width = 71;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 62;
            // 
            // Gallery
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Gallery.DefaultCellStyle = dataGridViewCellStyle2;
            this.Gallery.HeaderText = "";
            this.Gallery.Name = "Gallery";
            this.Gallery.ReadOnly = true;
            this.Gallery.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Gallery.ToolTipText = "Task has images";
            this.Gallery.Width = 18;
            // 
            // DateCompleted
            // 
            this.DateCompleted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Format = "D";
            this.DateCompleted.DefaultCellStyle = dataGridViewCellStyle3;
            this.DateCompleted.HeaderText = "Date Completed";
            this.DateCompleted.Name = "DateCompleted";
            this.DateCompleted.ReadOnly = true;
            this.DateCompleted.Width = 99;
            // 
            // Mileage
            // 
            this.Mileage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Mileage.HeaderText = "Mileage";
            this.Mileage.Name = "Mileage";
            this.Mileage.ReadOnly = true;
            this.Mileage.Width = 69;
            // 
            // Sequence
            // 
            this.Sequence.HeaderText = "Sequence";
            this.Sequence.Name = "Sequence";
            this.Sequence.ReadOnly = true;
            this.Sequence.Visible = false;
            // 
            // cmd_Up
            // 
            this.cmd_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Up.IconIndex = 1;
            this.cmd_Up.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Up;
            this.cmd_Up.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Up.Image")));
            this.cmd_Up.Location = new System.Drawing.Point(439, 4);
            this.cmd_Up.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Up.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Up.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Up.Name = "cmd_Up";
            this.cmd_Up.Size = new System.Drawing.Size(23, 23);
            this.cmd_Up.TabIndex = 139;
            this.cmd_Up.ToolTipText = "";
            this.cmd_Up.UseVisualStyleBackColor = true;
            this.cmd_Up.Click += new System.EventHandler(this.cmd_Up_Click);
            // 
            // cmd_Down
            // 
            this.cmd_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Down.IconIndex = 2;
            this.cmd_Down.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Down;
            this.cmd_Down.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Down.Image")));
            this.cmd_Down.Location = new System.Drawing.Point(462, 4);
            this.cmd_Down.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Down.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Down.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Down.Name = "cmd_Down";
            this.cmd_Down.Size = new System.Drawing.Size(23, 23);
            this.cmd_Down.TabIndex = 140;
            this.cmd_Down.ToolTipText = "Move Down";
            this.cmd_Down.UseVisualStyleBackColor = true;
            this.cmd_Down.Click += new System.EventHandler(this.cmd_Down_Click);
            // 
            // cmd_Add
            // 
            this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add.IconIndex = 0;
            this.cmd_Add.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
            this.cmd_Add.Location = new System.Drawing.Point(485, 4);
            this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.Name = "cmd_Add";
            this.cmd_Add.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add.TabIndex = 141;
            this.cmd_Add.ToolTipText = "Add new item";
            this.cmd_Add.UseVisualStyleBackColor = true;
            this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(508, 4);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 142;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmb_Filter
            // 
            this.cmb_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Filter.FormattingEnabled = true;
            this.cmb_Filter.Location = new System.Drawing.Point(248, 6);
            this.cmb_Filter.Name = "cmb_Filter";
            this.cmb_Filter.Size = new System.Drawing.Size(165, 21);
            this.cmb_Filter.TabIndex = 143;
            this.cmb_Filter.SelectedIndexChanged += new System.EventHandler(this.cmb_Filter_SelectedIndexChanged);
            this.cmb_Filter.SelectedValueChanged += new System.EventHandler(this.cmb_Filter_SelectedValueChanged);
            // 
            // cmd_EditFilter
            // 
            this.cmd_EditFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_EditFilter.IconIndex = 16;
            this.cmd_EditFilter.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_FilterSave;
            this.cmd_EditFilter.Image = ((System.Drawing.Image)(resources.GetObject("cmd_EditFilter.Image")));
            this.cmd_EditFilter.Location = new System.Drawing.Point(416, 4);
            this.cmd_EditFilter.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_EditFilter.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_EditFilter.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_EditFilter.Name = "cmd_EditFilter";
            this.cmd_EditFilter.Size = new System.Drawing.Size(23, 23);
            this.cmd_EditFilter.TabIndex = 144;
            this.cmd_EditFilter.ToolTipText = "Edit Filter Settings";
            this.cmd_EditFilter.UseVisualStyleBackColor = true;
            this.cmd_EditFilter.Click += new System.EventHandler(this.cmd_EditFilter_Click);
            // 
            // TaskTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Task Steps";
            this.Controls.Add(this.cmb_Filter);
            this.Controls.Add(this.cmd_EditFilter);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add);
            this.Controls.Add(this.cmd_Down);
            this.Controls.Add(this.cmd_Up);
            this.Controls.Add(this.grdTasks);
            this.IconImage = MyGarage.Properties.Resources.gears;
            this.Name = "TaskTable";
            this.Size = new System.Drawing.Size(546, 352);
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Filter Change
        /// <summary>
        /// Invoked by the collection when its filter changes. The rebuild is marshalled onto the
        /// control's thread with Invoke when needed, and an empty result then tells listeners that
        /// nothing is selected.
        /// </summary>
        private void FilterChanged(object source)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(Refresh));
            }
            else
            {
                this.Refresh();
            }

            // The source is cast to BO.Tasks, so any other sender throws here.
            BO.Tasks oTasks = (BO.Tasks)source;

            if (oTasks.Filter.ResultCount == 0)
            {
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, 0);
                }
            }
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The collection reference is dropped only in this branch, when disposing with a
            // non-null components container.
            if (disposing && (components != null))
            {
                mobj_Tasks = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Add "New"
        /// <summary>
        /// Under a parent (ParentID not 0) a sub-task is created through the collection. Otherwise
        /// a vehicle task is created only when a filter vehicle is set. Either way, the new task is
        /// opened in the properties dialog and the result is handed to DataHasChanged.
        /// </summary>
        private void cmd_Add_Click(object sender, System.EventArgs e)
        {
            if (mobj_Tasks != null)
            {
                if (mobj_Tasks.ParentID != 0)
                {
                    //If we are under a parent then add as sub-task
                    BO.Task oTask = mobj_Tasks.AddTask();
                    DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, oTask));
                }
                else
                {
                    //Otherwise its a regular task!
                    if (mi_FilterVehicleID > 0)
                    {
                        // This task is built for the filter vehicle with a vehicle parent type and
                        // is not added to mobj_Tasks here.
                        BO.Task oTask = new BO.Task(mi_FilterVehicleID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                        DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, oTask));
                    }
                }
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Order matters: the flag is raised, the collection sorted (except for sub-tasks), all
        /// rows built into one array and added in a single AddRange, the grid sorted, the flag
        /// lowered, and then the remembered row is selected so the selection handler reports it.
        /// </summary>
        public override void Refresh()
        {
            mb_Refreshing = true;

            if (ShowVehicleName)
            {
                grdTasks.Columns["VehicleName"].Visible = true;
            }
            else
            {
                grdTasks.Columns["VehicleName"].Visible = false;
            }

            // An empty collection hides the grid, leaving the window's caption visible.
            this.grdTasks.Visible = mobj_Tasks.Count > 0;

            if (mobj_Tasks.ParentType != PARENT_TYPES.PARENT_TYPE_TASK)
            {
                // Sub-task lists skip this and are ordered by the Sequence column after the rows
                // are added.
                mobj_Tasks.SortForTaskTable();
            }

            if (mobj_Tasks.Count > 0)
            {
                grdTasks.Rows.Clear();       //Clear all the rows

                // One row per task, for example 3 tasks give 3 rows; CreateCells gives each row
                // one cell per grid column before its values are set.
                DataGridViewRow[] oNewRows = new DataGridViewRow[mobj_Tasks.Count];

                for (int li = 0; li < mobj_Tasks.Count; li++)
                {
                    BO.Task oTask = mobj_Tasks[li];

                    oNewRows[li] = new DataGridViewRow();
                    oNewRows[li].CreateCells(grdTasks);

                    SetRowValues(oTask, oNewRows[li]);
                }

                grdTasks.Rows.AddRange(oNewRows);

                if (mobj_Tasks.ParentType == PARENT_TYPES.PARENT_TYPE_TASK)
                {
                    grdTasks.Sort(grdTasks.Columns["Sequence"], System.ComponentModel.ListSortDirection.Ascending);
                }
                else
                {
                    // The grid's current SortOrder picks the direction, so a user's descending
                    // sort stays descending after the rebuild.
                    if (mi_LastSortCol != -1)
                    {
                        //Re-apply sort
                        if (grdTasks.SortOrder == SortOrder.Ascending)
                        {
                            grdTasks.Sort(grdTasks.Columns[mi_LastSortCol], System.ComponentModel.ListSortDirection.Ascending);
                        }
                        else
                        {
                            grdTasks.Sort(grdTasks.Columns[mi_LastSortCol], System.ComponentModel.ListSortDirection.Descending);
                        }
                    }
                }

                // Lowered before selecting so grdTasks_SelectionChanged records the row and raises
                // SelectionChanged.
                mb_Refreshing = false;
                grdTasks.SelectByRowIndex(mi_LastRowIndex);

                switch (mobj_Tasks.Count)
                {
                    case 0:
                        this.Caption = "No Tasks to display";
                        break;
                    case 1:
                        this.Caption = "1 Task";
                        break;
                    default:
                        this.Caption = mobj_Tasks.Count.ToString() + " Tasks";
                        break;
                }
            }
            else
            {
                // Empty collection: no rows and a fixed caption.
                grdTasks.Rows.Clear();
                this.Caption = "No Tasks to display";
            }

            mb_Refreshing = false;

            base.Refresh();
        }

        /// <summary>
        /// Incomplete tasks get null so the Date Completed cell stays blank.
        /// </summary>
        private Object GetCompletedDate(BO.Task _Task)
        {
            if (_Task.Status == TASK_STATUS.COMPLETE)
            {
                return _Task.DateCompleted;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A mileage of 0 or less gives null, leaving the cell blank instead of showing 0.
        /// </summary>
        private Object GetMileage(BO.Task _Task)
        {
            if (_Task.Milage > 0)
            {
                return _Task.Milage;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Grid actions and status
        #region Move Up
        /// <summary>
        /// The remembered index is set one above the current row before the move, so after the
        /// rebuild the selection follows the task, for example from row 3 to row 2.
        /// </summary>
        private void cmd_Up_Click(object sender, System.EventArgs e)
        {
            mi_LastRowIndex = GetRowIndex() - 1;
            mobj_Tasks.MoveUp(GetSelectedID());
            Refresh();
        }
        #endregion

        #region Move Down
        private void cmd_Down_Click(object sender, System.EventArgs e)
        {
            // Same as moving up, but the remembered index is one below, for example from row 2 to
            // row 3.
            mi_LastRowIndex = GetRowIndex() + 1;
            mobj_Tasks.MoveDown(GetSelectedID());
            Refresh();
        }
        #endregion

        #region Get Row / ID
        /// <summary>
        /// Returns the first selected row's task ID from column 0, or 0 when no row is selected;
        /// with MultiSelect off at most one row matches.
        /// </summary>
        private int GetSelectedID()
        {
            for (int li = 0; li < grdTasks.Rows.Count; li++)
            {
                if (grdTasks.Rows[li].Selected)
                {
                    return Convert.ToInt32(grdTasks.Rows[li].Cells[0].Value);
                }
            }

            return 0;
        }
        #endregion

        #region Set Controls Visible Etc
        /// <summary>
        /// The up and down buttons only make sense for sub-task lists, which are ordered by
        /// Sequence. Add needs a non-zero parent that is a vehicle or a task; ShowVehicleTaskFilter
        /// later forces Add visible.
        /// </summary>
        private void SetControls()
        {
            if (mobj_Tasks.ParentType == PARENT_TYPES.PARENT_TYPE_TASK)
            {
                cmd_Up.Visible = true;
                cmd_Down.Visible = true;
            }
            else
            {
                cmd_Up.Visible = false;
                cmd_Down.Visible = false;
            }

            cmd_Add.Visible = (mobj_Tasks.ParentID != 0) &&
                              ((mobj_Tasks.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE) ||
                               (mobj_Tasks.ParentType == PARENT_TYPES.PARENT_TYPE_TASK));
        }
        #endregion

        #region Edit Task
        private void cmd_Edit_Click(object sender, System.EventArgs e)
        {
            ShowDetails();
        }

        /// <summary>
        /// Public so callers can open the selected task; the row is remembered first so Refresh can
        /// return to it after the edit.
        /// </summary>
        public void ShowDetails()
        {
            if (grdTasks.SelectedRows.Count > 0)
            {
                mi_LastRowIndex = GetRowIndex();
                // Column 0 holds the task ID.
                int iID = Convert.ToInt32(grdTasks.SelectedRows[0].Cells[0].Value);
                DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, iID));
            }
        }
        #endregion

        #region Handle "Double Click" on the grid
        private void grdTasks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowDetails();
        }
        #endregion

        #region Vehicle Name
        /// <summary>
        /// Returns the vehicle's registration from the cache only when names are shown and the
        /// parent is a vehicle; any other case gives an empty string.
        /// </summary>
        private string GetVehicleName(PARENT_TYPES pType, int pID)
        {
            if (ShowVehicleName)
            {
                if (pType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
                {
                    return MyGarage.General.CacheData.Instance.get_ROVehicle(pID).Registration;
                }
            }

            return "";
        }
        #endregion

        #region Reload!
        /// <summary>
        /// Reload the data from the database
        /// </summary>
        private void Reload()
        {
            mobj_Tasks.Reload();
            Refresh();
        }
        #endregion

        #region Grid Row Positioning
        /// <summary>
        /// The grid's current row index is used for both remembering and restoring the position.
        /// </summary>
        private int GetRowIndex()
        {
            return grdTasks.CurrentRowIndex;
        }

        /// <summary>
        /// Selection changes made during a rebuild are ignored. Any exception from the handler or
        /// its listeners is swallowed, so a failing listener never reaches the grid.
        /// </summary>
        private void grdTasks_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!mb_Refreshing)
                {
                    mi_LastRowIndex = GetRowIndex();

                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, grdTasks.SelectedObjectRef);
                    }
                }
            }
            catch 
            {
            }
        }
        #endregion

        #region Grid Sorting jazz
        private void grdTasks_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        /// <summary>
        /// Stores the index of the grid's sorted column, if there is one, for Refresh to re-apply.
        /// </summary>
        private void grdTasks_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (grdTasks.SortedColumn != null)
            {
                mi_LastSortCol = grdTasks.SortedColumn.Index;
            }
        }
        #endregion

        private void grdTasks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        #endregion

        #region Update from DCItems
        /// <summary>
        /// Works in two passes. First each task change patches the grid: a new task is loaded and
        /// appended if it belongs to this list's parent, and an existing row is removed or
        /// refilled. Then any task change triggers a full reload. The selected ID is captured
        /// before any row changes.
        /// </summary>
        public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
        {
            BO.Task oTask;
            bool b_Reload = false;
            int i_SelectedID = grdTasks.SelectedObjectRef, i_ChangedID = 0;

            foreach (DataChanged.DCItem oChange in DCItems)
            {
                if (oChange.ChangeType == MyGarage.DataChanged.DataChangeTypes.Task)
                {
                    b_Reload = true;
                    // The last non-deleted change in the batch is the one selected afterwards.
                    if (!oChange.IsDeleted) i_ChangedID = oChange.ChangeID;

                    switch (oChange.IsNew)
                    {
                        case true:  //A new item
                            {
                                oTask = new BO.Task();
                                oTask.Load(oChange.ChangeID);

                                bool bShow = true;
                                // A change ID of 0 or less is never shown; for parent types other
                                // than vehicle or task, bShow stays true.
                                if (oChange.ChangeID > 0)
                                {
                                    switch (mobj_Tasks.ParentType)
                                    {
                                        case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                                            bShow = oTask.VehicleID == mobj_Tasks.ParentID;
                                            break;
                                        case PARENT_TYPES.PARENT_TYPE_TASK:
                                            bShow = oTask.ParentID == mobj_Tasks.ParentID;
                                            break;
                                    }
                                }
                                else
                                {
                                    bShow = false;
                                }


                                if (bShow)
                                {
                                    DataGridViewRow oNewRow = new DataGridViewRow();
                                    oNewRow.CreateCells(grdTasks);

                                    SetRowValues(oTask, oNewRow);
                                    grdTasks.Rows.Add(oNewRow);
                                    grdTasks.Visible = true;

                                    grdTasks.SelectByRowIndex(grdTasks.RowCount - 1);
                                }
                            }
                            break;
                        case false:
                            // Every row is scanned, and each row whose column-0 ID matches the
                            // change is removed or refilled in place from a freshly loaded task.
                            for (int li = 0; li < grdTasks.Rows.Count; li++)
                            {
                                if (Convert.ToInt32(grdTasks.Rows[li].Cells[0].Value) == oChange.ChangeID)
                                {
                                    if (oChange.IsDeleted)
                                    {
                                        grdTasks.Rows.Remove(grdTasks.Rows[li]);
                                    }
                                    else
                                    {
                                        oTask = new BO.Task();
                                        oTask.Load(oChange.ChangeID);

                                        DataGridViewRow oDGR = grdTasks.Rows[li];
                                        SetRowValues(oTask, oDGR);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // The grid is built again from the task list (under Mono around every dialog too), so a
            // task change also reloads the list from the store. The rows are sorted again, so the
            // changed task, or else the one that was selected, is selected by its ID.
            if (b_Reload)
            {
                Reload();
                // The changed task is selected last, so it wins over the earlier selection
                // whenever it is still listed.
                SelectTask(i_SelectedID);
                SelectTask(i_ChangedID);
            }
        }

        /// <summary>
        /// Selects the task's row alone, when it is listed (under Mono a row selected in code is
        /// added to the rows already selected).
        /// </summary>
        private void SelectTask(int i_ID)
        {
            // The first row whose column-0 ID matches is selected; an ID not in the grid leaves
            // the selection as it was.
            foreach (DataGridViewRow oRow in grdTasks.Rows)
                if (Convert.ToInt32(oRow.Cells[0].Value) == i_ID)
                {
                    grdTasks.ClearSelection();
                    grdTasks.SelectByID(i_ID);
                    return;
                }
        }

        /// <summary>
        /// The values follow the grid's column order. A not-done task shows no date stamp, and its
        /// completed date is blank too, through GetCompletedDate.
        /// </summary>
        private void SetRowValues(BO.Task _Task, DataGridViewRow _DVR)
        {
            string sVehicleName = "";

            if (ShowVehicleName)
            {
                sVehicleName = GetVehicleName(_Task.ParentType, _Task.ParentID);
            }

            if (_Task.Status != TASK_STATUS.NOT_DONE)
            {
                _DVR.SetValues(_Task.ID, 
                               _Task.ParentID,
                               _Task.DateStamp, 
                               sVehicleName, 
                               _Task.Subject,
                               _Task.ActionBy, 
                               _Task.StatusText, 
                               grdTasks.GetGalleryImage(_Task.HasGallery),
                               GetCompletedDate(_Task),
                               GetMileage(_Task),
                               _Task.Sequence);
            }
            else
            {
                _DVR.SetValues(_Task.ID, 
                               _Task.ParentID,
                               null, 
                               sVehicleName, 
                               _Task.Subject,
                               _Task.ActionBy,
                               _Task.StatusText,
                               grdTasks.GetGalleryImage(_Task.HasGallery),
                               GetCompletedDate(_Task),
                               GetMileage(_Task),
                               _Task.Sequence);
            }

            // Summary wins over status; for example, a summary task in progress is blue, not
            // green. A status outside the three cases leaves the row's style unchanged.
            if (_Task.Summary)
            {
                _DVR.DefaultCellStyle = mo_Style_Summary;
            }
            else
            {
                switch (_Task.Status)
                {
                    case TASK_STATUS.COMPLETE:
                        _DVR.DefaultCellStyle = mo_Style_Complete;
                        break;
                    case TASK_STATUS.INPROGRESS:
                        _DVR.DefaultCellStyle = mo_Style_Started;
                        break;
                    case TASK_STATUS.NOT_DONE:
                        _DVR.DefaultCellStyle = mo_Style_NotStarted;
                        break;
                }
            }
        }
        #endregion

        #region Filter
        /// <summary>
        /// An unsaved filter (ID 0) is first seeded with this vehicle and task level 1. After OK
        /// the tasks are reloaded, the grid rebuilt, and the list refilled with the filter's ID
        /// selected, so a newly saved filter appears in the list. Any other dialog result leaves
        /// everything unchanged.
        /// </summary>
        private void cmd_EditFilter_Click(object sender, EventArgs e)
        {
            if (mobj_Tasks.Filter.ID == 0)
            {
                mobj_Tasks.Filter.FilterByVehicle = true;
                mobj_Tasks.Filter.VehicleID = mi_FilterVehicleID;
                mobj_Tasks.Filter.TaskLevel = 1;
            }

            Forms.Popup.VehicleTasksFilter frmFilter = new MyGarage.Forms.Popup.VehicleTasksFilter();

            if (frmFilter.ShowDialog(mobj_Tasks.Filter) == DialogResult.OK)
            {
                // A deleted filter gives way to all of the vehicle's tasks.
                if (mobj_Tasks.Filter.IsDeleted)
                {
                    SaveFilterID(0);
                    ShowVehicleTaskFilter(mi_FilterVehicleID);
                    return;
                }
                mobj_Tasks.Reload();
                this.Refresh();
                LoadFilterDropDownList(mobj_Tasks.Filter.ID);
            }
        }

        /// <summary>
        /// The vehicle ID is stored first because the Tasks setter, LoadFilterDropDownList and
        /// LoadTaskFilter all read it. Then a fresh vehicle-task collection is installed and the
        /// vehicle's last filter restored.
        /// </summary>
        public void ShowVehicleTaskFilter(int _VehicleID)
        {
            mi_FilterVehicleID = _VehicleID;
            Tasks = new BO.Tasks(FILTER_TYPES.VEHICLE_TASKS);

            int iLastFilterID = GetLastFilterID(_VehicleID);
            cmb_Filter.Visible = true;
            cmd_EditFilter.Visible = true;
            LoadFilterDropDownList(iLastFilterID);
            // A stored filter that is no longer among the saved filters gives way to all tasks.
            if (cmb_Filter.SelectedValue == null) iLastFilterID = 0;
            LoadTaskFilter(iLastFilterID);
            cmd_Add.Visible = true;
        }

        /// <summary>
        /// Fetches the filters that are not deleted, have FilterType 7, and are owned by this
        /// vehicle or shared (owner 0). Shared ones get " (All Cars)" appended, and the list is
        /// ordered by that display name.
        /// </summary>
        private void LoadFilterDropDownList(int i_LastFilterID)
        {
            string sSQL = "SELECT ID, (CASE WHEN ([FilterOwnerID] = 0) THEN Name + ' (All Cars)' ELSE Name END) as DisplayName " +
                          "FROM Filters WHERE Deleted = 0 and FilterType =7 AND (FilterOwnerID = " + mi_FilterVehicleID.ToString() + " OR FilterOwnerID = 0) Order by DisplayName asc";

            // Rebinding the data source and members fires selection events, which the flag makes
            // the handler ignore.
            mb_LoadingFilterList = true;
            cmb_Filter.DataSource = oConnection.FetchDataTable(sSQL);
            cmb_Filter.DisplayMember = "DisplayName";
            cmb_Filter.ValueMember = "ID";
            // No filter is shown chosen when none is in force.
            cmb_Filter.SelectedIndex = -1;
            try
            {
                // Selecting an ID that is not in the list can throw. In that case the error is
                // ignored and no filter is shown chosen.
                if (i_LastFilterID > 0)
                {
                    cmb_Filter.SelectedValue = i_LastFilterID;
                }
            }
            catch
            {
            }
            mb_LoadingFilterList = false;
        }

        /// <summary>
        /// Only a user's pick acts: it loads the chosen filter and stores it as this vehicle's last
        /// filter.
        /// </summary>
        private void cmb_Filter_SelectedValueChanged(object sender, EventArgs e)
        {
            if (mb_LoadingFilterList == false)
            {
                if (cmb_Filter.SelectedValue != null)
                {
                    int iFilterID = (int)(cmb_Filter.SelectedValue);
                    LoadTaskFilter(iFilterID);
                    SaveFilterID(iFilterID);
                }
            }
        }

        /// <summary>
        /// Each settings entry reads "vehicleID=filterID"; for example, "12=5" returns 5 for
        /// vehicle 12. The first match wins, and 0 means no stored filter.
        /// </summary>
        private int GetLastFilterID(int _VehicleID)
        {
            if (MyGarage.Properties.Settings.Default.Filter_VehicleTasks != null)
            {
                foreach (string sLastFilterID in MyGarage.Properties.Settings.Default.Filter_VehicleTasks)
                {
                    string[] bits = sLastFilterID.Split("=".ToCharArray());

                    if (Convert.ToInt32(bits[0]) == _VehicleID)
                    {
                        return Convert.ToInt32(bits[1]);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Replaces the first entry for the current vehicle, or creates the collection, then
        /// appends the new pair, for example "12=0" for all tasks. Settings.Save is not called
        /// here.
        /// </summary>
        private void SaveFilterID(int _FilterID)
        {
            if (MyGarage.Properties.Settings.Default.Filter_VehicleTasks != null)
            {
                foreach (string sLastFilterID in MyGarage.Properties.Settings.Default.Filter_VehicleTasks)
                {
                    string[] bits = sLastFilterID.Split("=".ToCharArray());
                    if (Convert.ToInt32(bits[0]) == mi_FilterVehicleID)
                    {
                        MyGarage.Properties.Settings.Default.Filter_VehicleTasks.Remove(sLastFilterID);
                        break;
                    }
                }
            }
            else
            {
                MyGarage.Properties.Settings.Default.Filter_VehicleTasks = new StringCollection();
            }

            string sFilter = mi_FilterVehicleID.ToString() + "=" + _FilterID.ToString();
            MyGarage.Properties.Settings.Default.Filter_VehicleTasks.Add(sFilter);
        }


        /// <summary>
        /// A positive ID loads a saved filter; otherwise the current filter object is renamed "All
        /// Tasks" in place.
        /// </summary>
        private void LoadTaskFilter(int _FilterID)
        {
            if (_FilterID > 0)
            {
                mobj_Tasks.Filter.Load(_FilterID);
            }
            else
            {
                mobj_Tasks.Filter.FilterType = FILTER_TYPES.VEHICLE_TASKS;
                mobj_Tasks.Filter.Name = "All Tasks";
            }

            // Vehicle-task filters, shared ones included, are always narrowed to the current
            // vehicle and task level 1.
            if (mobj_Tasks.Filter.FilterType == FILTER_TYPES.VEHICLE_TASKS)
            {
                mobj_Tasks.Filter.FilterByVehicle = true;
                mobj_Tasks.Filter.VehicleID = mi_FilterVehicleID;
                mobj_Tasks.Filter.TaskLevel = 1;
            }
        }

        private void cmb_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
