using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
    partial class Navi_Contacts
    {
        private System.ComponentModel.IContainer components = null;
        private MyGarage.Controls.Filter.Filter uc_Filter;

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
            this.uc_Filter = new MyGarage.Controls.Filter.Filter();
            this.SuspendLayout();
            // 
            // uc_Filter
            // 
            this.uc_Filter.AutoScroll = true;
            this.uc_Filter.AutoSize = true;
            this.uc_Filter.BackColor = System.Drawing.SystemColors.Window;
            this.uc_Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Filter.FilterType = PARENT_TYPES.PARENT_TYPE_CONTACT;
            this.uc_Filter.Location = new System.Drawing.Point(5, 33);
            this.uc_Filter.Name = "uc_Filter";
            this.uc_Filter.Size = new System.Drawing.Size(223, 354);
            this.uc_Filter.TabIndex = 0;
            this.uc_Filter.OnSelectedFilterChanged += new MyGarage.Controls.Filter.OnSelectedFilterChanged_EventHandler(this.uc_Filter_OnSelectedFilterChanged);
            // 
            // Navi_Contacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Contacts";
            this.ClientSize = new System.Drawing.Size(233, 392);
            this.Controls.Add(this.uc_Filter);
            this.Name = "Navi_Contacts";
            this.Text = "Contacts";
            this.Load += new System.EventHandler(this.Navi_Contacts_Load);
            this.ResizeBegin += new System.EventHandler(this.Navi_Contacts_ResizeBegin);
            this.ClientSizeChanged += new System.EventHandler(this.Navi_Contacts_ClientSizeChanged);
            this.Resize += new System.EventHandler(this.Navi_Contacts_Resize);
            this.ResizeEnd += new System.EventHandler(this.Navi_Contacts_ResizeEnd);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
