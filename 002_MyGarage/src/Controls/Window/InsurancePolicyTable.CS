using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Window
{
    internal class InsurancePolicyTable : BaseWindow
    {
        #region Events declaractions
        event PolicySelectedEventHandler mobj_PolicySelected;
        public event PolicySelectedEventHandler PolicySelected
        {
            add { mobj_PolicySelected += value; }
            remove { mobj_PolicySelected -= value; }
        }
        #endregion // Events

        private BO.InsurancePolicies mobj_Policies = new MyGarage.BO.InsurancePolicies();
        private DataGridViewCellStyle mStyle_Current = new DataGridViewCellStyle();
        private DataGridViewCellStyle mStyle_Normal = new DataGridViewCellStyle();
        private DataGridViewCellStyle mStyle_Expired = new DataGridViewCellStyle();
        private System.ComponentModel.IContainer components;
        private MyGarage.Controls.Component.MyGGrid grd;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private MyGarage.Controls.Component.TitleButton cmd_Add;
        private DataGridViewTextBoxColumn PolicyID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn CarName;
        private DataGridViewTextBoxColumn Subject;
        private DataGridViewTextBoxColumn Premium;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewImageColumn Gallery;

        public bool AllowAdditions = true;
        public InsurancePolicyTable()
        {
            InitializeComponent();
            InitialiseDataGridStyles();
        }

        #region Properties
        public BO.InsurancePolicies Policies
        {
            get { return mobj_Policies; }
            set
            {
                mobj_Policies = value;
                Refresh();
                grd.Sort(grd.Columns[1], System.ComponentModel.ListSortDirection.Descending);
            }
        }

        private void grd_SelectionChanged(object sender, EventArgs e)
        {

            if (grd.SelectedRows.Count > 0)
            {
                int li_ID = Convert.ToInt32(grd.SelectedRows[0].Cells[0].Value);
                if (mobj_PolicySelected != null)
                {
                    mobj_PolicySelected(this, li_ID);
                }
            }
        }

        private void InitialiseDataGridStyles()
        {
            mStyle_Current.Font = new Font(grd.Font, FontStyle.Bold);
            mStyle_Current.BackColor = Color.LightGreen;
            mStyle_Expired.BackColor = Color.Red;
            mStyle_Expired.ForeColor = Color.White;
            mStyle_Normal.BackColor = Color.White;
        }
        public int SelectedPolicyID
        {
            get { return Convert.ToInt32(grd.SelectedRows[0].Cells[0].Value); }
            set
            {
                if (value> 0)
                {
                    for (int li = 0; li < grd.Rows.Count; li++)
                    {
                        if (Convert.ToInt32(grd.Rows[li].Cells[0].Value) == value)
                        {
                            grd.Rows[li].Selected = true;
                            if (mobj_PolicySelected == null) break;
                            mobj_PolicySelected(this, value);
                            return;
                        }
                    }
                }
            }
        }
        #endregion // Properties

        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowDetails();
        }

        private void ShowDetails()
        {
            if (grd.RowIsSelected)
                DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, grd.SelectedObjectRef));
        }

        private void cmd_Edit_Click(object sender, EventArgs e)
        {
            ShowDetails();
        }

        /// <summary>
        /// Fill the grid with the content of the object
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            int currentRow = grd.CurrentRowIndex;

            grd.Rows.Clear();
            DataGridViewRow r;
            foreach(BO.InsurancePolicy ip in mobj_Policies)
            {
                r = new DataGridViewRow();
                r.CreateCells(grd);
                SetRowValues(ip, r);
                grd.Rows.Add(r);
            }
            grd.SelectByRowIndex(currentRow);
            cmd_Add.Visible = AllowAdditions;
        }

        private void SetRowValues(BO.InsurancePolicy _Policy, DataGridViewRow _DVR)
        {
            _DVR.SetValues(new object[] { _Policy.ID, _Policy.StartDate, _Policy.Expires,
                _Policy.StatusText, _Policy.Premium, _Policy.Insurer.ListName, grd.GetGalleryImage(_Policy.HasGallery)});

            switch(_Policy.Status)
            {
                case MyGCore.Enums.INSURANCE_STATUS.EXPIRED :
                    _DVR.DefaultCellStyle = mStyle_Expired;
                    break;
                case MyGCore.Enums.INSURANCE_STATUS.ACTIVE :
                    _DVR.DefaultCellStyle = mStyle_Current;
                    break;
                default :
                    _DVR.DefaultCellStyle = mStyle_Normal;
                    break;
            }
        }

        private void cmd_Add_Click(object sender, EventArgs e)
        {
            DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, 0));
        }

        public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
        {
            bool blnRefresh = false;

            foreach (DataChanged.DCItem di in DCItems)
            {
                DataChanged.DataChangeTypes objType = di.ChangeType;
                if (objType == DataChanged.DataChangeTypes.InsurancePolicy)
                {
                    blnRefresh = true;
                }
                if (blnRefresh)
                {
                    if (mobj_Policies.Filter.IsValid)
                    {
                        mobj_Policies.Load();
                    }
                    else
                    {
                        mobj_Policies.ReLoad();
                    }
                    Refresh();
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsurancePolicyTable));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.grd = new MyGarage.Controls.Component.MyGGrid();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
            this.PolicyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Premium = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gallery = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.AllowUserToOrderColumns = true;
            this.grd.AllowUserToResizeRows = false;
            this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PolicyID,
            this.dataGridViewTextBoxColumn1,
            this.CarName,
            this.Subject,
            this.Premium,
            this.Status,
            this.Gallery});
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(4, 32);
            this.grd.MultiSelect = false;
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(570, 350);
            this.grd.TabIndex = 139;
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grd.SelectionChanged += new System.EventHandler(this.grd_SelectionChanged);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(543, 4);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 145;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Add
            // 
            this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add.IconIndex = 0;
            this.cmd_Add.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
            this.cmd_Add.Location = new System.Drawing.Point(520, 4);
            this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.Name = "cmd_Add";
            this.cmd_Add.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add.TabIndex = 146;
            this.cmd_Add.ToolTipText = "Add new item";
            this.cmd_Add.UseVisualStyleBackColor = true;
            this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // PolicyID
            // 
            this.PolicyID.HeaderText = "PolicyID";
            this.PolicyID.Name = "PolicyID";
            this.PolicyID.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Format = "D";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Date Start";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // CarName
            // 
            this.CarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Format = "D";
            dataGridViewCellStyle2.NullValue = null;
            this.CarName.DefaultCellStyle = dataGridViewCellStyle2;
            this.CarName.HeaderText = "Expires";
            this.CarName.Name = "CarName";
            this.CarName.ReadOnly = true;
            this.CarName.Width = 66;
            // 
            // Subject
            // 
            this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Subject.HeaderText = "Status";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            this.Subject.Width = 62;
            // 
            // Premium
            // 
            dataGridViewCellStyle3.Format = "C";
            this.Premium.DefaultCellStyle = dataGridViewCellStyle3;
            this.Premium.HeaderText = "Premium";
            this.Premium.Name = "Premium";
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Status.HeaderText = "Insurer";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // Gallery
            // 
            this.Gallery.HeaderText = "";
            this.Gallery.Name = "Gallery";
            this.Gallery.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Gallery.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gallery.ToolTipText = "Policy has a gallery";
            this.Gallery.Width = 18;
            // 
            // InsurancePolicyTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Insurance Policies";
            this.Controls.Add(this.cmd_Add);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.cmd_Edit);
            this.Name = "InsurancePolicyTable";
            this.Size = new System.Drawing.Size(578, 386);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
