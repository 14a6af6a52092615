/*
 * Tree navigation panel captioned "Price Guide Values" that fills itself with price guides. The
 * Load event calls Refresh once, and Refresh reloads the guides through LoadPriceGuides before
 * running the base refresh; the constructor only stores the parent FormSet.
 */
using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
    public class Navi_Values2 : Navi_Tree
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private void Navi_Values2_Load(object sender, System.EventArgs e)
        {
            Caption = "Price Guide Values";

            Refresh();
        }

        public override void Refresh()
        {
            //Table
            LoadPriceGuides();
            // The guides are loaded before the base refresh runs, so that refresh sees the new
            // data.
            base.Refresh();
        }

        #region Constructors and Destructors
        public Navi_Values2(FormSet _Parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Constructor only
            this.FormSet = _Parent;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Navi_Values2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 463);
            this.Name = "Navi_Values2";
            this.Text = "Navi";
            this.Load += new System.EventHandler(this.Navi_Values2_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
