/*
 * Shows one GalleryRow per gallery in a scrolling vertical stack. The stack is rebuilt when a
 * collection is assigned, when that collection's filter changes, and on every Refresh. Setting
 * Galleries moves the filter subscription from the old collection to the new one. Data changes
 * reported by rows are passed outward through OnDataChanged. Change lists coming in reload the
 * matching rows in place without a rebuild.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Controls.Gallery
{
    class GalleryList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with this control as sender whenever any row reports a data change, carrying the
        /// row's change items unchanged.
        /// </summary>
        public event MyGarage.Controls.Window.OnDataChanged_EventHandler OnDataChanged;


        private MyGarage.BO.Galleries mobj_Galleries;
        /// <summary>
        /// Starts as an empty array rather than null, so Resize and CheckForUpdate can loop before
        /// the first build; each rebuild replaces it wholesale.
        /// </summary>
        private GalleryRow[] marr_GalleryControls = new GalleryRow[0];
        /// <summary>
        /// Reset and recounted on each rebuild, so it ends equal to the gallery count.
        /// </summary>
        private int mi_ActiveCount;

        private System.ComponentModel.IContainer components;

        public GalleryList()
        {
            InitializeComponent();
        }

        public MyGarage.BO.Galleries Galleries
        {
            get
            {
                return mobj_Galleries;
            }
            set
            {
                // Unsubscribing here stops the previous collection's filter changes from
                // rebuilding this control.
                if (mobj_Galleries != null)
                {
                    mobj_Galleries.On_FilterChanged -= new MyGarage.BO.Filter.FilterChanged_EventHandler(FilterChanged);
                }
                mobj_Galleries = value;
                if (value != null)
                {
                    mobj_Galleries.On_FilterChanged += new MyGarage.BO.Filter.FilterChanged_EventHandler(FilterChanged);
                }
                // With a null value the rebuild step does nothing.
                Refresh();
            }
        }

        /// <summary>
        /// The filter event may fire off the UI thread; Invoke runs Refresh on the control's thread
        /// and waits for it to finish.
        /// </summary>
        private void FilterChanged(object source)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Refresh));
            }
            else
            {
                Refresh();
            }
        }

        /// <summary>
        /// Every refresh discards and recreates all rows, including refreshes requested by the
        /// hosting window.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            ShowGalleryTable();
        }


        private void ShowGalleryTable()
        {
            if (mobj_Galleries != null)
            {
                int li_Qty, li_Count;
                int li_Top;

                li_Qty = mobj_Galleries.Count;

                // Rows stack from the top padding, shifted by AutoScrollPosition.Y. That value is
                // zero or negative when scrolled, so positions are relative to the visible area.
                li_Top = Padding.Top;
                mi_ActiveCount = 0;

                // Suspending layout means that removing and adding many rows costs one layout pass
                // at ResumeLayout.
                SuspendLayout();

                // purge old screen 
                if (marr_GalleryControls != null)
                {
                    for (int i = 0; i < marr_GalleryControls.Length; i++)
                    {
                        if (marr_GalleryControls[i] != null)
                        {
                            // Old rows are hidden, detached, disposed and cleared before the array
                            // is replaced.
                            marr_GalleryControls[i].Visible = false;
                            Controls.Remove(marr_GalleryControls[i]);
                            marr_GalleryControls[i].Dispose();
                            marr_GalleryControls[i] = null;
                        }
                    }
                }

                // Start at screen UP
                li_Top += AutoScrollPosition.Y;

                marr_GalleryControls = new GalleryRow[li_Qty];

                for (li_Count = 0; li_Count < li_Qty; li_Count++)
                {
                    marr_GalleryControls[li_Count] = new GalleryRow();
                    // Subscribing lets each row's changes bubble up through RowDataChanged.
                    marr_GalleryControls[li_Count].OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(RowDataChanged);
                    marr_GalleryControls[li_Count].Top = li_Top;
                    // Rows are 20 pixels narrower than the control; the Resize handler reapplies
                    // the same rule.
                    marr_GalleryControls[li_Count].Width = Width - 20;
                    // Each row gets a 5-pixel gap below it. For example, rows 40 high starting at
                    // 0 get tops 0, 45 and 90.
                    li_Top += marr_GalleryControls[li_Count].Height + 5;

                    marr_GalleryControls[li_Count].Left = Padding.Left;
                    marr_GalleryControls[li_Count].Visible = true;

                    marr_GalleryControls[li_Count].Gallery = mobj_Galleries[li_Count];
                    mi_ActiveCount++;
                }
                // All rows are added in one call after each is fully configured.
                Controls.AddRange(marr_GalleryControls);
                ResumeLayout();

                // Scrolls back to the first row after a rebuild.
                if (marr_GalleryControls.Length > 0)
                    ScrollToControl(marr_GalleryControls[0]);
            }
        }

        /// <summary>
        /// Only widths change on resize; tops and heights stay as built.
        /// </summary>
        private void GalleryList_Resize(object sender, System.EventArgs e)
        {
            if (marr_GalleryControls != null)
            {
                for (int i = 0; i < marr_GalleryControls.Length; i++)
                {
                    marr_GalleryControls[i].Width = Width - 20;
                }
            }
        }

        /// <summary>
        /// Does nothing when no one has subscribed.
        /// </summary>
        private void RowDataChanged(object sender, DataChanged.DCItems DCItems)
        {
            if (OnDataChanged != null)
            {
                OnDataChanged(this, DCItems);
            }
        }

        public void UpdateFromDataChange(DataChanged.DCItems DCItems)
        {
            foreach (DataChanged.DCItem _Item in DCItems)
            {
                CheckForUpdate(_Item);
            }
        }

        private void CheckForUpdate(DataChanged.DCItem _Item)
        {
            // Change items of any other type are ignored.
            if (_Item.ChangeType == DataChanged.DataChangeTypes.Gallery)
            {
                int count = marr_GalleryControls.Length;
                for (int i = 0; i < count; i++)
                {
                    // Matching is by gallery ID, so every row showing the changed gallery reloads
                    // it from that ID and repaints.
                    if (marr_GalleryControls[i].Gallery.ID == _Item.ChangeID)
                    {
                        marr_GalleryControls[i].Gallery.Load(_Item.ChangeID);
                        marr_GalleryControls[i].Refresh();
                    }
                }
            }
        }

        
        /// <summary>
        /// Detaching from the filter event keeps the collection from calling into a disposed
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mobj_Galleries != null)
                {
                    mobj_Galleries.On_FilterChanged -= new MyGarage.BO.Filter.FilterChanged_EventHandler(FilterChanged);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GalleryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "GalleryList";
            this.Size = new System.Drawing.Size(284, 150);
            this.Resize += new System.EventHandler(this.GalleryList_Resize);
            this.ResumeLayout(false);

        }
    }
}
