using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
    partial class Navi_Insurance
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
            this.uc_Filter.FilterType = MyGarage.PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY;
            this.uc_Filter.Location = new System.Drawing.Point(5, 33);
            this.uc_Filter.Name = "uc_Filter";
            this.uc_Filter.Size = new System.Drawing.Size(282, 425);
            this.uc_Filter.TabIndex = 16;
            this.uc_Filter.OnSelectedFilterChanged += new MyGarage.Controls.Filter.OnSelectedFilterChanged_EventHandler(this.uc_Filter_OnSelectedFilterChanged);
            // 
            // Navi_Insurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Insurance";
            this.ClientSize = new System.Drawing.Size(292, 463);
            this.Controls.Add(this.uc_Filter);
            this.Name = "Navi_Insurance";
            this.Text = "Navi_Insurance";
            this.Load += new System.EventHandler(this.Navi_Insurance_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
