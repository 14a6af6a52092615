/*
 * Right-hand panel split horizontally, with a valuation table on top and a valuation trend below.
 * The splitter position is bound to the Values_Split setting. Show(id) loads one PriceGuide with
 * its values and gives the same instance to both children. Edits in the table cause the trend to
 * redraw, and incoming data changes are passed to both children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Forms.RHS
{
    public class Values : RHSPanel 
    {
        private System.ComponentModel.IContainer components;

        #region Constructor / Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
 
         private void InitializeComponent()
         {
             MyGarage.BO.PriceGuide priceGuide1 = new MyGarage.BO.PriceGuide();
             MyGarage.BO.PriceGuide priceGuide2 = new MyGarage.BO.PriceGuide();
             this.splitContainer1 = new System.Windows.Forms.SplitContainer();
             this.uc_ValuesTable = new MyGarage.Controls.Window.PriceValuationTable();
             this.uc_ValueTrend = new MyGarage.Controls.Window.PriceGuideTrend();
             this.splitContainer1.Panel1.SuspendLayout();
             this.splitContainer1.Panel2.SuspendLayout();
             this.splitContainer1.SuspendLayout();
             this.SuspendLayout();
             // 
             // splitContainer1
             // 
             this.splitContainer1.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::MyGarage.Properties.Settings.Default, "Values_Split", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
             this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.splitContainer1.Location = new System.Drawing.Point(0, 0);
             this.splitContainer1.Name = "splitContainer1";
             this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
             // 
             // splitContainer1.Panel1
             // 
             this.splitContainer1.Panel1.Controls.Add(this.uc_ValuesTable);
             // 
             // splitContainer1.Panel2
             // 
             this.splitContainer1.Panel2.Controls.Add(this.uc_ValueTrend);
             this.splitContainer1.Size = new System.Drawing.Size(750, 640);
             this.splitContainer1.SplitterDistance = global::MyGarage.Properties.Settings.Default.Values_Split;
             this.splitContainer1.TabIndex = 3;
             // 
             // uc_ValuesTable
             // 
             this.uc_ValuesTable.BackColor = System.Drawing.Color.Transparent;           
             this.uc_ValuesTable.Caption = "Price Guide Valuations for ";
             this.uc_ValuesTable.Dock = System.Windows.Forms.DockStyle.Fill;
             this.uc_ValuesTable.IconImage = null;
             this.uc_ValuesTable.Location = new System.Drawing.Point(0, 0);
             this.uc_ValuesTable.Name = "uc_ValuesTable";
             this.uc_ValuesTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
             priceGuide1.DeleteOnSave = false;
             priceGuide1.ID = 0;
             priceGuide1.MakeModel = "";
             priceGuide1.Notes = "";
             priceGuide1.PriceGuideSourceID = 0;
             this.uc_ValuesTable.Priceguide = priceGuide1;   
             this.uc_ValuesTable.ShowTitleBar = true;
             this.uc_ValuesTable.Size = new System.Drawing.Size(750, 283);
             this.uc_ValuesTable.TabIndex = 0;
             this.uc_ValuesTable.Visible = false;          
             this.uc_ValuesTable.Load += new System.EventHandler(this.uc_ValuesTable_Load);
             this.uc_ValuesTable.DataChanged += new MyGarage.Controls.Window.PriceValueDataChangedEventHandler(this.uc_ValuesTable_DataChanged);
             // 
             // uc_ValueTrend
             // 
             this.uc_ValueTrend.BackColor = System.Drawing.Color.Transparent;
             this.uc_ValueTrend.Caption = "Price guide valuations";
             this.uc_ValueTrend.Dock = System.Windows.Forms.DockStyle.Fill;
             this.uc_ValueTrend.IconImage = null;
             this.uc_ValueTrend.Location = new System.Drawing.Point(0, 0);
             this.uc_ValueTrend.Name = "uc_ValueTrend";
             this.uc_ValueTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
             priceGuide2.DeleteOnSave = false;
             priceGuide2.ID = 0;
             priceGuide2.MakeModel = "";
             priceGuide2.Notes = "";
             priceGuide2.PriceGuideSourceID = 0;
             this.uc_ValueTrend.Priceguide = priceGuide2;        
             this.uc_ValueTrend.ShowTitleBar = true;
             this.uc_ValueTrend.Size = new System.Drawing.Size(750, 353);
             this.uc_ValueTrend.TabIndex = 0;
             this.uc_ValueTrend.Visible = false;             
             // 
             // frmValues
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.ClientSize = new System.Drawing.Size(750, 640);
             this.Controls.Add(this.splitContainer1);
             this.Name = "Values";
             this.Load += new System.EventHandler(this.frmValues_Load);
             this.splitContainer1.Panel1.ResumeLayout(false);
             this.splitContainer1.Panel2.ResumeLayout(false);
             this.splitContainer1.ResumeLayout(false);
             this.ResumeLayout(false);

         }

        #endregion

        private SplitContainer splitContainer1;
        private MyGarage.Controls.Window.PriceValuationTable uc_ValuesTable;
        private MyGarage.Controls.Window.PriceGuideTrend uc_ValueTrend;

        /// <summary>
        /// FormSet must be set before Show is called, because the base Show calls SetPanelVisible
        /// on it.
        /// </summary>
        public Values(FormSet _Parent) 
        {
            this.FormSet = _Parent;

            InitializeComponent();
        }

        /// <summary>
        /// The ID of the price guide whose valuations this panel shows
        /// </summary>
        private int mi_ID = 0;



        private void frmValues_Load(object sender, EventArgs e)
        {
            Caption = "Price guide Valuations";
        }

        /// <summary>
        /// The guide is reloaded only when the ID differs from the last one shown, and both
        /// children share the new instance. Because the stored ID starts at 0, a first call to
        /// Show(0) loads nothing. Any ID of 0 or less hides both children.
        /// </summary>
        public void Show(int _ID)
        {
            // Did we get a different set of valuations?
            if (mi_ID != _ID)
            {
                MyGarage.BO.PriceGuide lobj_PriceGuide = new MyGarage.BO.PriceGuide();
                lobj_PriceGuide.LoadWithValues(_ID, true);

                uc_ValuesTable.Priceguide = lobj_PriceGuide;
                uc_ValueTrend.Priceguide = lobj_PriceGuide;
                mi_ID = _ID;
            }

            this.uc_ValuesTable.Visible = (_ID > 0);
            this.uc_ValueTrend.Visible = (_ID > 0);

            // Calls the RHSPanel Show, which opens the panel as a sub-form and marks it visible in
            // its FormSet.
            base.Show();
        }

        private void uc_ValuesTable_DataChanged(object source)
        {
 
            // Refresh the trend when the user changes the data
            uc_ValueTrend.Refresh();

        }

          public override void DataChanged(DCItems DCItems)
        {
            // Both children receive every item and decide for themselves whether to update.
            uc_ValuesTable.UpdateFromDataChanged(DCItems);
            uc_ValueTrend.UpdateFromDataChanged(DCItems);
        }

        private void uc_ValuesTable_Load(object sender, EventArgs e)
        {

        }
    }
}
