/*
 * Shows a vehicle's reminders as a read-only grid inside a BaseWindow panel and keeps it in step
 * with change notifications. The Reminders collection is the only source of rows: assigning it, or
 * any change accepted in UpdateFromDataChanged, ends in Refresh, which rebuilds every row from the
 * collection. Add, Edit and a double-click hand a new or existing reminder to the shared
 * properties dialog and pass what it reports to DataHasChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using MyGarage.BO;

namespace MyGarage.Controls.Window
{
	internal class ReminderTable : BaseWindow
	{
        /// <summary>
        /// Starts empty so Refresh and the Add button work before a collection is assigned; its
        /// ParentID is the vehicle that new reminders are attached to.
        /// </summary>
        private MyGarage.BO.Reminders mobj_Reminders = new Reminders();

		
        public ReminderTable()
		{
			// This call is required by the designer.
			InitializeComponent();
        }

        public MyGarage.BO.Reminders Reminders
        {
            get { return mobj_Reminders; }
            // Replacing the collection redraws the grid at once, so callers need no separate
            // Refresh.
            set { mobj_Reminders = value; this.Refresh(); }
        }
        private void FilterChanged(object Sender)
        {
            Refresh();
        }
        public override void Refresh()
        {
            base.Refresh();
            // The current row index is read before the rows are cleared and handed back after the
            // rebuild, so with 3 reminders and row 1 current, row 1 is asked for again once the 3
            // new rows are in.
            int iSavedIndex = this.grd.CurrentRowIndex;
            this.grd.Rows.Clear();
            if (this.mobj_Reminders.Count > 0)
            {
                DataGridViewRow[] rows = new DataGridViewRow[this.mobj_Reminders.Count];
                for (int r = 0; r < this.mobj_Reminders.Count; r++)
                {
                    Reminder reminder = (Reminder)this.mobj_Reminders[r];
                    rows[r] = new DataGridViewRow();
                    rows[r].CreateCells(this.grd);
                    SetRowValues(reminder, rows[r]);

                }
                this.grd.Rows.AddRange(rows);
            }
            this.grd.SelectByRowIndex(iSavedIndex);
        }

        private void SetRowValues(Reminder _Reminder, DataGridViewRow _DVR)
        {
            // Values go in column order ID, Status, Subject, Due, matching the designer's column
            // list; the ID lands in the hidden first column that ShowDetails reads back, so the
            // two orders must stay in step.
            _DVR.SetValues(_Reminder.ID,
                _Reminder.StatusText,
                _Reminder.Subject, 
                _Reminder.OverDueText);

            // Each row gets its own style carrying its reminder's status colours, so rows of
            // different status show in different colours.
            DataGridViewCellStyle gdvc = new DataGridViewCellStyle();
            gdvc.BackColor = _Reminder.StatusBackColour;
            gdvc.ForeColor = _Reminder.StatusForeColour;
            _DVR.DefaultCellStyle = gdvc;

        }

        private void cmd_Add_Click(object sender, System.EventArgs e)
        {
            // A new reminder is tied to the vehicle whose reminders this panel shows.
            Reminder oReminder = new Reminder();
            oReminder.ParentID = mobj_Reminders.ParentID;
            oReminder.ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE;
            this.DataHasChanged(MyGarage.General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_REMINDER, oReminder));
        }

        private void cmd_Edit_Click(object sender, System.EventArgs e)
        {
            this.ShowDetails();
        }
        private void ShowDetails()
        {
            // Acts only when a row is selected; the grid allows a single full-row selection, so
            // entry 0 of SelectedRows is that row.
            if (grd.SelectedRows.Count > 0)
            {
                int iID = Convert.ToInt32(grd.SelectedRows[0].Cells[0].Value);
                this.DataHasChanged(MyGarage.General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_REMINDER, iID));
            }
        }
        /// <summary>
        /// A new reminder joins the collection only if it belongs to a vehicle with this
        /// collection's ParentID; a deleted one is removed and a changed one reloaded from its ID,
        /// and items for reminders not in the collection are ignored.
        /// </summary>
        public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
        {
            bool ModificationMade = false;
            // Check we are the target of this change
            foreach (DataChanged.DCItem DCItem in DCItems)
            {
                if (DCItem.ChangeType == DataChanged.DataChangeTypes.Reminder)
                {
                    if (DCItem.IsNew)
                    {
                        //must check that it is relevant.....
                        try
                        {
                            // A cast failure is swallowed, so a change object that is not a
                            // Reminder is skipped.
                            Reminder oReminder = (Reminder)DCItem.ChangeObject;
                            if (oReminder.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE
                                && oReminder.ParentID == mobj_Reminders.ParentID)
                            {
                                mobj_Reminders.Add(oReminder);
                                ModificationMade = true;
                            }
                        }
                        catch (Exception) { }
                    }
                    else
                    {
                        Reminder oReminder = mobj_Reminders.FindByID(DCItem.ChangeID);
                        if (oReminder != null)
                        {
                            if (DCItem.IsDeleted)
                            {
                                mobj_Reminders.Remove(oReminder);
                            }
                            else
                            {
                                oReminder.Load(oReminder.ID);
                            }
                            ModificationMade = true;
                        }

                    }
                    
                }
                // Once an item has changed the collection, the grid is rebuilt a single time and
                // the loop ends.
                if (ModificationMade)
                {
                    this.Refresh();
                    break;
                }
            }
        }



		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReminderTable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grd = new MyGarage.Controls.Component.MyGGrid();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add1 = new MyGarage.Controls.Component.TitleButton();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Due = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowUserToAddRows = false;
            this.grd.AllowUserToDeleteRows = false;
            this.grd.AllowUserToResizeRows = false;
            this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Status,
            this.Subject,
            this.Due});
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(4, 32);
            this.grd.MultiSelect = false;
            this.grd.Name = "grd";
            this.grd.ReadOnly = true;
            this.grd.RowHeadersVisible = false;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(317, 202);
            this.grd.TabIndex = 137;
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(292, 4);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 146;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Add1
            // 
            this.cmd_Add1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add1.IconIndex = 0;
            this.cmd_Add1.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add1.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add1.Image")));
            this.cmd_Add1.Location = new System.Drawing.Point(269, 4);
            this.cmd_Add1.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add1.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add1.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add1.Name = "cmd_Add1";
            this.cmd_Add1.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add1.TabIndex = 145;
            this.cmd_Add1.ToolTipText = "Add new item";
            this.cmd_Add1.UseVisualStyleBackColor = true;
            this.cmd_Add1.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.Width = 62;
            // 
            // Subject
            // 
            this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Format = "D";
            dataGridViewCellStyle3.NullValue = null;
            this.Subject.DefaultCellStyle = dataGridViewCellStyle3;
            this.Subject.HeaderText = "Subject";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            this.Subject.Width = 68;
            // 
            // Due
            // 
            this.Due.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.Due.DefaultCellStyle = dataGridViewCellStyle4;
            this.Due.HeaderText = "Due";
            this.Due.Name = "Due";
            this.Due.ReadOnly = true;
            // 
            // ReminderTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Reminders";
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add1);
            this.Controls.Add(this.grd);
            this.IconImage = global::MyGarage.Properties.Resources.alarmclock;
            this.Name = "ReminderTable";
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);

        }
        private MyGarage.Controls.Component.MyGGrid grd;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private MyGarage.Controls.Component.TitleButton cmd_Add1;
        /// <summary>
        /// Hidden column carrying the reminder ID; ShowDetails converts cell 0 of the selected row
        /// back to an integer.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn Subject;
        private DataGridViewTextBoxColumn Due;
        #endregion
        #endregion

        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ShowDetails();
        }
	}
}
