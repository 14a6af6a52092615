using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyGarage.Wizards.Import
{
    partial class Import_PreProc_Contacts
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grd_Contacts = new System.Windows.Forms.DataGridView();
            this.col_Import = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Existing = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Contacts)).BeginInit();
            this.SuspendLayout();
            // 
            // grd_Contacts
            // 
            this.grd_Contacts.AllowUserToAddRows = false;
            this.grd_Contacts.AllowUserToDeleteRows = false;
            this.grd_Contacts.AllowUserToOrderColumns = true;
            this.grd_Contacts.AllowUserToResizeColumns = false;
            this.grd_Contacts.AllowUserToResizeRows = false;
            this.grd_Contacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Contacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Import,
            this.col_Existing});
            this.grd_Contacts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grd_Contacts.Location = new System.Drawing.Point(10, 44);
            this.grd_Contacts.MultiSelect = false;
            this.grd_Contacts.Name = "grd_Contacts";
            this.grd_Contacts.RowHeadersVisible = false;
            this.grd_Contacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grd_Contacts.Size = new System.Drawing.Size(412, 214);
            this.grd_Contacts.TabIndex = 1;
            this.grd_Contacts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_Contacts_CellEndEdit);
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
            // Import_PreProc_Contacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grd_Contacts);
            this.Name = "Import_PreProc_Contacts";
            this.Size = new System.Drawing.Size(432, 268);
            ((System.ComponentModel.ISupportInitialize)(this.grd_Contacts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView grd_Contacts;
        private DataGridViewTextBoxColumn col_Import;
        private DataGridViewComboBoxColumn col_Existing;

    }
}
