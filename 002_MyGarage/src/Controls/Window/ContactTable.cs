/*
 * Shows contacts in a single-select grid whose rows are rebuilt from a Contacts collection. The
 * grid is rebuilt when the collection's filter-changed event fires, when a new collection is
 * assigned, or when a Contact data-change item arrives. The Add button, the Edit button and a
 * double-click all go through DataHasChanged with DoObjectProperties for the contact type. Add
 * passes 0, while Edit and double-click pass the selected row's object reference. Each grid
 * selection change is passed on to SelectionChanged subscribers with the selected object
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MyGarage.Controls.Component;
using MyGarage.BO;
using MyGarage.DataChanged;
using MyGarage.General;

namespace MyGarage.Controls.Window
{
    class ContactTable : BaseWindow 
    {
        /// <summary>
        /// Backing delegate for the SelectionChanged event. grd_SelectionChanged is the only place
        /// it is invoked.
        /// </summary>
        SelectionChangedEventHandler mobj_SelectionChanged;

        public event SelectionChangedEventHandler SelectionChanged
        {
            add { mobj_SelectionChanged += value; }
            remove { mobj_SelectionChanged -= value; }
        }

        #region Constructor / Dispose
       
        private System.ComponentModel.IContainer components;

        private MyGarage.Controls.Component.MyGGrid grd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contact;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categories;
        private MyGarage.Controls.Component.TitleButton cmd_Add;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;

        private MyGarage.RO.Contacts mobj_Contacts = new MyGarage.RO.Contacts();

        public ContactTable()
        {
            InitializeComponent();

            // Hooks the collection created with the field. The Contacts setter hooks any
            // collection assigned later.
            mobj_Contacts.On_ListFilterChanged += new MyGarage.BO.ContactListFilterChanged_EventHandler(FilterChanged);
        }

        public MyGarage.RO.Contacts Contacts
        {
            get
            {
                return mobj_Contacts;
            }
            set
            {
                mobj_Contacts = value;
                if (value != null) { mobj_Contacts.On_ListFilterChanged += new MyGarage.BO.ContactListFilterChanged_EventHandler(FilterChanged); }
                // Rebuilds the grid straight away from the new collection. If null is assigned,
                // the grid is left with no rows.
                Refresh();
            }
        }

        // When the list has changed
        private void FilterChanged(object source)
        {
            // The filter-changed event may be raised on another thread, so Refresh is marshalled
            // onto the control's thread before the grid rows are touched.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(Refresh));
            else
                this.Refresh();
        }

        private void cmd_Add_Click(object sender, EventArgs e)
        {
            // Passes 0 in place of a selected object reference, which is what separates Add from
            // Edit.
            DataHasChanged(MyGarage.General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_CONTACT, 0));
        }

        private void DisplayDetails()
        {
            // Does nothing when no row is selected, so Edit on an empty grid is a no-op.
            if (grd.SelectedRows.Count > 0) { DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_CONTACT, grd.SelectedObjectRef)); }
        }

        private void cmd_Edit_Click(object sender, EventArgs e)
        {
            DisplayDetails();
        }

        private void grdTasks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DisplayDetails();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Clear down the list of items
            int liPrev = grd.CurrentRowIndex;
            // The row index is saved before the clear and restored by position, not by contact. If
            // rows are added or removed above it, a different contact can end up selected.
            grd.Rows.Clear();

            // Add back in the items
            if (mobj_Contacts != null)
            {
                foreach (MyGarage.RO.Contact lobj_Contact in mobj_Contacts)
                {
                    // Each contact builds its own row against this grid, so the cell layout
                    // depends on the three columns defined in InitializeComponent.
                    grd.Rows.Add(lobj_Contact.DataGridViewRow(grd));
                }
            }

            grd.SelectByRowIndex(liPrev);

        }

        private void grd_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (mobj_SelectionChanged != null)
                {
                    // Any exception thrown by a subscriber or while reading SelectedObjectRef is
                    // caught and discarded below.
                    mobj_SelectionChanged(this, grd.SelectedObjectRef);
                }
            }
            catch { }
        }

        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            // The scan stops at the first Contact item, so several Contact items still cause one
            // Load and one Refresh. For example, with [Fuel, Contact, Contact], the control
            // reloads once, on the second item.
            Boolean lbRefreshed = false;

            foreach (DCItem DataItem in DCItems)
            {
                DataChangeTypes liTableType = DataItem.ChangeType;
                switch (liTableType)
                {
                    case DataChangeTypes.Contact:
                        lbRefreshed = true;
                        break;
                }

                if (lbRefreshed)
                {
                    mobj_Contacts.Load();
                    Refresh();
                    break;
                }
            }

        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactTable));
            this.grd = new MyGarage.Controls.Component.MyGGrid();
            this.ContactID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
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
            this.ContactID,
            this.Contact,
            this.Categories});
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.Location = new System.Drawing.Point(4, 32);
            this.grd.MultiSelect = false;
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grd.Size = new System.Drawing.Size(383, 222);
            this.grd.TabIndex = 141;
            this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTasks_CellDoubleClick);
            this.grd.SelectionChanged += new System.EventHandler(this.grd_SelectionChanged);
            // 
            // ContactID
            // 
            this.ContactID.HeaderText = "ContactID";
            this.ContactID.Name = "ContactID";
            this.ContactID.Visible = false;
            // 
            // Contact
            // 
            this.Contact.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Contact.HeaderText = "Contact";
            this.Contact.Name = "Contact";
            this.Contact.ReadOnly = true;
            this.Contact.Width = 69;
            // 
            // Categories
            // 
            this.Categories.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Categories.HeaderText = "Categories";
            this.Categories.Name = "Categories";
            this.Categories.ReadOnly = true;
            // 
            // cmd_Add
            // 
            this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add.IconIndex = 0;
            this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
            this.cmd_Add.Location = new System.Drawing.Point(356, 4);
            this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.Name = "cmd_Add";
            this.cmd_Add.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add.TabIndex = 142;
            this.cmd_Add.ToolTipText = "Add new item";
            this.cmd_Add.UseVisualStyleBackColor = true;
            this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(331, 4);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 143;
            this.cmd_Edit.ToolTipText = "Add new item";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // ContactTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Contacts";
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add);
            this.Controls.Add(this.grd);
            this.IconImage = global::MyGarage.Properties.Resources.id_cards;
            this.Name = "ContactTable";
            this.Size = new System.Drawing.Size(391, 258);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
