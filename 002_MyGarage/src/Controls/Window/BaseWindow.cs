/*
 * Draws a rounded, outlined window with an optional gradient title bar, caption and icon, and
 * keeps the drawing in an off-screen bitmap. SetWindowArea builds the window and title paths from
 * the current size. The paint handler renders those paths into the bitmap only when it is null,
 * then copies the bitmap to the screen. Setters and resizing call DestroyBackBuffer, which
 * disposes the bitmap and invalidates so that the next paint redraws it. Data change notices go
 * out through OnDataChanged via DataHasChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	public partial class BaseWindow : UserControl
	{

		internal Int32 mi_Margin = 2;
		internal Int32 mi_Padding = 4; // the window's area padded

		private string mstr_Caption = "Caption";
		private bool mb_ShowTitleBar = true;

		private Image mimg_IconImage;

		private Int32 mi_Radius = 8;
		internal Int32 mi_TitleHeight = 28;
		internal Color TitleColour1 = SystemColors.ActiveCaption;
		internal Color TitleColour2 = SystemColors.GradientActiveCaption;

		/// <summary>
		/// These paths are rebuilt by SetWindowArea on construction and on every resize, and the
		/// paint code reads them.
		/// </summary>
		private GraphicsPath mobj_WindowArea;
		private GraphicsPath mobj_TitleArea;
		private RectangleF mobj_WindowRectangle;

		/// <summary>
		/// Null means the cached drawing is stale and must be rebuilt on the next paint.
		/// </summary>
		private Bitmap _backBuffer;

		private OnDataChanged_EventHandler mobj_OnDataChanged;
		/// <summary>
		/// The custom accessors keep the combined delegate in a private field, so DataHasChanged
		/// can test it for null and invoke it directly.
		/// </summary>
		public event OnDataChanged_EventHandler OnDataChanged
		{
			add {
				mobj_OnDataChanged = (OnDataChanged_EventHandler)Delegate.Combine(mobj_OnDataChanged, value);
			}
			remove {
				mobj_OnDataChanged = (OnDataChanged_EventHandler)Delegate.Remove(mobj_OnDataChanged, value);
			}
		}

		public bool ShowTitleBar
		{
			get { return mb_ShowTitleBar; }
			set {
				mb_ShowTitleBar = value;
				if (mb_ShowTitleBar) {
					// With the defaults, the top padding is 4 + 28 = 32 so child controls sit
					// below the title bar, and the bottom padding is 8.
					this.Padding = new Padding(mi_Padding, mi_Padding + mi_TitleHeight, mi_Padding, mi_Padding + mi_Padding);
				} else {
					this.Padding = new Padding(mi_Padding, mi_Padding, mi_Padding, mi_Padding + mi_Padding);
				}
				DestroyBackBuffer();
			}
		}

		public string Caption
		{
			get { return mstr_Caption; }
			set {
				mstr_Caption = value;
				DestroyBackBuffer();
			}
		}

		public Image IconImage
		{
			get { return mimg_IconImage; }
			set {
				// A null value is ignored, so this property cannot clear an icon once it is set.
				if (value != null) {
					mimg_IconImage = value;
					DestroyBackBuffer();
				}
			}
		}

		public BaseWindow()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			// this call is required by the windows.forms designer.
			InitializeComponent();
			// add any initialisation after the initializecomponent() call
			this.Padding = new Padding(mi_Padding, mi_Padding + mi_TitleHeight, mi_Padding, mi_Padding);

			// The paths must exist before the first paint, because the paint code draws them
			// without checking.
			SetWindowArea();
		}

		private void MyControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (_backBuffer == null) {
				// The bitmap is sized to the client area and is reused until DestroyBackBuffer
				// clears it.
				_backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
				Graphics g = Graphics.FromImage(_backBuffer);
				PaintBorder(g);
				PaintTitleBar(g);
				g.Dispose();
			}
			e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
		}

		private void PaintBorder(Graphics o_Graphics)
		{
			Pen apen = Pens.Black;
			o_Graphics.FillRegion(Brushes.White, new Region(mobj_WindowArea));
			o_Graphics.DrawPath(apen, mobj_WindowArea);
		}

		/// <summary>
		/// The path runs from an arc at the top-left corner to an arc at the top-right corner. It
		/// then goes down the right edge to i_Height and across to x = mi_Margin, and CloseFigure
		/// joins it back to the start. A radius of 8 gives 16-pixel corner boxes.
		/// </summary>
		private GraphicsPath GetTitleBarRect(RectangleF BaseRect, Single Radius, Int32 i_Height)
		{
			Single Diameter = Radius + Radius;
			RectangleF TopLeftCorner = new RectangleF(BaseRect.Location, new SizeF(Diameter, Diameter));

			GraphicsPath Path = new GraphicsPath();
			Path.AddArc(TopLeftCorner, 180, 90);
			TopLeftCorner.X = BaseRect.Right - Diameter;
			Path.AddArc(TopLeftCorner, 270, 90);
			Path.AddLine((Single)BaseRect.Right, Radius, (Single)BaseRect.Right, (Single)(i_Height));
			Path.AddLine((Single)BaseRect.Right, (Single)(i_Height), (Single)(mi_Margin), (Single)(i_Height));
			Path.CloseFigure();

			return Path;
		}

		private void PaintTitleBar(Graphics o_Graphics)
		{
			if (ShowTitleBar) {

				LinearGradientMode aLinearGradientMode = LinearGradientMode.Horizontal;

				// The brush spans the whole control, so the two colours blend from left to right
				// across the title.
				LinearGradientBrush aLinearGradientBrush = new LinearGradientBrush(new RectangleF(mi_Margin, mi_Margin, this.Width - mi_Margin - mi_Margin, this.Height - mi_Margin - mi_Margin), TitleColour1, TitleColour2, aLinearGradientMode);

				o_Graphics.FillRegion(aLinearGradientBrush, new Region(mobj_TitleArea));
				o_Graphics.DrawPath(new Pen(Color.Black), mobj_TitleArea);

				// draw icon
				if (mimg_IconImage != null) {
					// The icon is drawn 28 pixels square at x = 7, so the caption starts at x =
					// 40. The caption's top is the title height / 2 minus the font height / 2,
					// which centres it vertically.
					o_Graphics.DrawImage(mimg_IconImage, new Rectangle(mi_Margin + 5, mi_Margin, 28, 28));
					o_Graphics.DrawString(mstr_Caption, SystemFonts.CaptionFont, Brushes.White, 40, mi_TitleHeight / 2 - SystemFonts.CaptionFont.Height / 2);
				} else {
					o_Graphics.DrawString(mstr_Caption, SystemFonts.CaptionFont, Brushes.White, 10, mi_TitleHeight / 2 - SystemFonts.CaptionFont.Height / 2);
				}
			}
		}

		private void BaseWindow_Resize(object sender, EventArgs e)
		{
			SetWindowArea();
		}

		private void SetWindowArea()
		{
			DestroyBackBuffer();
			// Subtracting 1 keeps the right and bottom border lines inside the control. For
			// example, a width of 325 with a margin of 2 gives a rectangle 320 wide.
			mobj_WindowRectangle = new RectangleF(mi_Margin, mi_Margin, this.Width - 1 - mi_Margin - mi_Margin, this.Height - 1 - mi_Margin - mi_Margin);
			mobj_WindowArea = MyGarage.General.Common.GetRoundedRect(mobj_WindowRectangle, mi_Radius);
			mobj_TitleArea = GetTitleBarRect(new RectangleF(mi_Margin, mi_Margin, this.Width - 1 - mi_Margin - mi_Margin, this.Height - 1 - mi_Margin - mi_Margin), mi_Radius, mi_TitleHeight);
		}

		private void BaseWindow_SizeChanged(object sender, EventArgs e)
		{
			DestroyBackBuffer();
			base.OnSizeChanged(e);
		}

		private void BaseWindow_Load(object sender, EventArgs e)
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// so that we can see the transparent background
			this.BackColor = Color.Transparent;
			base.OnPaintBackground(e);
		}

		internal void DataHasChanged(DCItems _DCItems)
		{
			// The event is raised only for a non-empty item list and only when there is at least
			// one subscriber.
			if (_DCItems != null && _DCItems.Count > 0 && mobj_OnDataChanged != null) {
				mobj_OnDataChanged(this, _DCItems);
			}
		}

		internal void DestroyBackBuffer()
		{
			// Invalidate is called only when a bitmap existed, so repeated calls do not trigger
			// extra repaints.
			if (_backBuffer != null) {
				_backBuffer.Dispose();
				_backBuffer = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// This virtual method does nothing here, so derived windows can override it to react to
		/// data changes.
		/// </summary>
		public virtual void UpdateFromDataChanged(DCItems DCItems)
		{

		}
	}
}
