using MyGarage.Controls.Window;
using System.Windows.Forms;
namespace MyGarage.Forms.RHS {
	partial class Gallery {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
        /// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGarage.Forms.RHS.Gallery));
            this.uc_Gallery = new MyGarage.Controls.Window.Gallery();
            this.SuspendLayout();
            // 
            // uc_Gallery
            // 
            this.uc_Gallery.BackColor = System.Drawing.Color.Transparent;
            this.uc_Gallery.Caption = "Gallery";
            this.uc_Gallery.DataBindings.Add(new System.Windows.Forms.Binding("Orientation", global::MyGarage.Properties.Settings.Default, "GalOr_UC_RHSGallery", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uc_Gallery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Gallery.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_Gallery.IconImage")));
            this.uc_Gallery.Location = new System.Drawing.Point(0, 0);
            this.uc_Gallery.Name = "uc_Gallery";
            this.uc_Gallery.Orientation = global::MyGarage.Properties.Settings.Default.GalOr_UC_RHSGallery;
            this.uc_Gallery.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Gallery.ShowTitleBar = true;
            this.uc_Gallery.Size = new System.Drawing.Size(400, 300);
            this.uc_Gallery.TabIndex = 0;
            this.uc_Gallery.Visible = false;
            this.uc_Gallery.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // Gallery
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.uc_Gallery);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "Gallery";
            this.ResumeLayout(false);

		}
		#endregion

        private Controls.Window.Gallery uc_Gallery;
    }
}
