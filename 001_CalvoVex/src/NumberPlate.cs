/*
 * Draws a number plate as a cached bitmap: a background image chosen by Style, with the
 * registration text centred over it. It also lets the user edit that text in an overlaid text box.
 * Changing Style or Registration calls DestroyBackBuffer, and the bitmap is rebuilt whenever
 * _backBuffer is null. When the control gains focus and ReadOnly is false, the text box is shown
 * and painting stops; on leaving, the text is copied back to Registration and focus passes on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoVex
{
  public partial class NumberPlate : BaseControl
  {
    enum Styles
    {
      YELLOW,
      WHITE,
      BLACK
    }

    /// <summary>
    /// Holds a Styles value as an int: 0 is yellow, 1 is white and 2 is black.
    /// </summary>
    private int mi_Style = 0;
    private Brush mo_ForeBrush = Brushes.Blue;
    private Image mimg_Background;
    private string mstr_Registration = "ABC123D";
    private bool mb_IsEditing = false;
    private bool mb_IsReadOnly = true;
    private bool mb_ShiftPressed = false;

    public NumberPlate()
    {
      InitializeComponent();
      // Sets the height to the font's point size, rounded to a whole number.
      Height = Convert.ToInt16(Font.Size);

      Style = 0;

      txt_Edit.Location = new Point(0, 0);
    }

    public string Registration
    {
      get { return mstr_Registration; }
      set { mstr_Registration = value; DestroyBackBuffer(); }
    }

    public int Style
    {
      get { return mi_Style; }
      set
      {
        mi_Style = value;

        DestroyBackBuffer();
        // Values outside 0 to 2 match no case, so the previous image and brush stay in use.
        switch ((Styles)mi_Style)
        {
          case Styles.BLACK:
            mimg_Background = Properties.Resources.numberplate_black;
            mo_ForeBrush = Brushes.White;
            break;

          case Styles.YELLOW:
            mimg_Background = Properties.Resources.numberplate_yellow;
            mo_ForeBrush = Brushes.Black;
            break;

          case Styles.WHITE:
            mimg_Background = Properties.Resources.numberplate_white;
            mo_ForeBrush = Brushes.Black;
            break;
        }
      }
    }

    public int NextStyle()
    {
      // Style++ runs the setter with the next value, so from 2 the setter first receives 3, which
      // matches no case, and then 0.
      Style++;
      if (Style > 2)
      {
        Style = 0;
      }
      DestroyBackBuffer();

      return Style;
    }

    private void NumberPlate_Paint(object sender, PaintEventArgs e)
    {
      // While editing, nothing is drawn, so only the text box shows.
      if (!mb_IsEditing)
      {
        // The bitmap is built only when _backBuffer is null and is reused by later paints.
        if (_backBuffer == null)
        {
          _backBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
          Graphics gfx = Graphics.FromImage(_backBuffer);
          // Prepare surface
          Font textFont;
          textFont = this.Font;
          Rectangle textBounds = new Rectangle(0, 0, this.Width, this.Height);
          StringFormat textFormat = new StringFormat();
          textFormat.Alignment = StringAlignment.Center;

          // Image
          gfx.DrawImage(mimg_Background, 0, 0, Width, Height);

          // Text
          SizeF size = gfx.MeasureString(mstr_Registration, textFont);
          // The font is reduced by one point once; the text is not measured again after that.
          if (size.Width > textBounds.Width)
          {
            textFont = new Font(textFont.FontFamily, textFont.Size - 1, textFont.Style);
          }
          gfx.DrawString(mstr_Registration, textFont, mo_ForeBrush, textBounds, textFormat);

          textFormat.Dispose();
          gfx.Dispose();
        }

        e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
      }
    }

    /// <summary>
    /// Left empty so the background is not erased before the back buffer is drawn over it.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    private void NumberPlate_Load(object sender, EventArgs e)
    {

    }

    public bool ReadOnly
    {
      get { return mb_IsReadOnly; }
      set { mb_IsReadOnly = value; }
    }

    private void NumberPlate_SizeChanged(object sender, EventArgs e)
    {
      txt_Edit.Size = new Size(Width, Height - 2);
    }

    private void NumberPlate_Enter(object sender, EventArgs e)
    {
      // When ReadOnly is true, entering does not start editing and the plate just takes focus.
      if (!mb_IsReadOnly)
      {
        txt_Edit.Text = Registration;
        txt_Edit.Size = new Size(Width, Height - 2);
        txt_Edit.Visible = true;
        mb_IsEditing = true;
        txt_Edit.Focus();
      }
    }

    private void NumberPlate_Leave(object sender, EventArgs e)
    {
      if (mb_IsEditing)
      {
        // Assigning through Registration also destroys the back buffer.
        Registration = txt_Edit.Text;
        txt_Edit.Visible = false;
        mb_IsEditing = false;
        DestroyBackBuffer();

        // Focus moves forward, or backward when mb_ShiftPressed is set, so the plate gives up
        // focus once editing ends, unless another control has already taken focus.
        Control nextControl = ParentForm != null ? ParentForm.GetNextControl(this, !mb_ShiftPressed) : null;
        // Moves focus only when no control is active, or when focus is still on this plate or on a
        // container that holds it.
        if (nextControl != null && (ParentForm.ActiveControl == null || ParentForm.ActiveControl == this || ParentForm.ActiveControl.Contains(this)))
        {
          nextControl.Focus();
        }
      }
    }
  }
}
