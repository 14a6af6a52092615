/*
 * Draws a panel as a navigation button: a vertical gradient fill, a 32x32 icon from the image list
 * at the left and a caption beside it. SetColours picks the gradient colours from the Active flag
 * and the hover flag. Setting Caption, Active or an in-range IconIndex, a mouse enter or leave,
 * and each Paint event all redraw the button through PaintButton. Background painting is turned
 * off, and every resize sets the height back to 38.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
    public partial class NaviButton : Panel
    {

        public NaviButton()
        {
            InitializeComponent();
            Dock = DockStyle.Bottom;
            BorderStyle = BorderStyle.FixedSingle;
            PaintButton();
        }

        /// <summary>
        /// These starting colours stay in use until Active is set or the mouse first enters,
        /// because only then does SetColours run.
        /// </summary>
        Color ColourTop = Color.LightCyan;
        Color ColourBottom = Color.White;

        string mstr_Text = "Navi Button";
        public Font Font = SystemFonts.CaptionFont;
        public Image Image { get { return imglst_icons.Images[IconIndex]; } }
        int mi_IconIndex;

        public int IconIndex
        {
            get { return mi_IconIndex; }
            set
            {
                // A value that is not below the image count is ignored, so the previous index and
                // the drawing stay as they were.
                if (value < imglst_icons.Images.Count)
                {
                    mi_IconIndex = value;
                    PaintButton();
                }
            }
        }

        bool mb_Active;
        public bool Active
        {
            get { return mb_Active; }

            set
            {
                mb_Active = value;
                SetColours();
                PaintButton();
            }
        }

        private void NaviButton_Paint(object sender, PaintEventArgs e)
        {
            PaintButton();
        }

        public string Caption
        {
            get { return mstr_Text; }

            set
            {
                mstr_Text = value;
                PaintButton();
            }
        }
        bool mb_MouseIn;

        private void NaviButton_MouseEnter(object sender, EventArgs e)
        {
            mb_MouseIn = true;
            SetColours();
            PaintButton();
        }

        private void NaviButton_MouseLeave(object sender, EventArgs e)
        {
            mb_MouseIn = false;
            SetColours();
            PaintButton();
        }

        /// <summary>
        /// Draws straight onto the control with CreateGraphics. The icon's top is Height/2 - 16,
        /// which is 3 at the fixed height of 38. The caption starts at x = 36, just past the icon's
        /// right edge at 34, and is centred by subtracting half the font height.
        /// </summary>
        private void PaintButton()
        {
            LinearGradientMode gradient_mode = LinearGradientMode.Vertical;
            LinearGradientBrush gradient_brush =
                new LinearGradientBrush(new RectangleF(0f, 0f, this.Width, this.Height), ColourTop, ColourBottom, gradient_mode);

            Graphics curgraph = this.CreateGraphics();
            curgraph.FillRectangle(gradient_brush, this.DisplayRectangle);



            //- The Font

            curgraph.DrawString(mstr_Text, Font, Brushes.Black, 36, this.Height / 2 - Font.Height / 2);
            //- The Image
            curgraph.DrawImage(imglst_icons.Images[mi_IconIndex], new Rectangle(2, this.Height / 2 - 16, 32, 32));

            //-Dispose
            curgraph.Dispose();
        }

        private void NaviButton_Click(object sender, EventArgs e)
        {
        }

        private void NaviButton_Resize(object sender, EventArgs e)
        {
            // Fixes the height at the designer's 38 whatever size docking asks for, so the icon
            // and caption positions stay as planned.
            Height = 38;
        }

        private void SetColours()
        {
            // There are four cases. Active and hovered gives orange to white. Active only gives
            // peach to orange. Hovered only gives white to orange. Neither gives cornflower blue
            // to white.
            if (Active)
            {
                if (mb_MouseIn)
                {
                    ColourTop = Color.Orange;
                    ColourBottom = Color.White;
                }
                else
                {
                    ColourTop = Color.PeachPuff;
                    ColourBottom = Color.Orange;
                }
            }
            else
            {
                if (mb_MouseIn)
                {
                    ColourTop = Color.White;
                    ColourBottom = Color.Orange;
                }
                else
                {
                    ColourTop = Color.CornflowerBlue;
                    ColourBottom = Color.White;
                }
            }
        }
        /// <summary>
        /// Leaving this empty stops the default background fill, so the gradient drawn by
        /// PaintButton is the only fill.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //NOP
        }
    }
}
