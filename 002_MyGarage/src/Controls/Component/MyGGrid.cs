/*
 * Extends the grid so that one column, chosen by ObjectIDIndex, serves as each row's integer ID.
 * Callers can select a row by ID or by index, which also scrolls it into view, and can read back
 * the selected row's ID or index. An embedded image list supplies a blank icon or a camera icon
 * that shows whether an item has a gallery.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
    class MyGGrid:DataGridView
    {
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column index that SelectedObjectRef and SelectByID read as the row ID; it defaults to
        /// the first column.
        /// </summary>
        public int ObjectIDIndex = 0;

        public MyGGrid()
        {
            InitializeComponent();
        }
        
        public void ScrollToRow(int vint_Row)
        {
            if (this.RowCount > vint_Row)
            {
                // Reuses the column of the current top-left displayed cell, so only the vertical
                // position changes; nothing scrolls when no cell is displayed.
                DataGridViewCell dcv_Cell = this.FirstDisplayedCell;
                if (dcv_Cell != null)
                {
                    this.FirstDisplayedCell = this[dcv_Cell.ColumnIndex, Rows[vint_Row].Index];
                }
            }
        }

        public void ScrollToRow(DataGridViewRow vobj_PassedRow)
        {
            DataGridViewCell dcv_Cell = this.FirstDisplayedCell;
            if (dcv_Cell != null)
            {
                this.FirstDisplayedCell = this[dcv_Cell.ColumnIndex, vobj_PassedRow.Index];
            }
        }

        public int SelectedObjectRef
        {
            get
            {
                try
                {
                    // Any exception, such as no selected row or a non-numeric value, returns 0, so
                    // 0 also means nothing usable is selected.
                    return Convert.ToInt32(this.SelectedRows[0].Cells[this.ObjectIDIndex].Value);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public bool RowIsSelected
        {
            get { return this.SelectedRows.Count > 0; }
        }

        public void SelectByID(int vint_ID)
        {
            // IDs of 0 or less are ignored, and only the first matching row is selected.
            if (vint_ID > 0)
            {
                foreach (DataGridViewRow r in this.Rows)
                {
                    if (Convert.ToInt32(r.Cells[this.ObjectIDIndex].Value) == vint_ID)
                    {
                        r.Selected = true;
                        this.ScrollToRow(r);
                        break;
                    }
                }
            }
        }

        public void SelectByRowIndex(int vint_RowIndex)
        {
            if (this.RowCount > vint_RowIndex)
            {
                this.Rows[vint_RowIndex].Selected = true;
                this.ScrollToRow(vint_RowIndex);
            }
        }

        public int CurrentRowIndex
        {
            get
            {
                if (this.SelectedRows.Count > 0)
                {
                    return this.SelectedRows[0].Index;
                }
                // With no selection this returns 0, the same as when the first row is selected.
                return 0;
            }
        }

        public enum ImageIndex
        {
            Blank = 0,
            Camera = 1
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGGrid));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Blank_Clear.bmp");
            this.imageList1.Images.SetKeyName(1, "camera2.ico");

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Drawing.Image IconImage(ImageIndex i_Index)
        {
            // Enum values must match the key order set in InitializeComponent: 0 is the blank
            // image and 1 is the camera.
            return this.imageList1.Images[(int)i_Index];
        }

        public System.Drawing.Image GetGalleryImage(bool HasGallery)
        {
            if (HasGallery)
            {
                return this.IconImage(ImageIndex.Camera);
            }
            else
            { return this.IconImage(ImageIndex.Blank); }
        }
    }
}
