/*
 * A Windows Forms tile that draws one Picture's thumbnail inside a rounded black outline, with a
 * context menu to move, copy, enlarge, reorder or edit the picture, and a drag of the Picture when
 * the pointer moves while pressed. Painting goes through a cached bitmap. SetWindowArea works out
 * the outline path and the picture rectangle from the control size and the Active state, then
 * throws the cache away. The Paint handler rebuilds the cache only when it is missing. Reorder and
 * property edits are reported to listeners through DataHasChanged, which raises OnDataChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.General;

namespace MyGarage.Controls.Gallery
{
    internal class ThumbPicture : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ToolTip o_Tool;
        private ContextMenuStrip mnu_Pictures;
        private ToolStripMenuItem mnu_pics_Move;
        private ToolStripMenuItem mnu_Properties;
        private ToolStripMenuItem mnu_Copy;
        private ToolStripMenuItem mnu_FullScreen;
        private ToolStripMenuItem sequenceBeforeToolStripMenuItem;
        private ToolStripMenuItem sequenceAfterToolStripMenuItem;

        /// <summary>
        /// Starts with an empty Picture so the paint and menu handlers have an object to read
        /// before the Picture setter is first used.
        /// </summary>
        private Picture mobj_Picture = new Picture();

        /// <summary>
        /// Outline path and rectangles are recomputed by SetWindowArea on every resize and on every
        /// change of Active.
        /// </summary>
        private GraphicsPath mobj_WindowArea;
        private RectangleF mobj_WindowRectangle, mobj_PictureRectangle;
        /// <summary>
        /// Inset of the thumbnail from each control edge, and the corner radius (a diameter of 16
        /// for each corner arc).
        /// </summary>
        private int mi_Padding = 4;
        private int mi_Radius = 8;
        /// <summary>
        /// Owned by this control; DestroyBackBuffer disposes it and sets it to null so the next
        /// paint redraws.
        /// </summary>
        private Bitmap _backBuffer;
        bool mb_Active = false;

        /// <summary>
        /// Press state and press position, which MouseMove uses to decide when a drag starts.
        /// </summary>
        private bool mb_MouseDown = false;
        private int mi_Mouse_X = 0;
        private int mi_Mouse_Y = 0;

        //The Event calls
        public event Window.OnDataChanged_EventHandler OnDataChanged;


        public ThumbPicture() : base()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.o_Tool = new ToolTip(this.components);
            this.mnu_Pictures = new ContextMenuStrip(this.components);
            this.mnu_pics_Move = new ToolStripMenuItem();
            this.mnu_Properties = new ToolStripMenuItem();
            this.mnu_Copy = new ToolStripMenuItem();
            this.mnu_FullScreen = new ToolStripMenuItem();
            this.sequenceBeforeToolStripMenuItem = new ToolStripMenuItem();
            this.sequenceAfterToolStripMenuItem = new ToolStripMenuItem();
            this.mnu_Pictures.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnu_Pictures
            // 
            this.mnu_Pictures.Items.AddRange(new ToolStripItem[] {
                this.mnu_pics_Move,
                this.mnu_Properties,
                this.mnu_Copy,
                this.mnu_FullScreen,
                this.sequenceBeforeToolStripMenuItem,
                this.sequenceAfterToolStripMenuItem});
            this.mnu_Pictures.Name = "mnu_Pictures";
            this.mnu_Pictures.Size = new Size(170, 136);
            // 
            // mnu_pics_Move
            // 
            this.mnu_pics_Move.Name = "mnu_pics_Move";
            this.mnu_pics_Move.Size = new Size(169, 22);
            this.mnu_pics_Move.Text = "Move to Gallery";
            this.mnu_pics_Move.ToolTipText = "Move to a different gallery";
            this.mnu_pics_Move.Click += new EventHandler(this.mnu_pics_Move_Click);
            // 
            // mnu_Properties
            // 
            this.mnu_Properties.Image = MyGarage.Properties.Resources.window_information;
            this.mnu_Properties.Name = "mnu_Properties";
            this.mnu_Properties.Size = new Size(169, 22);
            this.mnu_Properties.Text = "Properties";
            this.mnu_Properties.Click += new EventHandler(this.mnu_Properties_Click);
            // 
            // mnu_Copy
            // 
            this.mnu_Copy.Image = MyGarage.Properties.Resources.copy;
            this.mnu_Copy.Name = "mnu_Copy";
            this.mnu_Copy.Size = new Size(169, 22);
            this.mnu_Copy.Text = "Copy to clipboard";
            this.mnu_Copy.Click += new EventHandler(this.mnu_Copy_Click);
            // 
            // mnu_FullScreen
            // 
            this.mnu_FullScreen.Image = MyGarage.Properties.Resources.view;
            this.mnu_FullScreen.Name = "mnu_FullScreen";
            this.mnu_FullScreen.Size = new Size(169, 22);
            this.mnu_FullScreen.Text = "Full Screen";
            this.mnu_FullScreen.Click += new EventHandler(this.mnu_FullScreen_Click);
            // 
            // sequenceBeforeToolStripMenuItem
            // 
            this.sequenceBeforeToolStripMenuItem.Name = "sequenceBeforeToolStripMenuItem";
            this.sequenceBeforeToolStripMenuItem.Size = new Size(169, 22);
            this.sequenceBeforeToolStripMenuItem.Text = "Sequence Before";
            this.sequenceBeforeToolStripMenuItem.Click += new EventHandler(this.sequenceBeforeToolStripMenuItem_Click);
            // 
            // sequenceAfterToolStripMenuItem
            // 
            this.sequenceAfterToolStripMenuItem.Name = "sequenceAfterToolStripMenuItem";
            this.sequenceAfterToolStripMenuItem.Size = new Size(169, 22);
            this.sequenceAfterToolStripMenuItem.Text = "Sequence After";
            this.sequenceAfterToolStripMenuItem.Click += new EventHandler(this.sequenceAfterToolStripMenuItem_Click);
            // 
            // ThumbPicture
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.mnu_Pictures;
            this.Name = "ThumbPicture";
            this.Size = new Size(133, 133);
            this.Load += new EventHandler(this.ThumbPicture_Load);
            this.Paint += new PaintEventHandler(this.ThumbPicture_Paint);
            this.MouseMove += new MouseEventHandler(this.ThumbPicture_MouseMove);
            this.MouseDown += new MouseEventHandler(this.ThumbPicture_MouseDown);
            this.Resize += new EventHandler(this.ThumbPicture_Resize);
            this.MouseUp += new MouseEventHandler(this.ThumbPicture_MouseUp);
            this.mnu_Pictures.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public bool Active
        {
            get { return mb_Active; }
            set
            {
                // Geometry and repaint happen only on a real change, because both the margin and
                // the border width depend on this flag.
                if (mb_Active != value)
                {
                    mb_Active = value;
                    SetWindowArea();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// An active tile's outline sits flush with the edge and uses a 4-pixel pen; an inactive
        /// one is inset by 2 and uses a 1-pixel pen.
        /// </summary>
        private int mi_Margin
        {
            get
            {
                if (mb_Active)
                {
                    return 0;
                }
                else
                {
                    return 2;
                }
            }
        }

        private float BorderWidth
        {
            get
            {
                if (mb_Active)
                {
                    return 4;
                }
                else
                {
                    return 1;
                }
            }
        }

        public Picture Picture
        {
            get { return mobj_Picture; }
            set
            {
                mobj_Picture = value;
                // The cached bitmap still holds the old thumbnail, so it is discarded before the
                // repaint.
                o_Tool.SetToolTip(this, mobj_Picture.Caption);
                DestroyBackBuffer();
                this.Refresh();
            }
        }

        #region Public Functions
        /// <summary>
        /// Adds four quarter-circle arcs clockwise from the top left; GraphicsPath joins
        /// consecutive arcs with straight edges and CloseFigure adds the left edge. For an inactive
        /// 133x133 tile the rectangle is (2,2,128,128), so the right-hand arcs start at x = 130 -
        /// 16 = 114.
        /// </summary>
        private GraphicsPath GetRoundedRect(RectangleF BaseRect, float Radius)
        {
            float Diameter = Radius * 2.0F;
            SizeF sizeF = new SizeF(Diameter, Diameter);
            RectangleF arc = new RectangleF(BaseRect.Location, sizeF);
            GraphicsPath gPath = new GraphicsPath();

            // top left arc  
            gPath.AddArc(arc, 180, 90);

            // top right arc  
            arc.X = BaseRect.Right - Diameter;
            gPath.AddArc(arc, 270, 90);

            // bottom right arc  
            arc.Y = BaseRect.Bottom - Diameter;
            gPath.AddArc(arc, 0, 90);

            // bottom left arc 
            arc.X = BaseRect.Left;
            gPath.AddArc(arc, 90, 90);

            gPath.CloseFigure();
            return gPath;
        }

        /// <summary>
        /// Fills the whole display area with the parent's back colour first so the corners outside
        /// the rounded path match the surroundings. Then it fills the path white and strokes it
        /// black.
        /// </summary>
        private void PaintBorder(Graphics o_Graphics)
        {
            Pen o_Pen = new Pen(Color.Black, BorderWidth);
            SolidBrush o_Brush = new SolidBrush(Color.Transparent);
            if (this.Parent != null)
            {
                o_Brush = new SolidBrush(this.Parent.BackColor);
            }

            o_Graphics.FillRectangle(o_Brush, this.DisplayRectangle);
            o_Graphics.FillRegion(Brushes.White, new Region(mobj_WindowArea));
            o_Graphics.DrawPath(o_Pen, mobj_WindowArea);

            o_Brush.Dispose();
        }

        #endregion

        private void ThumbPicture_Paint(object sender, PaintEventArgs e)
        {
            // The back buffer is drawn once and then reused on every paint. SetWindowArea and the
            // Picture setter discard it, so it is rebuilt after a resize, a change of Active or a new Picture.
            if (_backBuffer == null)
            {
                _backBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);

                using (var g1 = Graphics.FromImage(_backBuffer))
                {
                    // Order matters: the border fill paints the inside white, so the thumbnail
                    // must be drawn after it to stay visible.
                    g1.Clear(Color.White);
                    PaintBorder(g1);
                    PaintPicture(g1);
                }
            }

            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        private void PaintPicture(Graphics g)
        {
            if (mobj_Picture.Thumbnail != null)
            {
                // The thumbnail is stretched to fill the rectangle without keeping its aspect
                // ratio; on a 133x133 tile that is (4,4,125,125).
                g.DrawImage(mobj_Picture.Thumbnail, mobj_PictureRectangle);
            }
       }

        private void SetWindowArea()
        {
            DestroyBackBuffer();
            // One pixel comes off the width and height so the right and bottom strokes land inside
            // the control. For an active 133x133 tile this gives (0,0,132,132).
            mobj_WindowRectangle = new RectangleF(mi_Margin, mi_Margin, this.Width - 1 - mi_Margin - mi_Margin, this.Height - 1 - mi_Margin - mi_Margin);
            mobj_WindowArea = GetRoundedRect(mobj_WindowRectangle, mi_Radius);
            // Uses only the padding, not the margin, so the thumbnail keeps the same 4-pixel inset
            // whether or not the tile is active.
            mobj_PictureRectangle = new RectangleF(mi_Padding, mi_Padding, this.Width - mi_Padding - mi_Padding, this.Height - mi_Padding - mi_Padding);

        }
        #region Events
        private void ThumbPicture_Resize(object sender, EventArgs e)
        {
            SetWindowArea();
        }

        private void ThumbPicture_Load(object sender, EventArgs e)
        {

        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Goes through the Active setter, so the outline is recomputed and repainted.
            Active = true;           
        }

        private void mnu_pics_Move_Click(object sender, EventArgs e)
        {
            Forms.Dialogue.SelectGallery o_Frm = new Forms.Dialogue.SelectGallery();
            if (o_Frm.ShowDialog() == DialogResult.OK)
            {
                Int32 li_ID = o_Frm.SelectedIndex;
                // Only a positive id counts as a chosen gallery; otherwise nothing is saved.
                if (li_ID > 0)
                {
                    //Update the Gallery

                    Image o_image = mobj_Picture.MainImage;

                    mobj_Picture.ParentID = li_ID;
                    mobj_Picture.Save();

                    // The parent is refreshed too, so the containing view can redraw after the
                    // picture leaves this gallery.
                    this.Parent?.Refresh();
                    this.Refresh();
                }
            }
        }

        private void mnu_Properties_Click(object sender, EventArgs e)
        {
            if (mobj_Picture != null)
            {
                // When DoObjectProperties returns null, DataHasChanged raises nothing.
                DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_PICTURE, mobj_Picture));
            }
        }

        #endregion

        private void mnu_Copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(mobj_Picture.MainImage);
        }
        private void mnu_FullScreen_Click(object sender, EventArgs e)
        {
            LargePicture o_frm = new LargePicture();
            o_frm.ShowDialog(mobj_Picture.MainImage);
        }

        private void DestroyBackBuffer()
        {
            if (_backBuffer != null)
            {
                _backBuffer.Dispose();
                _backBuffer = null;
            }
        }

        /// <summary>
        /// The Paint handler covers the whole client area with the back buffer, so skipping the
        /// background erase avoids a blank frame between paints.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Do NOT call base to stop flicker
        }

        /// <summary>
        /// The event is raised only when there are items to report and at least one handler is
        /// attached.
        /// </summary>
        internal void DataHasChanged(DataChanged.DCItems DCItems)
        {
            if (DCItems != null)
            {
                if (OnDataChanged != null)
                {
                    OnDataChanged(this, DCItems);
                }
            }
        }

        private void sequenceBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves the sequence down by 15. A sequence of 20 becomes 5; a sequence of 10 or less
            // is left unchanged and no event is sent.
            if (mobj_Picture.Sequence > 10)
            {
                mobj_Picture.Sequence -= 15;
                mobj_Picture.Save();

                //Send the Data changed Event
                DataChanged.DCItems o_Changes = new DataChanged.DCItems();
                // The change names the picture's gallery id so listeners know which gallery to
                // reload.
                o_Changes.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Gallery, mobj_Picture.ParentID));
                DataHasChanged(o_Changes);
            }
        }

        private void sequenceAfterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike Sequence Before, there is no bound here, so every click adds 15 and sends the
            // event.
            mobj_Picture.Sequence += 15;
            mobj_Picture.Save();

            //Send the Data changed Event
            DataChanged.DCItems o_Changes = new DataChanged.DCItems();
            o_Changes.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Gallery, mobj_Picture.ParentID));
            DataHasChanged(o_Changes);
        }


        private void ThumbPicture_MouseDown(object sender, MouseEventArgs e)
        {
            mb_MouseDown = true;
            mi_Mouse_X = e.X;
            mi_Mouse_Y = e.Y;
        }

        private void ThumbPicture_MouseUp(object sender, MouseEventArgs e)
        {
            mb_MouseDown = false;
        }

        private void ThumbPicture_MouseMove(object sender, MouseEventArgs e)
        {
            if (mb_MouseDown)
            {
                // A drag begins only once the pointer is more than 5 pixels from the press point
                // on either axis. Pressing at (50,50) and moving to (56,50) starts a drag; moving
                // to (55,50) does not.
                const int li_dg = 5;
                if ((e.X - li_dg > mi_Mouse_X)
                    || (e.X + li_dg < mi_Mouse_X)
                    || (e.Y - li_dg > mi_Mouse_Y)
                    || (e.Y + li_dg < mi_Mouse_Y))
                {
                    DoDragDrop(mobj_Picture, DragDropEffects.Move);
                }
            }
        }

    }
}
