/*
 * A user control that shows its colour as a horizontal line drawn across a panel, with a button
 * that opens a colour dialog. The dialog starts on the current colour. Confirming it stores the
 * new colour, repaints the panel and raises Validated so the host can read Color. Cancelling
 * changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoVex
{
    public partial class LineColourSelection : UserControl
    {
        Color mo_Colour = Color.Black;

        public LineColourSelection()
        {
            InitializeComponent();
        }

        public Color Color
        {
            get
            {
                return mo_Colour;
            }

            set
            {
                mo_Colour = value;
            }
        }

        private void LineColourSelection_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
 
        }

        private void cmd_Select_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = mo_Colour;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                mo_Colour = colorDialog1.Color;
                panel1.Invalidate();
                this.OnValidated(new EventArgs());

            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

            Pen aPen = new Pen(mo_Colour);
            // The line is drawn at half the control's height, inset 2 pixels from each side of the
            // panel.
            Point p1 = new Point(2, this.Height / 2);
            Point p2 = new Point(panel1.Width - 2,this.Height / 2);

            e.Graphics.DrawLine(aPen, p1, p2);

        }
    }
}
