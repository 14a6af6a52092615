/*
 * Wraps a timeline table in a window and relays change notifications in both directions: changes
 * raised by the table go to the inherited DataHasChanged, while changes pushed into the window go
 * to the table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
    internal class VehicleTimeLineTable : BaseWindow
    {        
        private System.ComponentModel.IContainer components;
        private TimeLine.Table uc_Table;

        #region IDisposable implementation
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        private void InitializeComponent()
        {
            this.uc_Table = new TimeLine.Table();
            this.SuspendLayout();
            // 
            // uc_Table
            // 
            this.uc_Table.AutoScroll = true;
            this.uc_Table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Table.Location = new System.Drawing.Point(4, 32);
            this.uc_Table.Name = "uc_Table";
            this.uc_Table.Size = new System.Drawing.Size(467, 398);
            this.uc_Table.TabIndex = 0;
            this.uc_Table.OnDataChanged += new OnDataChanged_EventHandler(this.uc_Table_OnDataChanged);
            // 
            // VehicleTimeLineTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Time Line";
            this.Controls.Add(this.uc_Table);
            this.DoubleBuffered = true;
            this.Name = "CarTimeLineTable";
            this.Size = new System.Drawing.Size(475, 434);
            this.ResumeLayout(false);
        }
        #endregion
        #region Constructor
        public VehicleTimeLineTable()
        {
            InitializeComponent();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the same table instance the window hosts, not a copy.
        /// </summary>
        public TimeLine.Table BaseTable { get { return this.uc_Table; } }
        #endregion          
        #region Events
        /// <summary>
        /// Wired to the table's OnDataChanged in InitializeComponent; passes the items on
        /// unchanged.
        /// </summary>
        void uc_Table_OnDataChanged(object source, DCItems DCItems)            
        {
            DataHasChanged(DCItems);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Forwards incoming changes straight to the hosted table.
        /// </summary>
        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            this.uc_Table.UpdateFromDataChanged(DCItems);
        }
        #endregion
    }
}
