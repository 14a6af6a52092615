
namespace MyGarage.Forms.Popup {
    internal partial class GalleryDisplay {
        private System.ComponentModel.IContainer components = null;
        private MyGarage.Controls.Window.Gallery o_Gallery;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleryDisplay));
            this.o_Gallery = new MyGarage.Controls.Window.Gallery();
            this.SuspendLayout();
            // 
            // o_Gallery
            // 
            this.o_Gallery.BackColor = System.Drawing.Color.Transparent;
            this.o_Gallery.Caption = "Gallery";
            this.o_Gallery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.o_Gallery.IconImage = ((System.Drawing.Image)(resources.GetObject("o_Gallery.IconImage")));
            this.o_Gallery.Location = new System.Drawing.Point(0, 0);
            this.o_Gallery.Name = "o_Gallery";
            this.o_Gallery.Orientation = Orientations.Horizontal;
            this.o_Gallery.Padding = new System.Windows.Forms.Padding(4, 4, 4, 8);
            this.o_Gallery.ShowTitleBar = false;
            this.o_Gallery.Size = new System.Drawing.Size(625, 439);
            this.o_Gallery.TabIndex = 0;
            // 
            // GalleryDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 439);
            this.Controls.Add(this.o_Gallery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "GalleryDisplay";
            this.ShowInTaskbar = false;
            this.Text = "Gallery";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GalleryDisplay_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
