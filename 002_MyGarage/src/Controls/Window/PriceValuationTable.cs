/*
 * Shows a price guide's valuations in a grid, with the source picture and notes beside it, inside
 * a BaseWindow. Setting Priceguide updates the caption and calls Refresh, which rebuilds every
 * grid row from the guide held in mobj_PriceGuide. Adding or editing a value goes through the
 * PriceGuideValue dialogue, and only an OK result refreshes and raises DataChanged.
 * UpdateFromDataChanged reloads the guide when told of price guide changes made elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

using MyGarage;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.General;
using MyGarage.DataChanged;

using MyGarage.Forms.Dialogue;

using MyGarage.Forms.Popup;


namespace MyGarage.Controls.Window
{
   internal class PriceValuationTable : BaseWindow
   {
      /// <summary>
      /// Starts as an empty guide, so the field already holds an object before Priceguide is
      /// assigned.
      /// </summary>
      MyGarage.BO.PriceGuide mobj_PriceGuide = new MyGarage.BO.PriceGuide();

      private System.ComponentModel.IContainer components;


      #region construct
      public PriceValuationTable()
      {
         InitializeComponent();


      }
      #endregion

      #region properties
      public MyGarage.BO.PriceGuide Priceguide
      {
         get { return mobj_PriceGuide; }
         // Expects a non-null guide, because the caption reads MakeModel from it before Refresh
         // runs.
         set 
         { 
            
            mobj_PriceGuide = value;

            this.Caption = "Price Guide Valuations for " + mobj_PriceGuide.MakeModel;

            this.Refresh();
         
         }

      }
      #endregion

      #region methods
      private void cmd_Add_Click(object sender, EventArgs e)
      {


         // The new value comes from the guide's Add and the dialogue edits that object; the grid
         // and listeners are updated only when the dialogue returns OK.
         MyGarage.BO.PriceGuideValue go = mobj_PriceGuide.Add();

         MyGarage.Forms.Dialogue.PriceGuideValue form = new MyGarage.Forms.Dialogue.PriceGuideValue();


         if (form.ShowDialog(go) == DialogResult.OK)
         {
            Refresh();
            DataHasChanged();
         }

      }
      /// <summary>
      /// Works only from what mobj_PriceGuide already holds; callers wanting stored data call
      /// LoadWithValues first, as the double-click and UpdateFromDataChanged do.
      /// </summary>
      public override void Refresh()
      {
         //stash
         int li_Index = grd.CurrentRowIndex;

         //This may not look right, and its because i don't want to hit the drive every time this list is opened

         grd.Rows.Clear();

         //set value headers first from price guide source

         grd.Columns["Value1"].HeaderText = mobj_PriceGuide.Source.ValueCaption1;
         grd.Columns["Value2"].HeaderText = mobj_PriceGuide.Source.ValueCaption2;
         grd.Columns["Value3"].HeaderText = mobj_PriceGuide.Source.ValueCaption3;

         //add in each line we have
         foreach (MyGarage.BO.PriceGuideValue mo_Value in mobj_PriceGuide.Values)
         {
            grd.Rows.Add(mo_Value.DataGridViewRow(this.grd));
         }

         // Column 1 is DateStamp, because the hidden ID column is at 0, so rows are sorted by date
         // in descending order.
         grd.Sort(grd.Columns[1], ListSortDirection.Descending);

         //fill in the preview
         pictureBox1.Image = mobj_PriceGuide.Source.Picture;
         // Notes may be RTF or plain text; if the Rtf setter throws, the raw string is shown as
         // text instead.
         try
         {
            rtf_Notes.Rtf = mobj_PriceGuide.Notes;
         }
         catch
         {
            rtf_Notes.Text = mobj_PriceGuide.Notes;
         }


         //restore current
         grd.SelectByRowIndex(li_Index);

         base.Refresh();
      }
      /// <summary>
      /// Edits the grid's selected value; on OK the guide is reloaded with its values by ID, so the
      /// rebuilt grid shows the reloaded values.
      /// </summary>
      private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {

         MyGarage.Forms.Dialogue.PriceGuideValue go = new MyGarage.Forms.Dialogue.PriceGuideValue();


         if (go.ShowDialog(grd.SelectedObjectRef) == System.Windows.Forms.DialogResult.OK)
         {
            mobj_PriceGuide.LoadWithValues(mobj_PriceGuide.ID, true);
            Refresh();
            DataHasChanged();
         }
      }
      #endregion

      #region  windows generated
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      private MyGarage.Controls.Component.MyGGrid grd;

      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceValuationTable));
         this.grd = new MyGarage.Controls.Component.MyGGrid();
         this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.DateStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Value1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Value2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Value3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
         this.panel1 = new System.Windows.Forms.Panel();
         this.rtf_Notes = new System.Windows.Forms.RichTextBox();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.DateStamp,
            this.Value1,
            this.Value2,
            this.Value3});
         this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
         this.grd.Location = new System.Drawing.Point(159, 32);
         this.grd.MultiSelect = false;
         this.grd.Name = "grd";
         this.grd.ReadOnly = true;
         this.grd.RowHeadersVisible = false;
         this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.grd.Size = new System.Drawing.Size(435, 275);
         this.grd.TabIndex = 139;
         this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
         // 
         // ID
         // 
         this.ID.HeaderText = "ID";
         this.ID.Name = "ID";
         this.ID.ReadOnly = true;
         this.ID.Visible = false;
         // 
         // DateStamp
         // 
         this.DateStamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
         dataGridViewCellStyle1.Format = "D";
         dataGridViewCellStyle1.NullValue = null;
         this.DateStamp.DefaultCellStyle = dataGridViewCellStyle1;
         this.DateStamp.HeaderText = "Date";
         this.DateStamp.Name = "DateStamp";
         this.DateStamp.ReadOnly = true;
         this.DateStamp.Width = 55;
         // 
         // Value1
         // 
         this.Value1.HeaderText = "Value1";
         this.Value1.Name = "Value1";
         this.Value1.ReadOnly = true;
         // 
         // Value2
         // 
         this.Value2.HeaderText = "Value2";
         this.Value2.Name = "Value2";
         this.Value2.ReadOnly = true;
         // 
         // Value3
         // 
         this.Value3.HeaderText = "Value3";
         this.Value3.Name = "Value3";
         this.Value3.ReadOnly = true;
         // 
         // cmd_Add
         // 
         this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.cmd_Add.IconIndex = 0;
         this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
         this.cmd_Add.Location = new System.Drawing.Point(565, 3);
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
         // panel1
         // 
         this.panel1.Controls.Add(this.rtf_Notes);
         this.panel1.Controls.Add(this.pictureBox1);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel1.Location = new System.Drawing.Point(4, 32);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(155, 275);
         this.panel1.TabIndex = 143;
         // 
         // rtf_Notes
         // 
         this.rtf_Notes.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.rtf_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
         this.rtf_Notes.Location = new System.Drawing.Point(0, 127);
         this.rtf_Notes.Name = "rtf_Notes";
         this.rtf_Notes.Size = new System.Drawing.Size(155, 148);
         this.rtf_Notes.TabIndex = 1;
         this.rtf_Notes.Text = "";
         // 
         // pictureBox1
         // 
         this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
         this.pictureBox1.Location = new System.Drawing.Point(0, 0);
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size(155, 127);
         this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pictureBox1.TabIndex = 0;
         this.pictureBox1.TabStop = false;
         // 
         // PriceValuationTable
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Caption = "Price guide valuations";
         this.Controls.Add(this.cmd_Add);
         this.Controls.Add(this.grd);
         this.Controls.Add(this.panel1);
         this.Name = "PriceValuationTable";
         this.Size = new System.Drawing.Size(598, 311);
         ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         this.ResumeLayout(false);

      }
      private System.Windows.Forms.DataGridViewTextBoxColumn ID;
      private System.Windows.Forms.DataGridViewTextBoxColumn DateStamp;
      private System.Windows.Forms.DataGridViewTextBoxColumn Value1;
      private System.Windows.Forms.DataGridViewTextBoxColumn Value2;
      private System.Windows.Forms.DataGridViewTextBoxColumn Value3;
      private MyGarage.Controls.Component.TitleButton cmd_Add;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.PictureBox pictureBox1;
      private System.Windows.Forms.RichTextBox rtf_Notes;
      #endregion
      public event PriceValueDataChangedEventHandler DataChanged;
      #region DataHasChanged
      /// <summary>
      /// Passes only the sender, so listeners learn that something changed but not what; with no
      /// subscribers nothing happens.
      /// </summary>
      void DataHasChanged()
      {
         if (DataChanged != null)
         {
            DataChanged(this);
         }
      }
      #endregion

      #region UpdateFromDataChanged
      /// <summary>
      /// Reloads and refreshes at most once per call: the first PriceGuide or PriceGuideValue item
      /// triggers it, later items are skipped and other change types are ignored.
      /// </summary>
      public override void UpdateFromDataChanged(DCItems DCItems)
      {
         bool b_DoRefresh = false;
         foreach (DCItem o_DCItem in DCItems)
         {
            switch (o_DCItem.ChangeType)
            {
               case DataChangeTypes.PriceGuide:
               case DataChangeTypes.PriceGuideValue:
                  mobj_PriceGuide.LoadWithValues(mobj_PriceGuide.ID, true);
                  Refresh();
                  b_DoRefresh = true;
                  break;
            }

            if (b_DoRefresh) break;
         }

      }
      #endregion

   }


}
