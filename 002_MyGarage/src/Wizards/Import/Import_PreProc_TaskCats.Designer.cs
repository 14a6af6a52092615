#pragma warning disable 1591

namespace MyGarage.Wizards.Import
{
    partial class Import_PreProc_TaskCats
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grd_Cats = new System.Windows.Forms.DataGridView();
            this.col_Import = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Existing = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Cats)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Cats
            // 
            this.grd_Cats.AllowUserToAddRows = false;
            this.grd_Cats.AllowUserToDeleteRows = false;
            this.grd_Cats.AllowUserToOrderColumns = true;
            this.grd_Cats.AllowUserToResizeColumns = false;
            this.grd_Cats.AllowUserToResizeRows = false;
            this.grd_Cats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Cats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Import,
            this.col_Existing});
            this.grd_Cats.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grd_Cats.Location = new System.Drawing.Point(10, 24);
            this.grd_Cats.MultiSelect = false;
            this.grd_Cats.Name = "grd_Cats";
            this.grd_Cats.RowHeadersVisible = false;
            this.grd_Cats.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grd_Cats.Size = new System.Drawing.Size(362, 214);
            this.grd_Cats.TabIndex = 1;
            this.grd_Cats.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_Cats_CellEndEdit);
            // 
            // col_Import
            // 
            this.col_Import.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Import.HeaderText = "Import File";
            this.col_Import.Name = "col_Import";
            this.col_Import.ReadOnly = true;
            // 
            // col_Existing
            // 
            this.col_Existing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Existing.HeaderText = "Existing Data";
            this.col_Existing.Name = "col_Existing";
            this.col_Existing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_Existing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Import_PreProc_TaskCats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grd_Cats);
            this.Name = "Import_PreProc_TaskCats";
            this.Size = new System.Drawing.Size(382, 248);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Cats)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grd_Cats;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Import;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Existing;



    }
}
