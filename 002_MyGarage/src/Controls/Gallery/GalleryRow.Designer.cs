using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using MyGarage.General;
using MyGarage.DataChanged;
using MyGarage.Controls.Window;



namespace MyGarage.Controls.Gallery
{
    internal class GalleryRow : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GalleryRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (mobj_Border_Path != null) mobj_Border_Path.Dispose();
                if (_backBuffer != null) _backBuffer.Dispose();

                pnl_Notes.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleryRow));
            this.lbl_Name = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uc_PictureCount = new MyGarage.Controls.Gallery.PictureCount();
            this.pic_Thumbnail_6 = new System.Windows.Forms.PictureBox();
            this.pic_Thumbnail_5 = new System.Windows.Forms.PictureBox();
            this.cmd_Props = new MyGarage.Controls.Component.TitleButton();
            this.cmd_View = new MyGarage.Controls.Component.TitleButton();
            this.img_Parent = new System.Windows.Forms.PictureBox();
            this.pic_Thumbnail_4 = new System.Windows.Forms.PictureBox();
            this.pic_Thumbnail_3 = new System.Windows.Forms.PictureBox();
            this.pic_Thumbnail_2 = new System.Windows.Forms.PictureBox();
            this.pic_Thumbnail_1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Notes = new MyGarage.Controls.Component.RoundedBox();
            this.txt_Notes = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Parent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_1)).BeginInit();
            this.pnl_Notes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(3, 5);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(57, 20);
            this.lbl_Name.TabIndex = 3;
            this.lbl_Name.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uc_PictureCount);
            this.panel1.Controls.Add(this.pic_Thumbnail_6);
            this.panel1.Controls.Add(this.pic_Thumbnail_5);
            this.panel1.Controls.Add(this.cmd_Props);
            this.panel1.Controls.Add(this.cmd_View);
            this.panel1.Controls.Add(this.img_Parent);
            this.panel1.Controls.Add(this.pic_Thumbnail_4);
            this.panel1.Controls.Add(this.pic_Thumbnail_3);
            this.panel1.Controls.Add(this.pic_Thumbnail_2);
            this.panel1.Controls.Add(this.pic_Thumbnail_1);
            this.panel1.Controls.Add(this.lbl_Name);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(7, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 90);
            this.panel1.TabIndex = 7;
            // 
            // uc_PictureCount
            // 
            this.uc_PictureCount.AutoSize = true;
            this.uc_PictureCount.Count = 0;
            this.uc_PictureCount.Location = new System.Drawing.Point(62, 32);
            this.uc_PictureCount.Name = "uc_PictureCount";
            this.uc_PictureCount.Size = new System.Drawing.Size(50, 37);
            this.uc_PictureCount.TabIndex = 19;
            // 
            // pic_Thumbnail_6
            // 
            this.pic_Thumbnail_6.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_6.Location = new System.Drawing.Point(473, 27);
            this.pic_Thumbnail_6.Name = "pic_Thumbnail_6";
            this.pic_Thumbnail_6.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_6.TabIndex = 18;
            this.pic_Thumbnail_6.TabStop = false;
            // 
            // pic_Thumbnail_5
            // 
            this.pic_Thumbnail_5.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_5.Location = new System.Drawing.Point(402, 27);
            this.pic_Thumbnail_5.Name = "pic_Thumbnail_5";
            this.pic_Thumbnail_5.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_5.TabIndex = 17;
            this.pic_Thumbnail_5.TabStop = false;
            // 
            // cmd_Props
            // 
            this.cmd_Props.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Props.IconIndex = 3;
            this.cmd_Props.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Props.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Props.Image")));
            this.cmd_Props.Location = new System.Drawing.Point(6, 55);
            this.cmd_Props.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Props.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Props.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Props.Name = "cmd_Props";
            this.cmd_Props.Size = new System.Drawing.Size(23, 23);
            this.cmd_Props.TabIndex = 16;
            this.cmd_Props.ToolTipText = "Gallery Properties";
            this.cmd_Props.UseVisualStyleBackColor = true;
            this.cmd_Props.Click += new System.EventHandler(this.cmd_Props_Click);
            // 
            // cmd_View
            // 
            this.cmd_View.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_View.IconIndex = 8;
            this.cmd_View.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_View;
            this.cmd_View.Image = ((System.Drawing.Image)(resources.GetObject("cmd_View.Image")));
            this.cmd_View.Location = new System.Drawing.Point(6, 32);
            this.cmd_View.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_View.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_View.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_View.Name = "cmd_View";
            this.cmd_View.Size = new System.Drawing.Size(23, 23);
            this.cmd_View.TabIndex = 15;
            this.cmd_View.ToolTipText = "View gallery in a new window";
            this.cmd_View.UseVisualStyleBackColor = true;
            this.cmd_View.Click += new System.EventHandler(this.cmd_View_Click);
            // 
            // img_Parent
            // 
            this.img_Parent.BackColor = System.Drawing.Color.Transparent;
            this.img_Parent.Location = new System.Drawing.Point(32, 32);
            this.img_Parent.Name = "img_Parent";
            this.img_Parent.Size = new System.Drawing.Size(24, 24);
            this.img_Parent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.img_Parent.TabIndex = 14;
            this.img_Parent.TabStop = false;
            this.img_Parent.Click += new System.EventHandler(this.img_Parent_Click);
            this.img_Parent.MouseHover += new System.EventHandler(this.img_Parent_MouseHover);
            // 
            // pic_Thumbnail_4
            // 
            this.pic_Thumbnail_4.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_4.Location = new System.Drawing.Point(331, 27);
            this.pic_Thumbnail_4.Name = "pic_Thumbnail_4";
            this.pic_Thumbnail_4.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_4.TabIndex = 6;
            this.pic_Thumbnail_4.TabStop = false;
            // 
            // pic_Thumbnail_3
            // 
            this.pic_Thumbnail_3.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_3.Location = new System.Drawing.Point(260, 27);
            this.pic_Thumbnail_3.Name = "pic_Thumbnail_3";
            this.pic_Thumbnail_3.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_3.TabIndex = 5;
            this.pic_Thumbnail_3.TabStop = false;
            // 
            // pic_Thumbnail_2
            // 
            this.pic_Thumbnail_2.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_2.Location = new System.Drawing.Point(189, 27);
            this.pic_Thumbnail_2.Name = "pic_Thumbnail_2";
            this.pic_Thumbnail_2.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_2.TabIndex = 4;
            this.pic_Thumbnail_2.TabStop = false;
            // 
            // pic_Thumbnail_1
            // 
            this.pic_Thumbnail_1.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail_1.Location = new System.Drawing.Point(118, 27);
            this.pic_Thumbnail_1.Name = "pic_Thumbnail_1";
            this.pic_Thumbnail_1.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail_1.TabIndex = 2;
            this.pic_Thumbnail_1.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // pnl_Notes
            // 
            this.pnl_Notes.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Notes.Controls.Add(this.txt_Notes);
            this.pnl_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Notes.Location = new System.Drawing.Point(554, 7);
            this.pnl_Notes.Name = "pnl_Notes";
            this.pnl_Notes.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_Notes.Size = new System.Drawing.Size(124, 90);
            this.pnl_Notes.TabIndex = 20;
            // 
            // txt_Notes
            // 
            this.txt_Notes.BackColor = System.Drawing.Color.White;
            this.txt_Notes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes.Location = new System.Drawing.Point(5, 5);
            this.txt_Notes.Margin = new System.Windows.Forms.Padding(5);
            this.txt_Notes.Name = "txt_Notes";
            this.txt_Notes.ReadOnly = true;
            this.txt_Notes.Size = new System.Drawing.Size(114, 80);
            this.txt_Notes.TabIndex = 8;
            this.txt_Notes.Text = "";
            // 
            // GalleryRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_Notes);
            this.Controls.Add(this.panel1);
            this.Name = "GalleryRow";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Size = new System.Drawing.Size(685, 104);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GalleryRow_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Parent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail_1)).EndInit();
            this.pnl_Notes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_Thumbnail_1;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.PictureBox pic_Thumbnail_2;
        private System.Windows.Forms.PictureBox pic_Thumbnail_3;
        private System.Windows.Forms.PictureBox pic_Thumbnail_4;
        private System.Windows.Forms.Panel panel1;
        private MyGarage.Controls.Component.TitleButton cmd_Props;
        private MyGarage.Controls.Component.TitleButton cmd_View;
        private System.Windows.Forms.PictureBox img_Parent;
        private System.Windows.Forms.RichTextBox txt_Notes;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pic_Thumbnail_6;
        private System.Windows.Forms.PictureBox pic_Thumbnail_5;
        private MyGarage.Controls.Gallery.PictureCount uc_PictureCount;
        private MyGarage.Controls.Component.RoundedBox pnl_Notes;
        System.Drawing.Pen mo_BorderPen = System.Drawing.Pens.Black;
        System.Drawing.Color mo_BackColor = System.Drawing.Color.LightSkyBlue;
        private GraphicsPath mobj_Border_Path;
        private Bitmap _backBuffer;

        private void GalleryRow_Paint(object sender, PaintEventArgs e)
        {
            if (_backBuffer == null)
            {
                _backBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
                Graphics gfx = Graphics.FromImage(_backBuffer);
                gfx.Clear(System.Drawing.Color.White);

                Common.PaintRoundedRect(gfx, mobj_Border_Path, ClientRectangle, mo_BorderPen, mo_BackColor);


                gfx.Dispose();
            }
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }
      protected override void OnPaintBackground(PaintEventArgs e)
      {

      }

      protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (mobj_Border_Path != null)
            {
                mobj_Border_Path.Dispose();
                mobj_Border_Path = null;
            }

            Rectangle rctBox = new Rectangle(0, 0, Width - 2, Height - 2);
            mobj_Border_Path = Common.GetRoundedRect(rctBox, 5);
            DestroyBackBuffer();
        }
        private void DestroyBackBuffer()
        {
            if (_backBuffer != null)
            {
                _backBuffer.Dispose();
                _backBuffer = null;
            }
        }

        #region events and properties

        public event OnDataChanged_EventHandler OnDataChanged;

        MyGarage.BO.Gallery mobj_Gallery;

        public MyGarage.BO.Gallery Gallery
        {
            set { mobj_Gallery = value; Refresh(); }
            get { return mobj_Gallery; }
        }
        #endregion

        #region Methods
        private void cmd_Props_Click(object sender, EventArgs e)
        {
            
            DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_GALLERY, mobj_Gallery));

        }
        private void cmd_View_Click(object sender, EventArgs e)
        {
            Common.ShowGalleryPopup(mobj_Gallery);
        }
        internal void DataHasChanged(DCItems DCItems)
        {
            if (OnDataChanged != null)
            {
               OnDataChanged(this, DCItems);
            }
        }

        private void img_Parent_Click(object sender, EventArgs e)
        {
            switch (mobj_Gallery.ParentType)
            {
               case PARENT_TYPES.PARENT_TYPE_VEHICLE:

                    DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Gallery.ParentID));
                      
                    break;
                case PARENT_TYPES.PARENT_TYPE_TASK:
                    
                      DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, mobj_Gallery.ParentID));

                    break;




            }


        }

        #endregion

        public override void Refresh()
        {
            base.Refresh();

            lbl_Name.Text = mobj_Gallery.Name;

            uc_PictureCount.Count = mobj_Gallery.NumPictures;
            pic_Thumbnail_1.Image = mobj_Gallery.PreviewImages[0];
            pic_Thumbnail_2.Image = mobj_Gallery.PreviewImages[1];
            pic_Thumbnail_3.Image = mobj_Gallery.PreviewImages[2];
            pic_Thumbnail_4.Image = mobj_Gallery.PreviewImages[3];
            pic_Thumbnail_5.Image = mobj_Gallery.PreviewImages[4];
            pic_Thumbnail_6.Image = mobj_Gallery.PreviewImages[5];

            switch (mobj_Gallery.ParentType)
            {
                case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                    img_Parent.Image =  MyGarage.Properties.Resources.convertible_green;
                    toolTip1.SetToolTip(img_Parent, "Click to view the parent car");
                    break;
                case PARENT_TYPES.PARENT_TYPE_TASK:
                    img_Parent.Image = MyGarage.Properties.Resources.gear;
                    toolTip1.SetToolTip(img_Parent, "Click to view the parent task");
                    break;
            
            
            
            
            }


            if (mobj_Gallery.Notes.Length > 0)
            {
                pnl_Notes.Visible = true;
                try
                {
                    txt_Notes.Rtf = mobj_Gallery.Notes;
                }
                catch 
                {
                    txt_Notes.Text = mobj_Gallery.Notes;
                }             
            }
            else
            {
                pnl_Notes.Visible = false;
            }

            toolTip1.SetToolTip(cmd_Props,"Gallery Properties");
            toolTip1.SetToolTip(cmd_View, "View Gallery pictures in a new window");




        }


        #region boring win controls code
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void img_Parent_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(img_Parent, mobj_Gallery.ParentDescription);
        }
        #endregion
    }
}
