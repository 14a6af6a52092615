namespace MyGarage.Wizards.Import
{
    partial class Import_PreProc_CostTypes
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grd_CostTypes = new System.Windows.Forms.DataGridView();
            this.col_Import = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Existing = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_CostTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_CostTypes
            // 
            this.grd_CostTypes.AllowUserToAddRows = false;
            this.grd_CostTypes.AllowUserToDeleteRows = false;
            this.grd_CostTypes.AllowUserToOrderColumns = true;
            this.grd_CostTypes.AllowUserToResizeColumns = false;
            this.grd_CostTypes.AllowUserToResizeRows = false;
            this.grd_CostTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_CostTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Import,
            this.col_Existing});
            this.grd_CostTypes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grd_CostTypes.Location = new System.Drawing.Point(10, 26);
            this.grd_CostTypes.MultiSelect = false;
            this.grd_CostTypes.Name = "grd_CostTypes";
            this.grd_CostTypes.RowHeadersVisible = false;
            this.grd_CostTypes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grd_CostTypes.Size = new System.Drawing.Size(436, 214);
            this.grd_CostTypes.TabIndex = 1;
            this.grd_CostTypes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CostTypes_CellEndEdit);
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
            // Import_PreProc_CostTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grd_CostTypes);
            this.Name = "Import_PreProc_CostTypes";
            this.Size = new System.Drawing.Size(456, 250);
            ((System.ComponentModel.ISupportInitialize)(this.grd_CostTypes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grd_CostTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Import;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Existing;


    }
}
