namespace MyGarage.Forms.NaviPanel
{
    partial class Navi_Gallery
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
            this.uc_Filter.FilterType = PARENT_TYPES.PARENT_TYPE_GALLERY;
            this.uc_Filter.Location = new System.Drawing.Point(5, 33);
            this.uc_Filter.Name = "uc_Filter";
            this.uc_Filter.Size = new System.Drawing.Size(282, 254);
            this.uc_Filter.TabIndex = 16;
            this.uc_Filter.OnSelectedFilterChanged += new MyGarage.Controls.Filter.OnSelectedFilterChanged_EventHandler(this.uc_Filter_OnSelectedFilterChanged);
            // 
            // Navi_Gallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Gallery";
            this.ClientSize = new System.Drawing.Size(292, 292);
            this.Controls.Add(this.uc_Filter);
            this.Name = "Navi_Gallery";
            this.Load += new System.EventHandler(this.Navi_Gallery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyGarage.Controls.Filter.Filter uc_Filter;
    }
}
