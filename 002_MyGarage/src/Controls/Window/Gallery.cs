/*
 * Shows one gallery in a window: a large picture viewer, a thumbnail strip, a popup for the notes
 * and buttons to move through the pictures. Setting GalleryObject stores the gallery and calls
 * Refresh, which hands it to the thumbnail strip and then has ShowGallery fill the caption, the
 * notes and the main picture. The strip drives selection: its PictureSelected event sets the
 * viewer's picture and turns the navigation buttons on or off. Edits made from the add and
 * properties buttons or from the strip go out through DataHasChanged. UpdateFromDataChanged
 * reloads or redraws only for changes that belong to the gallery on show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGarage.BO;
using MyGarage.Controls;
using MyGarage.Controls.Component;

namespace MyGarage.Controls.Window
{
    internal class Gallery : BaseWindow
    {
        /// <summary>
        /// The gallery on show; it is null until GalleryObject is set or a Gallery change is
        /// adopted in UpdateFromDataChanged.
        /// </summary>
        private MyGarage.BO.Gallery mobj_Gallery;
        /// <summary>
        /// Starts as Horizontal, which matches the strip's designer docking at the bottom and the
        /// South icon on cmd_Orientation.
        /// </summary>
        private Orientations mobj_Orientation = Orientations.Horizontal;

        private System.ComponentModel.IContainer components;
        private PictureBox pic;
        private System.Windows.Forms.RichTextBox rtf_Notes;
        private System.Windows.Forms.Panel pnl_Notes;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private MyGarage.Controls.Component.TitleButton cmd_Add1;
        private MyGarage.Controls.Component.TitleButton pic_Notes;
        private MyGarage.Controls.Gallery.PictureScroll uc_PictureScroll;
        private MyGarage.Controls.Component.TitleButton cmd_Orientation;
        private System.Windows.Forms.Panel pnl_Buttons;
        private System.Windows.Forms.Button cmd_End;
        private System.Windows.Forms.Button cmd_First;
        private System.Windows.Forms.Button cmd_Next;
        private System.Windows.Forms.Button cmd_Prev;
        private MyGarage.Controls.Component.TitleButton cmd_BulkImage;

        public Gallery()
        {
            InitializeComponent();

            uc_PictureScroll.Orientation = mobj_Orientation;
            // Both controls are created in InitializeComponent, so this wiring has to follow it.
            pic.PicScroll = uc_PictureScroll;
        }

        public MyGarage.BO.Gallery GalleryObject
        {
            set
            {
                mobj_Gallery = value;

                // There is no getter, so setting the gallery always redraws at once.
                Refresh();
            }
        }
        
        public override void Refresh()
        {
            if (mobj_Gallery != null)
            {
                try
                {
                    // A deleted gallery hides the whole window; if reading IsDeleted throws, the
                    // window keeps its current visibility.
                    this.Visible = !mobj_Gallery.IsDeleted;
                }
                catch
                {
                }

                // ShowGallery reads the strip's ActivePictureIndex, so the strip gets the new
                // gallery and is refreshed first.
                uc_PictureScroll.Gallery = mobj_Gallery;
                uc_PictureScroll.Refresh();

                ShowGallery();
            }
        }

        void ShowGallery()
        {
            if (mobj_Gallery != null)
            {
                // A gallery named "Engine" with 3 pictures gets the caption "Engine (3 pictures)".
                this.Caption = mobj_Gallery.Name + " (" + mobj_Gallery.Pictures.Count + " pictures)";

                try
                {
                    // Notes held as RTF show formatted; if they are not valid RTF, the assignment
                    // throws and they are shown as plain text.
                    rtf_Notes.Rtf = mobj_Gallery.Notes;
                }
                catch
                {
                    rtf_Notes.Text = mobj_Gallery.Notes;
                }

                if (mobj_Gallery.Pictures.Count > 0)
                {
                    // A stale index, such as 5 after the gallery drops to 3 pictures, falls back
                    // to the first picture.
                    if (uc_PictureScroll.ActivePictureIndex < mobj_Gallery.Pictures.Count)
                        pic.Picture = mobj_Gallery.Pictures[uc_PictureScroll.ActivePictureIndex];
                    else
                        pic.Picture = mobj_Gallery.Pictures[0];
                }
                else
                {
                    // An empty gallery clears the viewer.
                    pic.Picture = null;
                }
            }
            else
                pic.Picture = null;
        }

        private void cmd_Add_Click(object sender, EventArgs e)
        {
            if (mobj_Gallery != null)
            {
                // The new picture joins the collection before DoObjectProperties runs, and the
                // DCItems it returns are sent on through DataHasChanged.
                Picture objPicture = mobj_Gallery.Pictures.Add();

                DCItems objDCItems = MyGarage.General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_PICTURE,
                    objPicture);

                DataHasChanged(objDCItems);
            }
        }

        private void cmd_Edit_Click(object sender, EventArgs e)
        {
            // Unlike adding, this passes mobj_Gallery on without a null check.
            DCItems objDCItems = MyGarage.General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_GALLERY,
                mobj_Gallery);

            DataHasChanged(objDCItems);
		}

        void lbl_Caption_MouseEnter(object sender, EventArgs e)
        {
            ShowNotes(true);
        }

        void lbl_Caption_MouseLeave(object sender, EventArgs e)
        {
            ShowNotes(false);
        }

        /// <summary>
        /// Hovering over the notes button shows the notes, and leaving it hides them again.
        /// </summary>
        void pic_Notes_MouseEnter(object sender, EventArgs e)
        {
            ShowNotes(true);
        }

        void pic_Notes_MouseLeave(object sender, EventArgs e)
        {
            ShowNotes(false);
        }

        void ShowNotes(bool ShowHide)
        {
            // pnl_Notes sits behind the text box, 10 pixels right and 6 down, so both are toggled
            // together and the gray panel shows as a shadow.
            rtf_Notes.Visible = ShowHide;
            pnl_Notes.Visible = ShowHide;
        }

        /// <summary>
        /// A thumbnail's change (its properties, its place in the sequence) is told to the whole
        /// program, which brings it back here to reload the gallery.
        /// </summary>
        private void uc_PictureScroll_OnDataChanged(object source, DCItems DCItems)
        {
            DataHasChanged(DCItems);
        }

        private void uc_PictureScroll_PictureSelected(object source, Picture Picture)
        {
            // At the first thumbnail First and Prev are disabled; at the last, Next and End are.
            pic.Picture = Picture;
            cmd_First.Enabled = !uc_PictureScroll.AtHome;
            cmd_Prev.Enabled = !uc_PictureScroll.AtHome;
            cmd_Next.Enabled = !uc_PictureScroll.AtEnd;
            cmd_End.Enabled = !uc_PictureScroll.AtEnd;
        }

        public Orientations Orientation
        {
            get
            {
                return mobj_Orientation;
            }
            set
            {
                // 100 pixels is the strip's height when it is docked at the bottom and its width
                // when docked at the left.
                int iDisplaySize = 100;

                mobj_Orientation = value;

                // Layout is suspended so that the dock and size changes are laid out once, at
                // ResumeLayout.
                this.SuspendLayout();

                if (mobj_Orientation == Orientations.Horizontal)
                {
                    uc_PictureScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
                    uc_PictureScroll.Height = iDisplaySize;

                    // The icon and tooltip show where a click will move the strip: while it sits
                    // at the bottom, they point to the left side.
                    cmd_Orientation.IconName = Component.TitleButton.IconNames.icon_OrientationWest;

                    o_Tool.SetToolTip(cmd_Orientation, "Show thumbnails on the left hand side");
                }
                else
                {
                    uc_PictureScroll.Dock = System.Windows.Forms.DockStyle.Left;
                    uc_PictureScroll.Width = iDisplaySize;

                    cmd_Orientation.IconName = Component.TitleButton.IconNames.icon_OrientationSouth;

                    o_Tool.SetToolTip(cmd_Orientation, "Show thumbnails at the bottom");
                }

                // The strip learns its new orientation only after its docking has changed.
                uc_PictureScroll.Orientation = mobj_Orientation;

                this.ResumeLayout();
            }
        }

        private void cmd_Orientation_Click(object sender, EventArgs e)
        {
            if (Orientation == Orientations.Horizontal)
                Orientation = Orientations.Vertical;
            else
                Orientation = Orientations.Horizontal;
        }

        private void pic_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A change made in the viewer redraws this window and is not passed on through
        /// DataHasChanged.
        /// </summary>
        private void pic_OnDataChanged(object source, DCItems DCItems)
        {
            Refresh();
        }

        private void cmd_First_Click(object sender, EventArgs e)
        {
            uc_PictureScroll.DoFirst();
        }

        private void cmd_Prev_Click_1(object sender, EventArgs e)
        {
            uc_PictureScroll.DoPrev();
        }

        private void cmd_Next_Click_1(object sender, EventArgs e)
        {
            uc_PictureScroll.DoNext();
        }

        private void cmd_End_Click(object sender, EventArgs e)
        {
            uc_PictureScroll.DoEnd();
        }

        private void cmd_BulkImage_Click(object sender, EventArgs e)
        {
            // Without a gallery there is no ID to upload the images to.
            if (mobj_Gallery == null)
                return;

            Wizards.Wizards wz = new MyGarage.Wizards.Wizards();

            // The wizard gets the gallery ID and the current picture count, and the window redraws
            // only when it returns true.
            if(wz.RunBulkImageUpload(mobj_Gallery.ID, mobj_Gallery.Pictures.Count))
                Refresh();
        }

        private void Gallery_SizeChanged(object sender, EventArgs e)
        {
            // Centres the button panel: with a width of 798 and a panel of 118, Left = 399 - 59 =
            // 340.
            pnl_Buttons.Left = (this.Width / 2) - (pnl_Buttons.Width / 2);

            // The panel sits higher when the title bar is shown.
            if (ShowTitleBar)
                pnl_Buttons.Top = 4;
            else
                pnl_Buttons.Top = 12;
        }

        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            // Set on the first matching item, and it ends the loop, so later items in the same
            // batch are not looked at.
            bool bFound = false;

            foreach (DCItem objDCItem in DCItems)
            {
                switch (objDCItem.ChangeType)
                {
                    case DataChangeTypes.Gallery:
                        if (mobj_Gallery != null)
                        {
                            //only the gallery that has changed can update
                            if (mobj_Gallery.ID == objDCItem.ChangeID)
                            {
                                // Reloads the gallery by its own ID before redrawing, so the
                                // edited values are shown.
                                mobj_Gallery.Load(mobj_Gallery.ID);
                                Refresh();
                                bFound = true;
                            }
                        }
                        else
                        {
                            //this is probably a new gallery
                            mobj_Gallery = new MyGarage.BO.Gallery();
                            // With no gallery on show, the window takes the first Gallery change
                            // it receives, whatever its ID.
                            mobj_Gallery.Load(objDCItem.ChangeID);
                            Refresh();
                            bFound = true;
                        }
                        break;

                    case DataChangeTypes.Picture:
                        //for Pictures we are checking for major change
                        //ie if we are deleting a picture in this gallery:
                        //we want to make sure the collection remains in sync 
                        //with the database
                        if (mobj_Gallery != null)
                        {
                            // The cast throws if ChangeObject is not a Picture. A match redraws
                            // without reloading mobj_Gallery, so the collection already held in
                            // memory is shown again.
                            Picture objPicture = (Picture)objDCItem.ChangeObject;
                            if (objPicture.ParentID == mobj_Gallery.ID)
                            {
                                Refresh();
                                bFound = true;
                            }
                        }
                        break;

                    default:
                        break;
                }

                if (bFound == true) //no need to continue
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The gallery reference is dropped only when disposing and components is not null.
                mobj_Gallery = null;

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; objGallery is an empty gallery with ID 0, so the strip has a gallery
        /// before GalleryObject is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gallery));
            MyGarage.BO.Gallery objGallery = new MyGarage.BO.Gallery();
            this.rtf_Notes = new System.Windows.Forms.RichTextBox();
            this.pnl_Notes = new System.Windows.Forms.Panel();
            this.pic = new PictureBox();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add1 = new MyGarage.Controls.Component.TitleButton();
            this.pic_Notes = new MyGarage.Controls.Component.TitleButton();
            this.uc_PictureScroll = new MyGarage.Controls.Gallery.PictureScroll();
            this.cmd_Orientation = new MyGarage.Controls.Component.TitleButton();
            this.pnl_Buttons = new System.Windows.Forms.Panel();
            this.cmd_End = new System.Windows.Forms.Button();
            this.cmd_First = new System.Windows.Forms.Button();
            this.cmd_Next = new System.Windows.Forms.Button();
            this.cmd_Prev = new System.Windows.Forms.Button();
            this.cmd_BulkImage = new MyGarage.Controls.Component.TitleButton();
            this.pnl_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtf_Notes
            // 
            this.rtf_Notes.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.rtf_Notes.Location = new System.Drawing.Point(0, 25);
            this.rtf_Notes.Name = "rtf_Notes";
            this.rtf_Notes.ReadOnly = true;
            this.rtf_Notes.Size = new System.Drawing.Size(266, 198);
            this.rtf_Notes.TabIndex = 1;
            this.rtf_Notes.Text = "";
            this.rtf_Notes.Visible = false;
            // 
            // pnl_Notes
            // 
            this.pnl_Notes.BackColor = System.Drawing.Color.Gray;
            this.pnl_Notes.Location = new System.Drawing.Point(10, 31);
            this.pnl_Notes.Name = "pnl_Notes";
            this.pnl_Notes.Size = new System.Drawing.Size(264, 200);
            this.pnl_Notes.TabIndex = 10;
            this.pnl_Notes.Visible = false;
            // 
            // pic
            // 
            this.pic.AutoRandom = false;
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Caption = "Caption";
            this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic.IconImage = null;
            this.pic.Location = new System.Drawing.Point(4, 32);
            this.pic.Name = "pic";
            this.pic.Padding = new System.Windows.Forms.Padding(4, 4, 4, 8);
            this.pic.Random = false;
            this.pic.ShowTitleBar = false;
            this.pic.Size = new System.Drawing.Size(790, 458);
            this.pic.TabIndex = 6;
            this.pic.Load += new System.EventHandler(this.pic_Load);
            this.pic.OnDataChanged += new OnDataChanged_EventHandler(this.pic_OnDataChanged);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(761, 4);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 146;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Add1
            // 
            this.cmd_Add1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add1.IconIndex = 0;
            this.cmd_Add1.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add1.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add1.Image")));
            this.cmd_Add1.Location = new System.Drawing.Point(738, 4);
            this.cmd_Add1.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add1.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add1.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add1.Name = "cmd_Add1";
            this.cmd_Add1.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add1.TabIndex = 145;
            this.cmd_Add1.ToolTipText = "Add Single Image";
            this.cmd_Add1.UseVisualStyleBackColor = true;
            this.cmd_Add1.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // pic_Notes
            // 
            this.pic_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_Notes.IconIndex = 9;
            this.pic_Notes.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Note;
            this.pic_Notes.Image = ((System.Drawing.Image)(resources.GetObject("pic_Notes.Image")));
            this.pic_Notes.Location = new System.Drawing.Point(690, 4);
            this.pic_Notes.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Notes.MaximumSize = new System.Drawing.Size(23, 23);
            this.pic_Notes.MinimumSize = new System.Drawing.Size(23, 23);
            this.pic_Notes.Name = "pic_Notes";
            this.pic_Notes.Size = new System.Drawing.Size(23, 23);
            this.pic_Notes.TabIndex = 147;
            this.pic_Notes.ToolTipText = "Gallery Notes";
            this.pic_Notes.UseVisualStyleBackColor = true;
            this.pic_Notes.MouseLeave += new System.EventHandler(this.pic_Notes_MouseLeave);
            this.pic_Notes.MouseEnter += new System.EventHandler(this.pic_Notes_MouseEnter);
            // 
            // uc_PictureScroll
            // 
            this.uc_PictureScroll.AutoScroll = true;
            this.uc_PictureScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            objGallery.Categories = "";
            objGallery.DeleteOnSave = false;
            objGallery.ID = 0;
            objGallery.Name = "";
            objGallery.Notes = "";
            objGallery.ParentID = 0;
            objGallery.ParentType = PARENT_TYPES.NONE;
            this.uc_PictureScroll.Gallery = objGallery;
            this.uc_PictureScroll.Location = new System.Drawing.Point(4, 490);
            this.uc_PictureScroll.Name = "uc_PictureScroll";
            this.uc_PictureScroll.Orientation = Orientations.Horizontal;
            this.uc_PictureScroll.Size = new System.Drawing.Size(790, 95);
            this.uc_PictureScroll.TabIndex = 148;
            this.uc_PictureScroll.PictureSelected += new MyGarage.Controls.Gallery.PictureSelectedEventHandler(this.uc_PictureScroll_PictureSelected);
            this.uc_PictureScroll.OnDataChanged += new OnDataChanged_EventHandler(this.uc_PictureScroll_OnDataChanged);
            // 
            // cmd_Orientation
            // 
            this.cmd_Orientation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Orientation.IconIndex = 25;
            this.cmd_Orientation.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_OrientationSouth;
            this.cmd_Orientation.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Orientation.Image")));
            this.cmd_Orientation.Location = new System.Drawing.Point(667, 4);
            this.cmd_Orientation.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Orientation.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Orientation.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Orientation.Name = "cmd_Orientation";
            this.cmd_Orientation.Size = new System.Drawing.Size(23, 23);
            this.cmd_Orientation.TabIndex = 149;
            this.cmd_Orientation.ToolTipText = "Gallery Notes";
            this.cmd_Orientation.UseVisualStyleBackColor = true;
            this.cmd_Orientation.Click += new System.EventHandler(this.cmd_Orientation_Click);
            // 
            // pnl_Buttons
            // 
            this.pnl_Buttons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnl_Buttons.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Buttons.Controls.Add(this.cmd_End);
            this.pnl_Buttons.Controls.Add(this.cmd_First);
            this.pnl_Buttons.Controls.Add(this.cmd_Next);
            this.pnl_Buttons.Controls.Add(this.cmd_Prev);
            this.pnl_Buttons.Location = new System.Drawing.Point(389, 4);
            this.pnl_Buttons.Name = "pnl_Buttons";
            this.pnl_Buttons.Size = new System.Drawing.Size(118, 24);
            this.pnl_Buttons.TabIndex = 150;
            // 
            // cmd_End
            // 
            this.cmd_End.Image = MyGarage.Properties.Resources.media_end;
            this.cmd_End.Location = new System.Drawing.Point(88, 0);
            this.cmd_End.Name = "cmd_End";
            this.cmd_End.Size = new System.Drawing.Size(27, 24);
            this.cmd_End.TabIndex = 3;
            this.cmd_End.UseVisualStyleBackColor = true;
            this.cmd_End.Click += new System.EventHandler(this.cmd_End_Click);
            // 
            // cmd_First
            // 
            this.cmd_First.Image = MyGarage.Properties.Resources.media_beginning;
            this.cmd_First.Location = new System.Drawing.Point(0, 0);
            this.cmd_First.Name = "cmd_First";
            this.cmd_First.Size = new System.Drawing.Size(27, 24);
            this.cmd_First.TabIndex = 2;
            this.cmd_First.UseVisualStyleBackColor = true;
            this.cmd_First.Click += new System.EventHandler(this.cmd_First_Click);
            // 
            // cmd_Next
            // 
            this.cmd_Next.Image = MyGarage.Properties.Resources.media_fast_forward;
            this.cmd_Next.Location = new System.Drawing.Point(62, 0);
            this.cmd_Next.Name = "cmd_Next";
            this.cmd_Next.Size = new System.Drawing.Size(27, 24);
            this.cmd_Next.TabIndex = 1;
            this.cmd_Next.UseVisualStyleBackColor = true;
            this.cmd_Next.Click += new System.EventHandler(this.cmd_Next_Click_1);
            // 
            // cmd_Prev
            // 
            this.cmd_Prev.Image = MyGarage.Properties.Resources.media_rewind;
            this.cmd_Prev.Location = new System.Drawing.Point(27, 0);
            this.cmd_Prev.Name = "cmd_Prev";
            this.cmd_Prev.Size = new System.Drawing.Size(27, 24);
            this.cmd_Prev.TabIndex = 0;
            this.cmd_Prev.UseVisualStyleBackColor = true;
            this.cmd_Prev.Click += new System.EventHandler(this.cmd_Prev_Click_1);
            // 
            // cmd_BulkImage
            // 
            this.cmd_BulkImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_BulkImage.IconIndex = 28;
            this.cmd_BulkImage.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_BulkImageUpload;
            this.cmd_BulkImage.Image = ((System.Drawing.Image)(resources.GetObject("cmd_BulkImage.Image")));
            this.cmd_BulkImage.Location = new System.Drawing.Point(715, 4);
            this.cmd_BulkImage.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_BulkImage.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_BulkImage.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_BulkImage.Name = "cmd_BulkImage";
            this.cmd_BulkImage.Size = new System.Drawing.Size(23, 23);
            this.cmd_BulkImage.TabIndex = 151;
            this.cmd_BulkImage.ToolTipText = "Bulk Image Upload";
            this.cmd_BulkImage.UseVisualStyleBackColor = true;
            this.cmd_BulkImage.Click += new System.EventHandler(this.cmd_BulkImage_Click);
            // 
            // Gallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Gallery";
            this.Controls.Add(this.cmd_BulkImage);
            this.Controls.Add(this.pnl_Buttons);
            this.Controls.Add(this.cmd_Orientation);
            this.Controls.Add(this.pic_Notes);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add1);
            this.Controls.Add(this.rtf_Notes);
            this.Controls.Add(this.pnl_Notes);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.uc_PictureScroll);
            this.IconImage = MyGarage.Properties.Resources.photo_scenery;
            this.Name = "Gallery";
            this.Size = new System.Drawing.Size(798, 589);
            this.SizeChanged += new System.EventHandler(this.Gallery_SizeChanged);
            this.pnl_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
