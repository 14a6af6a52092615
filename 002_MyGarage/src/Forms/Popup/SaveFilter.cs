/*
 * Dialog that names, saves, saves as new or deletes a filter object handed in through
 * ShowDialog(BaseFilter). Each action button works on that same object and closes the form,
 * returning OK after a change and Cancel otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MyGarage.Controls.Filter;
using MyGarage.BO.Filter;

namespace MyGarage.Forms.Popup
{
    internal class SaveFilter: System.Windows.Forms.Form
    {
        private MyGarage.BO.Filter.BaseFilter mobj_Filter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt_FilterName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmd_Save;
        private System.Windows.Forms.Button cmd_New;
        private System.Windows.Forms.Button cmd_Delete;
        private System.Windows.Forms.Button cmd_Cancel;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        private System.Windows.Forms.ToolTip toolTip1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFilter));
            this.txt_FilterName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmd_Save = new System.Windows.Forms.Button();
            this.cmd_New = new System.Windows.Forms.Button();
            this.cmd_Delete = new System.Windows.Forms.Button();
            this.cmd_Cancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txt_FilterName
            // 
            this.txt_FilterName.Location = new System.Drawing.Point(55, 23);
            this.txt_FilterName.MaxLength = 32;
            this.txt_FilterName.Name = "txt_FilterName";
            this.txt_FilterName.Size = new System.Drawing.Size(206, 20);
            this.txt_FilterName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // cmd_Save
            // 
            this.cmd_Save.Location = new System.Drawing.Point(282, 23);
            this.cmd_Save.Name = "cmd_Save";
            this.cmd_Save.Size = new System.Drawing.Size(94, 24);
            this.cmd_Save.TabIndex = 2;
            this.cmd_Save.Text = "&Save";
            this.toolTip1.SetToolTip(this.cmd_Save, "Save the current filter.");
            this.cmd_Save.UseVisualStyleBackColor = true;
            this.cmd_Save.Click += new System.EventHandler(this.cmd_Save_Click);
            // 
            // cmd_New
            // 
            this.cmd_New.Location = new System.Drawing.Point(282, 53);
            this.cmd_New.Name = "cmd_New";
            this.cmd_New.Size = new System.Drawing.Size(94, 24);
            this.cmd_New.TabIndex = 3;
            this.cmd_New.Text = "Save as &New";
            this.toolTip1.SetToolTip(this.cmd_New, "Saves as a new filter.");
            this.cmd_New.UseVisualStyleBackColor = true;
            this.cmd_New.Click += new System.EventHandler(this.cmd_New_Click);
            // 
            // cmd_Delete
            // 
            this.cmd_Delete.Location = new System.Drawing.Point(282, 83);
            this.cmd_Delete.Name = "cmd_Delete";
            this.cmd_Delete.Size = new System.Drawing.Size(94, 24);
            this.cmd_Delete.TabIndex = 4;
            this.cmd_Delete.Text = "&Delete";
            this.toolTip1.SetToolTip(this.cmd_Delete, "Deleted the current filter");
            this.cmd_Delete.UseVisualStyleBackColor = true;
            this.cmd_Delete.Click += new System.EventHandler(this.cmd_Delete_Click);
            // 
            // cmd_Cancel
            // 
            this.cmd_Cancel.Location = new System.Drawing.Point(282, 113);
            this.cmd_Cancel.Name = "cmd_Cancel";
            this.cmd_Cancel.Size = new System.Drawing.Size(94, 24);
            this.cmd_Cancel.TabIndex = 5;
            this.cmd_Cancel.Text = "&Cancel";
            this.cmd_Cancel.UseVisualStyleBackColor = true;
            this.cmd_Cancel.Click += new System.EventHandler(this.cmd_Cancel_Click);
            // 
            // SaveFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 155);
            this.Controls.Add(this.cmd_Cancel);
            this.Controls.Add(this.cmd_Delete);
            this.Controls.Add(this.cmd_New);
            this.Controls.Add(this.cmd_Save);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_FilterName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Filter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SaveFilter()
        {
            InitializeComponent();
        }

        public MyGarage.BO.Filter.BaseFilter Filter
        {
            get
            {
                return mobj_Filter;
            }
        }

        /// <summary>
        /// Use this overload: it sets mobj_Filter, which every action button reads, and fills the
        /// name box with the filter's current name.
        /// </summary>
        public DialogResult ShowDialog(BaseFilter _Filter)
        {
            txt_FilterName.Text = _Filter.Name;
            mobj_Filter = _Filter;
            return ShowDialog();
        }

        private void cmd_Save_Click(object sender, System.EventArgs e)
        {
            // The typed name, limited to 32 characters by the text box, replaces the filter's name
            // before Save.
            mobj_Filter.Name = txt_FilterName.Text;
            mobj_Filter.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmd_New_Click(object sender, System.EventArgs e)
        {
            // Setting ID to 0 before Save is the only difference from cmd_Save; Filter still
            // returns this same object afterwards.
            mobj_Filter.ID = 0;
            mobj_Filter.Name = txt_FilterName.Text;
            mobj_Filter.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmd_Delete_Click(object sender, System.EventArgs e)
        {
            // No is the default button, so pressing Enter does not delete; OK is returned only
            // when the filter was deleted, and otherwise the dialog stays open.
            if (MessageBox.Show("Are you sure you want to delete " + mobj_Filter.Name, "Delete filter", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                mobj_Filter.Delete();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void cmd_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
