/*
 * Wraps the vehicle table control in a window with a sort field picker and buttons for ascending
 * and descending order. The chosen field and direction are read from the user settings at startup
 * and written back whenever the table is sorted. Assigning Cars re-sorts the table if a field is
 * selected. Data changes raised by the table pass up through the base window, and changes from
 * elsewhere pass down to the table.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;
using MyGarage.RO;

#endregion

namespace MyGarage.Controls.Window
{
    internal class VehicleTable : BaseWindow
    {
        private readonly MyGarage.DC.DBConnection oConnection = MyGarage.DC.DBConnection.Instance;
        private Vehicle_Table uc_CarTable;
        private Label label1;
        private ComboBox cmb_Sort;
        private TitleButton cmd_Ascending;
        private TitleButton cmd_Descending;
        private IContainer components;
        private bool mb_SortOrder;


        public VehicleTable()
        {
            InitializeComponent();

            // The order is read before the combo selection is set, because setting the selection
            // can raise SelectedIndexChanged, which sorts with mb_SortOrder.
            mb_SortOrder = Properties.Settings.Default.CarTableSortOrder;

            // If the saved text is not one of the combo items, nothing is selected, so Cars only
            // refreshes the table and both sort buttons stay disabled.
            cmb_Sort.SelectedItem = Properties.Settings.Default.CarTableSort;
            o_Tool.SetToolTip(cmb_Sort, "Choose a field to sort the table by.");
        }

        public Vehicles Cars
        {
            get { return uc_CarTable.Cars; }
            // Sorting also redraws the table, so Refresh is needed only when no sort field is
            // chosen.
            set
            {
                uc_CarTable.Cars = value;

                // If there is a sort deined, do it.
                if (cmb_Sort.SelectedItem != null)
                {
                    DoSort();
                }
                else
                {
                    uc_CarTable.Refresh();
                }
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            uc_CarTable.Refresh();
        }

        #region Speed Button Click events

        private void cmb_Sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoSort();

            // The field name is saved after the sort runs, so the next window starts with the same
            // field selected.
            Properties.Settings.Default.CarTableSort = cmb_Sort.SelectedItem.ToString();
        }

        private void cmd_Ascending_Click(object sender, EventArgs e)
        {
            mb_SortOrder = true;
            DoSort();
        }


        /// <summary>
        /// mb_SortOrder true means ascending. Only the button for the other direction is enabled:
        /// after an ascending sort, only Descending can be clicked. With no field selected, both
        /// buttons are disabled.
        /// </summary>
        private void DoSort()
        {
            if (cmb_Sort.SelectedItem != null)
            {
                uc_CarTable.Sort(cmb_Sort.SelectedItem.ToString(), mb_SortOrder);

                Properties.Settings.Default.CarTableSortOrder = mb_SortOrder;

                cmd_Ascending.Enabled = !mb_SortOrder;
                cmd_Descending.Enabled = mb_SortOrder;
            }
            else
            {
                cmd_Ascending.Enabled = false;
                cmd_Descending.Enabled = false;
            }
        }

        private void cmd_Descending_Click(object sender, EventArgs e)
        {
            mb_SortOrder = false;
            DoSort();
        }

        #endregion

        /// <summary>
        /// Passes changes made in the table up through the base window's DataHasChanged.
        /// </summary>
        private void uc_CarTable_OnDataChanged(object source, DCItems DCItems)
        {
            DataHasChanged(DCItems);
        }

        /// <summary>
        /// Exposes the AllowFilterChangeEvent property of the child control
        /// </summary>
        public bool AllowFilterChangeEvent
        {
            get { return uc_CarTable.AllowFilterChangeEvent; }
            set { uc_CarTable.AllowFilterChangeEvent = value; }
        }

        /// <summary>
        /// Passes changes from elsewhere down to the table so it can update its rows.
        /// </summary>
        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            uc_CarTable.UpdateFromDataChanged(DCItems);
        }

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleTable));
            this.uc_CarTable = new MyGarage.Controls.Component.Vehicle_Table();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Sort = new System.Windows.Forms.ComboBox();
            this.cmd_Ascending = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Descending = new MyGarage.Controls.Component.TitleButton();
            this.SuspendLayout();
            // 
            // uc_CarTable
            // 
            this.uc_CarTable.AutoScroll = true;
            this.uc_CarTable.BackColor = System.Drawing.Color.White;
            this.uc_CarTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_CarTable.Location = new System.Drawing.Point(4, 32);
            this.uc_CarTable.Name = "uc_CarTable";
            this.uc_CarTable.Size = new System.Drawing.Size(615, 277);
            this.uc_CarTable.TabIndex = 0;
            this.uc_CarTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_CarTable_OnDataChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(400, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Sort By";
            // 
            // cmb_Sort
            // 
            this.cmb_Sort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_Sort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Sort.FormattingEnabled = true;
            this.cmb_Sort.Items.AddRange(new object[] {
            "Description",
            "Sold",
            "MOT Due",
            "TAX /SORN Due",
            "Insurance Due",
            "SORN",
            "Mileage",
            "Date Purchased"});
            this.cmb_Sort.Location = new System.Drawing.Point(447, 5);
            this.cmb_Sort.Name = "cmb_Sort";
            this.cmb_Sort.Size = new System.Drawing.Size(118, 21);
            this.cmb_Sort.TabIndex = 2;
            this.cmb_Sort.SelectedIndexChanged += new System.EventHandler(this.cmb_Sort_SelectedIndexChanged);
            // 
            // cmd_Ascending
            // 
            this.cmd_Ascending.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Ascending.IconIndex = 19;
            this.cmd_Ascending.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_SortDescending;
            this.cmd_Ascending.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Ascending.Image")));
            this.cmd_Ascending.Location = new System.Drawing.Point(568, 4);
            this.cmd_Ascending.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Ascending.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Ascending.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Ascending.Name = "cmd_Ascending";
            this.cmd_Ascending.Size = new System.Drawing.Size(23, 23);
            this.cmd_Ascending.TabIndex = 3;
            this.cmd_Ascending.ToolTipText = "Sort Ascending";
            this.cmd_Ascending.UseVisualStyleBackColor = true;
            this.cmd_Ascending.Click += new System.EventHandler(this.cmd_Ascending_Click);
            // 
            // cmd_Descending
            // 
            this.cmd_Descending.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Descending.IconIndex = 18;
            this.cmd_Descending.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_SortAscending;
            this.cmd_Descending.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Descending.Image")));
            this.cmd_Descending.Location = new System.Drawing.Point(591, 4);
            this.cmd_Descending.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Descending.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Descending.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Descending.Name = "cmd_Descending";
            this.cmd_Descending.Size = new System.Drawing.Size(23, 23);
            this.cmd_Descending.TabIndex = 4;
            this.cmd_Descending.ToolTipText = "Sort Descending";
            this.cmd_Descending.UseVisualStyleBackColor = true;
            this.cmd_Descending.Click += new System.EventHandler(this.cmd_Descending_Click);
            // 
            // VehicleTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Vehicles";
            this.Controls.Add(this.cmd_Descending);
            this.Controls.Add(this.cmd_Ascending);
            this.Controls.Add(this.cmb_Sort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uc_CarTable);
            this.IconImage = global::MyGarage.Properties.Resources.convertible_green;
            this.Name = "VehicleTable";
            this.Size = new System.Drawing.Size(623, 313);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
