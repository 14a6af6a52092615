namespace MyGarage.Controls.Component
{
    partial class NaviButton
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imglst_icons;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NaviButton));
            this.imglst_icons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imglst_icons
            // 
            this.imglst_icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglst_icons.ImageStream")));
            this.imglst_icons.TransparentColor = System.Drawing.Color.Transparent;
            this.imglst_icons.Images.SetKeyName(0, "photo_scenery.ico");
            this.imglst_icons.Images.SetKeyName(1, "gear.ico");
            this.imglst_icons.Images.SetKeyName(2, "convertible_blue.ico");
            this.imglst_icons.Images.SetKeyName(3, "gauge.ico");
            this.imglst_icons.Images.SetKeyName(4, "home.ico");
            this.imglst_icons.Images.SetKeyName(5, "row.ico");
            this.imglst_icons.Images.SetKeyName(6, "link.ico");
            this.imglst_icons.Images.SetKeyName(7, "clipboard.ico");
            this.imglst_icons.Images.SetKeyName(8, "money2.ico");
            this.imglst_icons.Images.SetKeyName(9, "id_card2.ico");
            this.imglst_icons.Images.SetKeyName(10, "scroll.ico");
            this.imglst_icons.Images.SetKeyName(11, "id_cards.ico");
            // 
            // NaviButton
            // 
            this.Size = new System.Drawing.Size(200, 38);
            this.MouseLeave += new System.EventHandler(this.NaviButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NaviButton_Paint);
            this.Click += new System.EventHandler(this.NaviButton_Click);
            this.Resize += new System.EventHandler(this.NaviButton_Resize);
            this.MouseEnter += new System.EventHandler(this.NaviButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
