/*
 * Hosts a GalleryList that fills a BaseWindow. The Galleries collection, refresh requests and
 * incoming change lists pass through to the list, and the list's OnDataChanged events go to the
 * base window's DataHasChanged.
 */
using System.Windows.Forms;
using MyGarage;

namespace MyGarage.Controls.Gallery
{
    class GalleryListWindow : MyGarage.Controls.Window.BaseWindow
    {
        private System.ComponentModel.IContainer components;
        private GalleryList uc_GalleryList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uc_GalleryList = new MyGarage.Controls.Gallery.GalleryList();
            this.SuspendLayout();
            // 
            // uc_GalleryList
            // 
            this.uc_GalleryList.AutoScroll = true;
            this.uc_GalleryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_GalleryList.Galleries = null;
            this.uc_GalleryList.Location = new System.Drawing.Point(4, 32);
            this.uc_GalleryList.Name = "uc_GalleryList";
            this.uc_GalleryList.Size = new System.Drawing.Size(317, 202);
            this.uc_GalleryList.TabIndex = 0;
            this.uc_GalleryList.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_GalleryList_OnDataChanged);
            // 
            // GalleryListWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uc_GalleryList);
            this.Name = "GalleryListWindow";
            this.ResumeLayout(false);
        }

        public GalleryListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pass-through to the list; setting it rebuilds the list's rows.
        /// </summary>
        public BO.Galleries Galleries
        {
            get
            {
                return uc_GalleryList.Galleries;
            }

            set
            {
                uc_GalleryList.Galleries = value;
            }
        }


        /// <summary>
        /// Hands row changes reported by the list to BaseWindow.DataHasChanged.
        /// </summary>
        private void uc_GalleryList_OnDataChanged(object source, DataChanged.DCItems DCItems)
        {
            DataHasChanged(DCItems);
        }

        /// <summary>
        /// Passed on to the list, whose Refresh rebuilds the rows.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            uc_GalleryList.Refresh();
        }

        /// <summary>
        /// Matching rows reload in place; the list is not rebuilt.
        /// </summary>
        public void UpdateFromDataChange(DataChanged.DCItems DCItems)
        {
            uc_GalleryList.UpdateFromDataChange(DCItems);
        }
    }
}
