/*
 * Edits one task filter object in a modal dialog. ShowDialog(Filter) copies the filter's fields
 * into the controls. EnableChoices then greys out each option whose parent checkbox or radio
 * button is off. Save, Save as New and Apply copy the controls back through ExtractFieldData and
 * close with OK. Save and Save as New also call the filter's Save, while Apply changes only the
 * in-memory object. Delete removes the filter after a confirmation. Task categories travel between
 * the form and the filter as one semicolon-joined string.
 */
using System;
using System.Windows.Forms;
using MyGarage.General;

namespace MyGarage.Forms.Popup
{
	internal class VehicleTasksFilter : Form
	{
		#region Private class values
		private System.ComponentModel.IContainer components;
		private MyGarage.BO.Filter.Filter mobj_Filter;
		/// <summary>
		/// Category list taken from the cache when the form is constructed; LoadTaskCategories
		/// fills the checked list from it on each ShowDialog.
		/// </summary>
		private MyGarage.BO.Categories mobj_TaskCategories = CacheData.Instance.TaskCategories;
		/// <summary>
		/// Replaced in the constructor by the cached contacts, which become the data source of the
		/// Action By combo.
		/// </summary>
		private RO.Contacts mobj_TaskContacts = new MyGarage.RO.Contacts();
		/// <summary>
		/// Owners of the filter's vehicle, loaded in ShowDialog and bound to cmb_Owners.
		/// </summary>
		private MyGarage.BO.Owners mobj_Owners;
		#endregion

		#region Form designer stuff
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_FilterName;
		private System.Windows.Forms.Button cmd_Cancel;
		private System.Windows.Forms.Button cmd_Delete;
		private System.Windows.Forms.Button cmd_New;
		private System.Windows.Forms.Button cmd_Save;
        private CheckBox chk_AllCars;
        private ToolTip toolTip1;
        private CalvoVex.WMYSelection uc_LastWMY;
        private RadioButton opt_Date_Last;
        private RadioButton opt_Date_Between;
        private CheckBox chk_ByActionBy;
        private ComboBox cmb_ActionBy;
        private CheckBox chk_TaskCategory;
        internal CheckedListBox cmbTaskCategories;
        private CheckBox chk_BySummary;
        private RadioButton opt_SummaryIs;
        private RadioButton opt_SummaryNot;
        private CheckBox chk_ByTaskStatus;
        private CheckBox chk_Status_NotDone;
        private CheckBox chk_Status_Complete;
        private CheckBox chk_Status_Started;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private CheckBox chk_ByDateRange;
        private Label label2;
        private CalvoVex.DatePicker.DatePicker dt_To;
        private CalvoVex.DatePicker.DatePicker dt_From;
        private RadioButton opt_Date_ByOwner;
        private ComboBox cmb_Owners;
        private CalvoVex.ButtonBar buttonBar1;
        private Button cmd_Apply;

        #region Dispose method
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent method for form designer
        /// <summary>
        /// In the button bar column 0 stays empty, and Cancel, Delete, Save as New, Save and Apply
        /// sit in columns 1 to 5. Every parent checkbox and date radio button is wired to a handler
        /// that ends in EnableChoices.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleTasksFilter));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_FilterName = new System.Windows.Forms.TextBox();
            this.cmd_Cancel = new System.Windows.Forms.Button();
            this.cmd_Delete = new System.Windows.Forms.Button();
            this.cmd_New = new System.Windows.Forms.Button();
            this.cmd_Save = new System.Windows.Forms.Button();
            this.chk_AllCars = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.uc_LastWMY = new CalvoVex.WMYSelection();
            this.opt_Date_Last = new System.Windows.Forms.RadioButton();
            this.opt_Date_Between = new System.Windows.Forms.RadioButton();
            this.chk_ByActionBy = new System.Windows.Forms.CheckBox();
            this.cmb_ActionBy = new System.Windows.Forms.ComboBox();
            this.chk_TaskCategory = new System.Windows.Forms.CheckBox();
            this.cmbTaskCategories = new System.Windows.Forms.CheckedListBox();
            this.chk_BySummary = new System.Windows.Forms.CheckBox();
            this.opt_SummaryIs = new System.Windows.Forms.RadioButton();
            this.opt_SummaryNot = new System.Windows.Forms.RadioButton();
            this.chk_ByTaskStatus = new System.Windows.Forms.CheckBox();
            this.chk_Status_NotDone = new System.Windows.Forms.CheckBox();
            this.chk_Status_Complete = new System.Windows.Forms.CheckBox();
            this.chk_Status_Started = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chk_ByDateRange = new System.Windows.Forms.CheckBox();
            this.dt_From = new CalvoVex.DatePicker.DatePicker();
            this.dt_To = new CalvoVex.DatePicker.DatePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.opt_Date_ByOwner = new System.Windows.Forms.RadioButton();
            this.cmb_Owners = new System.Windows.Forms.ComboBox();
            this.buttonBar1 = new CalvoVex.ButtonBar();
            this.cmd_Apply = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.buttonBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "Name";
            // 
            // txt_FilterName
            // 
            this.txt_FilterName.Location = new System.Drawing.Point(82, 15);
            this.txt_FilterName.MaxLength = 32;
            this.txt_FilterName.Name = "txt_FilterName";
            this.txt_FilterName.Size = new System.Drawing.Size(198, 20);
            this.txt_FilterName.TabIndex = 86;
            // 
            // cmd_Cancel
            // 
            this.cmd_Cancel.Location = new System.Drawing.Point(171, 3);
            this.cmd_Cancel.Name = "cmd_Cancel";
            this.cmd_Cancel.Size = new System.Drawing.Size(94, 24);
            this.cmd_Cancel.TabIndex = 90;
            this.cmd_Cancel.Text = "&Cancel";
            this.cmd_Cancel.UseVisualStyleBackColor = true;
            this.cmd_Cancel.Click += new System.EventHandler(this.cmd_Cancel_Click);
            // 
            // cmd_Delete
            // 
            this.cmd_Delete.Location = new System.Drawing.Point(272, 3);
            this.cmd_Delete.Name = "cmd_Delete";
            this.cmd_Delete.Size = new System.Drawing.Size(94, 24);
            this.cmd_Delete.TabIndex = 89;
            this.cmd_Delete.Text = "&Delete";
            this.toolTip1.SetToolTip(this.cmd_Delete, "Deleted this filter.");
            this.cmd_Delete.UseVisualStyleBackColor = true;
            this.cmd_Delete.Click += new System.EventHandler(this.cmd_Delete_Click);
            // 
            // cmd_New
            // 
            this.cmd_New.Location = new System.Drawing.Point(384, 3);
            this.cmd_New.Name = "cmd_New";
            this.cmd_New.Size = new System.Drawing.Size(94, 24);
            this.cmd_New.TabIndex = 88;
            this.cmd_New.Text = "Save as &New";
            this.toolTip1.SetToolTip(this.cmd_New, "Saves these as a new filter setting.");
            this.cmd_New.UseVisualStyleBackColor = true;
            this.cmd_New.Click += new System.EventHandler(this.cmd_New_Click);
            // 
            // cmd_Save
            // 
            this.cmd_Save.Location = new System.Drawing.Point(485, 3);
            this.cmd_Save.Name = "cmd_Save";
            this.cmd_Save.Size = new System.Drawing.Size(94, 24);
            this.cmd_Save.TabIndex = 87;
            this.cmd_Save.Text = "&Save";
            this.toolTip1.SetToolTip(this.cmd_Save, "Saves the filter settings overwritting the existing settings.");
            this.cmd_Save.UseVisualStyleBackColor = true;
            this.cmd_Save.Click += new System.EventHandler(this.cmd_Save_Click);
            // 
            // chk_AllCars
            // 
            this.chk_AllCars.AutoSize = true;
            this.chk_AllCars.Location = new System.Drawing.Point(302, 17);
            this.chk_AllCars.Name = "chk_AllCars";
            this.chk_AllCars.Size = new System.Drawing.Size(108, 17);
            this.chk_AllCars.TabIndex = 91;
            this.chk_AllCars.Text = "Applies to all cars";
            this.toolTip1.SetToolTip(this.chk_AllCars, "When ticked, the filter will be available on ALL cars.");
            this.chk_AllCars.UseVisualStyleBackColor = true;
            // 
			// uc_LastWMY
			// 
            this.uc_LastWMY.Location = new System.Drawing.Point(93, 31);
            this.uc_LastWMY.Name = "uc_LastWMY";
            this.uc_LastWMY.Quantity = 0;
            this.uc_LastWMY.Size = new System.Drawing.Size(121, 21);
            this.uc_LastWMY.TabIndex = 68;
            this.uc_LastWMY.UnitsValue = 0;
            // 
            // opt_Date_Last
            // 
            this.opt_Date_Last.AutoSize = true;
            this.opt_Date_Last.Location = new System.Drawing.Point(20, 30);
            this.opt_Date_Last.Name = "opt_Date_Last";
            this.opt_Date_Last.Size = new System.Drawing.Size(45, 17);
            this.opt_Date_Last.TabIndex = 93;
            this.opt_Date_Last.TabStop = true;
            this.opt_Date_Last.Text = "Last";
            this.opt_Date_Last.UseVisualStyleBackColor = true;
            this.opt_Date_Last.CheckedChanged += new System.EventHandler(this.opt_Date_Last_CheckedChanged);
            // 
            // opt_Date_Between
            // 
            this.opt_Date_Between.AutoSize = true;
            this.opt_Date_Between.Location = new System.Drawing.Point(20, 69);
            this.opt_Date_Between.Name = "opt_Date_Between";
            this.opt_Date_Between.Size = new System.Drawing.Size(67, 17);
            this.opt_Date_Between.TabIndex = 94;
            this.opt_Date_Between.TabStop = true;
            this.opt_Date_Between.Text = "Between";
            this.opt_Date_Between.UseVisualStyleBackColor = true;
            this.opt_Date_Between.CheckedChanged += new System.EventHandler(this.opt_Date_Between_CheckedChanged);
            // 
            // chk_ByActionBy
            // 
            this.chk_ByActionBy.AutoSize = true;
            this.chk_ByActionBy.Location = new System.Drawing.Point(4, 3);
            this.chk_ByActionBy.Name = "chk_ByActionBy";
            this.chk_ByActionBy.Size = new System.Drawing.Size(71, 17);
            this.chk_ByActionBy.TabIndex = 66;
            this.chk_ByActionBy.Text = "Action By";
            this.chk_ByActionBy.UseVisualStyleBackColor = true;
            this.chk_ByActionBy.CheckedChanged += new System.EventHandler(this.chk_ByActionBy_CheckedChanged);
            // 
            // cmb_ActionBy
            // 
            this.cmb_ActionBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ActionBy.FormattingEnabled = true;
            this.cmb_ActionBy.Location = new System.Drawing.Point(78, 3);
            this.cmb_ActionBy.Name = "cmb_ActionBy";
            this.cmb_ActionBy.Size = new System.Drawing.Size(168, 21);
            this.cmb_ActionBy.TabIndex = 65;
            // 
            // chk_TaskCategory
            // 
            this.chk_TaskCategory.AutoSize = true;
            this.chk_TaskCategory.Location = new System.Drawing.Point(3, 3);
            this.chk_TaskCategory.Name = "chk_TaskCategory";
            this.chk_TaskCategory.Size = new System.Drawing.Size(68, 17);
            this.chk_TaskCategory.TabIndex = 66;
            this.chk_TaskCategory.Text = "Category";
            this.chk_TaskCategory.UseVisualStyleBackColor = true;
            this.chk_TaskCategory.CheckedChanged += new System.EventHandler(this.chk_TaskCategory_CheckedChanged);
            // 
            // cmbTaskCategories
            // 
            this.cmbTaskCategories.CheckOnClick = true;
            this.cmbTaskCategories.FormattingEnabled = true;
            this.cmbTaskCategories.Location = new System.Drawing.Point(77, 3);
            this.cmbTaskCategories.Name = "cmbTaskCategories";
            this.cmbTaskCategories.Size = new System.Drawing.Size(168, 139);
            this.cmbTaskCategories.TabIndex = 67;
            // 
            // chk_BySummary
            // 
            this.chk_BySummary.AutoSize = true;
            this.chk_BySummary.Location = new System.Drawing.Point(3, 3);
            this.chk_BySummary.Name = "chk_BySummary";
            this.chk_BySummary.Size = new System.Drawing.Size(96, 17);
            this.chk_BySummary.TabIndex = 70;
            this.chk_BySummary.Text = "Task Summary";
            this.chk_BySummary.UseVisualStyleBackColor = true;
            this.chk_BySummary.CheckedChanged += new System.EventHandler(this.chk_BySummary_CheckedChanged);
            // 
            // opt_SummaryIs
            // 
            this.opt_SummaryIs.AutoSize = true;
            this.opt_SummaryIs.Location = new System.Drawing.Point(124, 3);
            this.opt_SummaryIs.Name = "opt_SummaryIs";
            this.opt_SummaryIs.Size = new System.Drawing.Size(34, 17);
            this.opt_SummaryIs.TabIndex = 68;
            this.opt_SummaryIs.TabStop = true;
            this.opt_SummaryIs.Text = "In";
            this.opt_SummaryIs.UseVisualStyleBackColor = true;
            // 
            // opt_SummaryNot
            // 
            this.opt_SummaryNot.AutoSize = true;
            this.opt_SummaryNot.Location = new System.Drawing.Point(180, 3);
            this.opt_SummaryNot.Name = "opt_SummaryNot";
            this.opt_SummaryNot.Size = new System.Drawing.Size(54, 17);
            this.opt_SummaryNot.TabIndex = 69;
            this.opt_SummaryNot.TabStop = true;
            this.opt_SummaryNot.Text = "Not In";
            this.opt_SummaryNot.UseVisualStyleBackColor = true;
            // 
            // chk_ByTaskStatus
            // 
            this.chk_ByTaskStatus.AutoSize = true;
            this.chk_ByTaskStatus.Location = new System.Drawing.Point(3, 3);
            this.chk_ByTaskStatus.Name = "chk_ByTaskStatus";
            this.chk_ByTaskStatus.Size = new System.Drawing.Size(56, 17);
            this.chk_ByTaskStatus.TabIndex = 66;
            this.chk_ByTaskStatus.Text = "Status";
            this.chk_ByTaskStatus.UseVisualStyleBackColor = true;
            this.chk_ByTaskStatus.CheckedChanged += new System.EventHandler(this.chk_ByTaskStatus_CheckedChanged);
            // 
            // chk_Status_NotDone
            // 
            this.chk_Status_NotDone.AutoSize = true;
            this.chk_Status_NotDone.Location = new System.Drawing.Point(86, 3);
            this.chk_Status_NotDone.Name = "chk_Status_NotDone";
            this.chk_Status_NotDone.Size = new System.Drawing.Size(72, 17);
            this.chk_Status_NotDone.TabIndex = 67;
            this.chk_Status_NotDone.Text = "Not Done";
            this.chk_Status_NotDone.UseVisualStyleBackColor = true;
            // 
            // chk_Status_Complete
            // 
            this.chk_Status_Complete.AutoSize = true;
            this.chk_Status_Complete.Location = new System.Drawing.Point(86, 39);
            this.chk_Status_Complete.Name = "chk_Status_Complete";
            this.chk_Status_Complete.Size = new System.Drawing.Size(70, 17);
            this.chk_Status_Complete.TabIndex = 69;
            this.chk_Status_Complete.Text = "Complete";
            this.chk_Status_Complete.UseVisualStyleBackColor = true;
            // 
            // chk_Status_Started
            // 
            this.chk_Status_Started.AutoSize = true;
            this.chk_Status_Started.Location = new System.Drawing.Point(86, 21);
            this.chk_Status_Started.Name = "chk_Status_Started";
            this.chk_Status_Started.Size = new System.Drawing.Size(60, 17);
            this.chk_Status_Started.TabIndex = 68;
            this.chk_Status_Started.Text = "Started";
            this.chk_Status_Started.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chk_BySummary);
            this.panel1.Controls.Add(this.opt_SummaryIs);
            this.panel1.Controls.Add(this.opt_SummaryNot);
            this.panel1.Location = new System.Drawing.Point(30, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 24);
            this.panel1.TabIndex = 95;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chk_Status_Complete);
            this.panel2.Controls.Add(this.chk_Status_NotDone);
            this.panel2.Controls.Add(this.chk_Status_Started);
            this.panel2.Controls.Add(this.chk_ByTaskStatus);
            this.panel2.Location = new System.Drawing.Point(30, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(249, 59);
            this.panel2.TabIndex = 96;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chk_TaskCategory);
            this.panel3.Controls.Add(this.cmbTaskCategories);
            this.panel3.Location = new System.Drawing.Point(31, 145);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(248, 149);
            this.panel3.TabIndex = 97;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chk_ByActionBy);
            this.panel4.Controls.Add(this.cmb_ActionBy);
            this.panel4.Location = new System.Drawing.Point(30, 300);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(250, 31);
            this.panel4.TabIndex = 98;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmb_Owners);
            this.panel5.Controls.Add(this.opt_Date_ByOwner);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.dt_To);
            this.panel5.Controls.Add(this.dt_From);
            this.panel5.Controls.Add(this.chk_ByDateRange);
            this.panel5.Controls.Add(this.opt_Date_Last);
            this.panel5.Controls.Add(this.opt_Date_Between);
            this.panel5.Controls.Add(this.uc_LastWMY);
            this.panel5.Location = new System.Drawing.Point(298, 49);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(385, 281);
            this.panel5.TabIndex = 99;
            // 
            // chk_ByDateRange
            // 
            this.chk_ByDateRange.AutoSize = true;
            this.chk_ByDateRange.Location = new System.Drawing.Point(4, 5);
            this.chk_ByDateRange.Name = "chk_ByDateRange";
            this.chk_ByDateRange.Size = new System.Drawing.Size(84, 17);
            this.chk_ByDateRange.TabIndex = 95;
            this.chk_ByDateRange.Text = "Date Range";
            this.chk_ByDateRange.UseVisualStyleBackColor = true;
            this.chk_ByDateRange.CheckedChanged += new System.EventHandler(this.chk_ByDateRange_CheckedChanged);
            // 
            // dt_From
            // 
            this.dt_From.Location = new System.Drawing.Point(93, 66);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(123, 20);
            this.dt_From.TabIndex = 96;
            this.dt_From.Value = new System.DateTime(2009, 7, 2, 21, 33, 9, 62);
            // 
            // dt_To
            // 
            this.dt_To.Location = new System.Drawing.Point(253, 66);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(123, 20);
            this.dt_To.TabIndex = 97;
            this.dt_To.Value = new System.DateTime(2009, 7, 2, 21, 33, 9, 62);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(222, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 98;
            this.label2.Text = "and";
            // 
            // opt_Date_ByOwner
            // 
            this.opt_Date_ByOwner.AutoSize = true;
            this.opt_Date_ByOwner.Location = new System.Drawing.Point(20, 111);
            this.opt_Date_ByOwner.Name = "opt_Date_ByOwner";
            this.opt_Date_ByOwner.Size = new System.Drawing.Size(71, 17);
            this.opt_Date_ByOwner.TabIndex = 99;
            this.opt_Date_ByOwner.TabStop = true;
            this.opt_Date_ByOwner.Text = "By Owner";
            this.opt_Date_ByOwner.UseVisualStyleBackColor = true;
            this.opt_Date_ByOwner.CheckedChanged += new System.EventHandler(this.opt_Date_ByOwner_CheckedChanged);
            // 
            // cmb_Owners
            // 
            this.cmb_Owners.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Owners.FormattingEnabled = true;
            this.cmb_Owners.Location = new System.Drawing.Point(93, 111);
            this.cmb_Owners.Name = "cmb_Owners";
            this.cmb_Owners.Size = new System.Drawing.Size(196, 21);
            this.cmb_Owners.TabIndex = 100;
            // 
            // buttonBar1
            // 
            this.buttonBar1.ColumnCount = 6;
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.buttonBar1.Controls.Add(this.cmd_Apply, 5, 0);
            this.buttonBar1.Controls.Add(this.cmd_Save, 4, 0);
            this.buttonBar1.Controls.Add(this.cmd_New, 3, 0);
            this.buttonBar1.Controls.Add(this.cmd_Delete, 2, 0);
            this.buttonBar1.Controls.Add(this.cmd_Cancel, 1, 0);
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar1.Location = new System.Drawing.Point(0, 349);
            this.buttonBar1.Margin = new System.Windows.Forms.Padding(5);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.RowCount = 1;
            this.buttonBar1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.Size = new System.Drawing.Size(688, 35);
            this.buttonBar1.TabIndex = 100;
            // 
            // cmd_Apply
            // 
            this.cmd_Apply.Location = new System.Drawing.Point(585, 3);
            this.cmd_Apply.Name = "cmd_Apply";
            this.cmd_Apply.Size = new System.Drawing.Size(94, 24);
            this.cmd_Apply.TabIndex = 91;
            this.cmd_Apply.Text = "&Apply";
            this.toolTip1.SetToolTip(this.cmd_Apply, "Applies this filter, but does not save it.");
            this.cmd_Apply.UseVisualStyleBackColor = true;
            this.cmd_Apply.Click += new System.EventHandler(this.cmd_Apply_Click);
            // 
            // CarTasksFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 384);
            this.Controls.Add(this.buttonBar1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chk_AllCars);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_FilterName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CarTasksFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tasks Filter";
            this.Load += new System.EventHandler(this.CarTasksFilter_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.buttonBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #endregion

        #region Constructors
        public VehicleTasksFilter()
        {
            InitializeComponent();
            mobj_TaskContacts = CacheData.Instance.ROContacts;

            // Clearing the data source first drops any earlier binding, so the display and value
            // members are in place before the contacts are bound.
            cmb_ActionBy.DataSource = null;
            cmb_ActionBy.DisplayMember = "ListName";
            cmb_ActionBy.ValueMember = "ID";
            cmb_ActionBy.DataSource = mobj_TaskContacts;
        }

        #endregion

        #region Properties
        public MyGarage.BO.Filter.Filter Filter
        {
            get { return mobj_Filter; }
        }
        #endregion

        #region Methods

        #region DisplayForm method
        /// <summary>
        /// Sets mobj_Filter before anything else, because every button handler and
        /// LoadTaskCategories read it. Checkbox assignments here fire their CheckedChanged handlers
        /// while the form is only half loaded, so EnableChoices runs again at the end to settle
        /// every control.
        /// </summary>
        public DialogResult ShowDialog(MyGarage.BO.Filter.Filter _Filter)
        {
            mobj_Filter = _Filter;
            txt_FilterName.Text = mobj_Filter.Name;

            chk_BySummary.Checked = mobj_Filter.ByTaskSummary;
            // When TaskSummary_In is false, this leaves both summary radios unticked rather than
            // ticking Not In. ExtractFieldData reads only opt_SummaryIs, so the stored value still
            // round-trips.
            opt_SummaryIs.Checked = mobj_Filter.TaskSummary_In;

            chk_ByTaskStatus.Checked = mobj_Filter.FilterByStatus;
            chk_Status_NotDone.Checked = mobj_Filter.StatusNotDone ;
            chk_Status_Started.Checked = mobj_Filter.StatusInProgress;
            chk_Status_Complete.Checked = mobj_Filter.StatusComplete;

            chk_TaskCategory.Checked = mobj_Filter.FilterByTaskCategories;

            chk_ByActionBy.Checked = mobj_Filter.ByActionBy;
            cmb_ActionBy.SelectedValue = mobj_Filter.ActionByID;

            chk_ByDateRange.Checked = mobj_Filter.FilterByDates;
            opt_Date_Last.Checked = mobj_Filter.ByLastInterval;
            opt_Date_Between.Checked = mobj_Filter.FilterByDateRange;
            dt_From.Value = mobj_Filter.DateRange_Start;
            dt_To.Value = mobj_Filter.DateRange_End;

            opt_Date_ByOwner.Checked = mobj_Filter.FilterByOwner;

            uc_LastWMY.UnitsValue = mobj_Filter.LastIntervalUnits;
            uc_LastWMY.Quantity = mobj_Filter.LastInterval;

            // If assigning the stored contact ID throws, the selection falls back to the value 0.
            try
            {
                cmb_ActionBy.SelectedValue = mobj_Filter.ActionByID;
            }
            catch
            {
                cmb_ActionBy.SelectedValue = 0;
            }
            // A FilterOwnerID of 0 means the filter applies to all cars. ExtractFieldData writes 0
            // when this box is ticked and the vehicle ID otherwise.
            chk_AllCars.Checked = _Filter.FilterOwnerID == 0;

            // Must run after mobj_Filter is set, since the ticks come from its
            // SelectedTaskCategories string.
            LoadTaskCategories();
            mobj_Owners = CacheData.Instance.CarOwners(mobj_Filter.VehicleID);

            cmb_Owners.DisplayMember = "ContactName";
            cmb_Owners.ValueMember = "ID";
            cmb_Owners.DataSource = mobj_Owners;
            try
            {
                // Same fallback as the Action By combo: an owner ID that cannot be selected
                // becomes 0.
                cmb_Owners.SelectedValue = mobj_Filter.OwnerID;
            }
            catch
            {
                cmb_Owners.SelectedValue = 0;
            }

            EnableChoices();
            return this.ShowDialog();
        }

        #endregion

        #region Cancel button event handler
        private void cmd_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Delete button event handler
        /// <summary>
        /// Defaults to No. A confirmed delete also returns OK, so the caller gets the same result
        /// as after a save.
        /// </summary>
        private void cmd_Delete_Click(object sender, System.EventArgs e)
        {
            if ( MessageBox.Show("Are you sure you want to delete " + mobj_Filter.Name, "Delete filter", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes )
            {
                mobj_Filter.Delete();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region New button event handler
        private void cmd_New_Click(object sender, System.EventArgs e)
        {
            // Resets the ID to 0 before copying the fields and saving, which the button's tooltip
            // describes as saving a new filter setting.
            mobj_Filter.ID = 0;
            ExtractFieldData();
            mobj_Filter.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Save button event handler
        private void cmd_Save_Click(object sender, System.EventArgs e)
        {
            ExtractFieldData();
            mobj_Filter.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Updates the filter object without calling Save, so the caller can use the settings for
        /// this session only.
        /// </summary>
        private void cmd_Apply_Click(object sender, EventArgs e)
        {
            ExtractFieldData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copies every control back into mobj_Filter. Values in disabled controls are copied too,
        /// so a switched-off section keeps its last settings.
        /// </summary>
        private void ExtractFieldData()
        {
            mobj_Filter.Name = txt_FilterName.Text;

            mobj_Filter.ByTaskSummary = chk_BySummary.Checked;
            mobj_Filter.TaskSummary_In = opt_SummaryIs.Checked;

            mobj_Filter.StatusComplete = chk_Status_Complete.Checked;
            mobj_Filter.StatusInProgress = chk_Status_Started.Checked;
            mobj_Filter.StatusNotDone = chk_Status_NotDone.Checked;
            mobj_Filter.FilterByStatus = chk_ByTaskStatus.Checked;

            mobj_Filter.ByActionBy = chk_ByActionBy.Checked;

            mobj_Filter.FilterByTaskCategories = chk_TaskCategory.Checked;

            // Owner filtering needs both the Date Range box and the By Owner radio. By Owner
            // selected while Date Range is off gives false here.
            mobj_Filter.FilterByOwner = chk_ByDateRange.Checked && opt_Date_ByOwner.Checked;
            // Must come before the All Cars test at the end of this method, so that an owner
            // filter always gets FilterOwnerID set to the vehicle ID.
            if (mobj_Filter.FilterByOwner) { chk_AllCars.Checked = false; }
            // With no owner selected the cast gives null and OwnerID keeps its previous value.
            MyGarage.BO.Owner selectedOwner = (MyGarage.BO.Owner)cmb_Owners.SelectedItem;
            if(selectedOwner != null) mobj_Filter.OwnerID = selectedOwner.ID;

            // Task Categories checkbox
            string cats = "";
            // Each ticked category's text is followed by a semicolon, so ticking Oil and Brakes
            // gives "Oil;Brakes;" with a trailing separator that LoadTaskCategories relies on.
            for (int i = 0; i < this.cmbTaskCategories.CheckedItems.Count; i++)
            {
                cats += this.cmbTaskCategories.CheckedItems[i].ToString() + ";";
            }
            mobj_Filter.SelectedTaskCategories = cats;

            // Action By
            MyGarage.RO.Contact selectedAction = (MyGarage.RO.Contact)cmb_ActionBy.SelectedItem;
            // As with owners, an empty selection leaves ActionByID unchanged.
            if(selectedAction != null) mobj_Filter.ActionByID = selectedAction.ID;

            // Date Settings
            mobj_Filter.LastIntervalUnits = uc_LastWMY.UnitsValue;
            mobj_Filter.LastInterval = uc_LastWMY.Quantity;
            mobj_Filter.ByLastInterval = opt_Date_Last.Checked;
            mobj_Filter.FilterByDateRange = opt_Date_Between.Checked;
            mobj_Filter.FilterByDates = chk_ByDateRange.Checked;
            mobj_Filter.DateRange_Start = dt_From.Value;
            mobj_Filter.DateRange_End = dt_To.Value;

            if (chk_AllCars.Checked)
            {
                mobj_Filter.FilterOwnerID = 0;
            }
            else
            {
                // Ties the filter to the current vehicle only.
                mobj_Filter.FilterOwnerID = mobj_Filter.VehicleID;
            }
        }

        private void chk_BySummary_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        /// <summary>
        /// Only changes Enabled states and never a value, so it can run any number of times from
        /// any handler.
        /// </summary>
        private void EnableChoices()
        {
            opt_SummaryIs.Enabled = chk_BySummary.Checked;
            opt_SummaryNot.Enabled = chk_BySummary.Checked;

            chk_Status_Complete.Enabled = chk_ByTaskStatus.Checked;
            chk_Status_NotDone.Enabled = chk_ByTaskStatus.Checked;
            chk_Status_Started.Enabled = chk_ByTaskStatus.Checked;

            cmbTaskCategories.Enabled = chk_TaskCategory.Checked;
            cmb_ActionBy.Enabled = chk_ByActionBy.Checked;
            // The owner combo needs both the Date Range box and the By Owner radio, matching the
            // FilterByOwner rule in ExtractFieldData.
            cmb_Owners.Enabled = opt_Date_ByOwner.Checked && chk_ByDateRange.Checked;
            opt_Date_Last.Enabled = chk_ByDateRange.Checked;
            opt_Date_ByOwner.Enabled = chk_ByDateRange.Checked;
            opt_Date_Between.Enabled = chk_ByDateRange.Checked;
            
            // Each date input is live only while its own radio is selected and the Date Range box
            // is ticked.
            uc_LastWMY.Enabled = opt_Date_Last.Checked && chk_ByDateRange.Checked;
            dt_From.Enabled = opt_Date_Between.Checked && chk_ByDateRange.Checked;
            dt_To.Enabled = opt_Date_Between.Checked && chk_ByDateRange.Checked;

            // Depends on the By Owner radio alone, not on the Date Range box.
            chk_AllCars.Enabled = opt_Date_ByOwner.Checked == false;
        }

        private void chk_ByTaskStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        /// <summary>
        /// Rebuilds the category list from the cache. A category is ticked when its text is one of
        /// the entries in the stored semicolon-separated string.
        /// </summary>
        private void LoadTaskCategories()
        {
            // The stored string is expected in the form ExtractFieldData writes, each name
            // followed by a semicolon.
            string cats = mobj_Filter.SelectedTaskCategories;
            cmbTaskCategories.Items.Clear();

            for (int i = 0; i < mobj_TaskCategories.Count; i++)
            {
                // Prefixing the stored string with ";" lets the first name match too. Matching on
                // ";name;" avoids partial hits. With "Oil;Brakes;", category Brakes matches
                // ";Brakes;" inside ";Oil;Brakes;" and is ticked, while "Oil Change" is not.
                cmbTaskCategories.Items.Add(
                    mobj_TaskCategories[i], 
                    (";" + cats).Contains(";" + mobj_TaskCategories[i].ToString() + ";"));
            }
        }

        private void CarTasksFilter_Load(object sender, System.EventArgs e)
        {

        }

        #endregion

        private void chk_TaskCategory_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        private void chk_ByActionBy_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        private void chk_ByDateRange_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        private void opt_Date_Last_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

        private void opt_Date_Between_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableChoices();
        }

		private void opt_Date_ByOwner_CheckedChanged(object sender, System.EventArgs e)
		{
			// Picking an owner clears All Cars first, and EnableChoices then locks that box while
			// By Owner stays selected.
			if (opt_Date_ByOwner.Checked && chk_AllCars.Checked)
			{
				MessageBox.Show("If you choose a specific owner, then the 'All Cars' option will be unticked."
		, "By Owner", MessageBoxButtons.OK, MessageBoxIcon.Information);
				chk_AllCars.Checked = false;
			}

			EnableChoices();
		}
    }
}
