/*
 * Draws a borderless form with its own rounded white body, black outline and gradient title bar
 * carrying an optional icon and caption. SetWindowArea builds the outline and title paths from the
 * current size. Paint renders them once into a cached bitmap and then only copies that bitmap to
 * the screen. Resize throws the bitmap away, so the next paint rebuilds both the paths and the
 * image. Background painting is suppressed, and the form also swaps report forms through its
 * FormSet.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using MyGarage.Forms.RHS;
#endregion

namespace MyGarage.Forms
{
	/// <summary>
	/// Derived forms can override DataChanged, and FormSet is protected so only this class and
	/// derived forms can assign it.
	/// </summary>
	public class NAVIForm : System.Windows.Forms.Form
	{
		#region MEMBER VARIABLES
		private System.ComponentModel.IContainer components;
		internal ToolTip o_toolTip;

		/// <summary>
		/// Inset of the drawn outline from the form edges, in pixels.
		/// </summary>
		private int				mi_Margin				= 2;
		private int				mi_Padding				= 5;
		private string			mstr_Caption			= "Caption";
		private bool			mb_ShowTitleBar			= true;
		private int				mi_Radius				= 8;
		/// <summary>
		/// The title height matches the 28-pixel icon drawn in PaintTitleBar.
		/// </summary>
		private int				mi_TitleHeight			= 28;
		private Image			mimg_IconImage;
		private FormSet			mobj_ParentFormSet;
		/// <summary>
		/// Both paths are rebuilt by SetWindowArea and read by PaintBorder and PaintTitleBar.
		/// </summary>
		private GraphicsPath	mobj_WindowArea;
		private GraphicsPath	mobj_TitleArea;
		private RectangleF		mobj_WindowRectangle;
		/// <summary>
		/// Report form currently shown; ShowReport closes it before opening a new one.
		/// </summary>
		private RHS.Reports			m_frmReports;
		#endregion

		//===============================================
		public NAVIForm()
		{
			InitializeComponent();
			ResizeRedraw = true;				// Must have this property true in order to recalc the WindowArea
			
			// The top padding reserves the title bar, so with the defaults it is 5 + 28 = 33 on
			// top and 5 on the other sides, keeping docked children below the bar.
			Padding = new System.Windows.Forms.Padding(mi_Padding, mi_Padding + mi_TitleHeight, mi_Padding, mi_Padding);
			
			// Builds the paths for the initial size so they exist before the first paint.
			SetWindowArea();
		}

		//===============================================
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region WINDOWS_FORM_CODE
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			o_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// NAVIForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NAVIForm";
			this.Load += new System.EventHandler(this.NAVIForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.NAVIForm_Paint);
			this.Resize += new System.EventHandler(this.NAVIForm_Resize);
			this.ResumeLayout(false);
		}

		//===============================================
		private void NAVIForm_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Cached rendering of the whole client area; null means it must be rebuilt.
		/// </summary>
		Bitmap	_backBuffer;
		//===============================================
		private void NAVIForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The bitmap is rebuilt only after Resize clears it, so repeated paints just copy it.
			if(_backBuffer == null)
			{
				// The paths must match the new size before PaintBorder and PaintTitleBar use them.
				SetWindowArea();

				//	Create a new buffer
				_backBuffer	= new Bitmap(ClientSize.Width, ClientSize.Height);

				//	Paint off-screen buffer
				Graphics	g	= Graphics.FromImage(_backBuffer);
				// Clearing to the BackColor makes the corners outside the rounded path blend with
				// the form.
				g.Clear(SystemColors.InactiveCaptionText);
				PaintBorder(g);
				PaintTitleBar(g);
				g.Dispose();
			}
			
			//	Paint the on-screen instance
			e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
		}

		//===============================================
		public void DoPaint_NoLongerused()
		{
			// Draws straight to the screen without the bitmap, so the next Paint draws over
			// anything drawn here.
			SetWindowArea();

			Graphics	o_Graphics;
			o_Graphics = this.CreateGraphics();

			PaintBorder(o_Graphics);
			PaintTitleBar(o_Graphics);

			o_Graphics.Dispose();
		}

		#region PROPERTIES
		//===============================================
		protected FormSet FormSet
		{
			get { return mobj_ParentFormSet; }
			set	{ mobj_ParentFormSet = value; }
		}

		//===============================================
		public bool ShowTitleBar
		{
			get	
			{	
				return mb_ShowTitleBar;
			}
			set
			{
				mb_ShowTitleBar = value;	

				// With the title bar hidden, the top padding drops from 33 to 5. The bottom
				// padding becomes 10 either way.
				if(mb_ShowTitleBar)
					Padding = new System.Windows.Forms.Padding(mi_Padding, mi_Padding + mi_TitleHeight, mi_Padding, mi_Padding * 2); 
				else
					Padding = new System.Windows.Forms.Padding(mi_Padding, mi_Padding, mi_Padding, mi_Padding * 2);			
			}
		}

		//===============================================
		public string Caption
		{
			get	{ return mstr_Caption;	}
			set	{ mstr_Caption = value;	}
		}

		//===============================================
		public Image IconImage
		{
			get{ return mimg_IconImage;}
			set{ mimg_IconImage = value;}
		}
		#endregion

		//===============================================
		private void PaintBorder(Graphics o_Graphics)
		{
			// The body is filled first and then outlined, so the black stroke stays on top.
			o_Graphics.FillRegion(Brushes.White, new Region(mobj_WindowArea));
			o_Graphics.DrawPath(Pens.Black, mobj_WindowArea);
		}
		
		//===============================================
		private GraphicsPath GetRoundedRect(RectangleF BaseRect, float Radius)
		{
			// Radius 8 gives a 16x16 arc box. That box is moved from top left to top right, bottom
			// right and bottom left, each corner adding a 90-degree arc.
			float	f_Diameter	= Radius * 2.0F;
			SizeF	o_SizeF		= new SizeF(f_Diameter, f_Diameter);
			RectangleF o_ArcRect  = new RectangleF(BaseRect.Location, o_SizeF);
			GraphicsPath o_Path = new GraphicsPath();
		
			// top left  
			o_Path.AddArc(o_ArcRect, 180, 90);
		
			// top right 
			o_ArcRect.X = BaseRect.Right - f_Diameter;
			o_Path.AddArc(o_ArcRect, 270, 90);
		
			// bottom right 		
			o_ArcRect.Y = BaseRect.Bottom - f_Diameter;
			o_Path.AddArc(o_ArcRect, 0, 90);
		
			// bottom left 
			o_ArcRect.X = BaseRect.Left;
			o_Path.AddArc(o_ArcRect, 90, 90);
		
			// Closing the figure joins the bottom-left arc back to the top-left arc, which forms
			// the straight left edge.
			o_Path.CloseFigure();
		
			return o_Path;
		}

		//===============================================
		private GraphicsPath GetTitleBarRect(RectangleF BaseRect, float Radius, int i_Height)
		{
			float	f_Diameter	= Radius * 2.0F;
			SizeF	o_SizeF		= new SizeF(f_Diameter, f_Diameter);
			RectangleF o_ArcRect  = new RectangleF(BaseRect.Location, o_SizeF);
			GraphicsPath o_Path = new GraphicsPath();
		
			// top left  
			o_Path.AddArc(o_ArcRect, 180, 90);
		
			// top right 
			o_ArcRect.X = BaseRect.Right - f_Diameter;
			o_Path.AddArc(o_ArcRect, 270, 90);
		
			// bottom right 		
			o_Path.AddLine(BaseRect.Right, Radius, BaseRect.Right, i_Height);
		
			// bottom left 
			o_Path.AddLine(BaseRect.Right, i_Height, mi_Margin, i_Height);
		
			// The right-edge line starts at y = Radius and the bottom line ends at x = mi_Margin,
			// both absolute values. Closing then draws the left edge back up to the top-left arc.
			o_Path.CloseFigure();
		
			return o_Path;
		}

		//===============================================
		private void BaseWindow_Load(object sender, System.EventArgs e)
		{
		}

		//===============================================
		private void PaintTitleBar(Graphics o_Graphics)
		{
			if(ShowTitleBar)
			{
				LinearGradientMode mode = LinearGradientMode.Horizontal;
				// The gradient box spans the whole form inside the margins, but only the title
				// region is filled with it.
				LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(mi_Margin, mi_Margin, 
											Width - mi_Margin - mi_Margin, Height - mi_Margin - mi_Margin),
											SystemColors.ActiveCaption, SystemColors.GradientActiveCaption, mode);
			
				o_Graphics.FillRegion(brush, new Region(mobj_TitleArea));
				o_Graphics.DrawPath(new Pen(Color.Black), mobj_TitleArea);			
			
				if (mimg_IconImage!=null)
				{
					// The icon sits at x = 7 and the caption at x = 40 to clear it, or at x = 10
					// with no icon. The caption is centred vertically at 14 minus half the font
					// height.
					o_Graphics.DrawImage(mimg_IconImage, new Rectangle(mi_Margin + 5, mi_Margin, 28, 28));
					o_Graphics.DrawString(mstr_Caption, SystemFonts.CaptionFont, Brushes.White, 40, mi_TitleHeight/2 - SystemFonts.CaptionFont.Height/2);
				}
				else
					o_Graphics.DrawString(mstr_Caption, SystemFonts.CaptionFont, Brushes.White, 10, mi_TitleHeight/2 - SystemFonts.CaptionFont.Height/2);
			}
		}

		//===============================================
		private void SetWindowArea()
		{
			//////////////////////////////////////
			//	What is the Parent width
			//////////////////////////////////////
			int i_Width = 0;
			
			// When the form has a parent, the outline uses the parent's width instead of the
			// form's own.
			if(Parent != null)
				i_Width = Parent.Width;
			else
				i_Width = Width;

			// The extra 1 keeps the right and bottom strokes inside the bitmap. For example, width
			// 292 gives a rectangle 292 - 1 - 4 = 287 wide.
			mobj_WindowRectangle = new RectangleF(mi_Margin, mi_Margin, i_Width - 1 - mi_Margin - mi_Margin, Height - 1 - mi_Margin - mi_Margin);
			mobj_WindowArea = GetRoundedRect(mobj_WindowRectangle, mi_Radius);
			mobj_TitleArea = GetTitleBarRect(new RectangleF(mi_Margin, mi_Margin, i_Width - 1 - mi_Margin - mi_Margin, Height - 1 - mi_Margin - mi_Margin), mi_Radius, mi_TitleHeight);
		}

		//===================================
		internal void ShowReport(REPORT_DEFINITION _Which, params object[] _Parameters)
		{
			// FormSet must be assigned before this is called, because both branches go through it.
			if(m_frmReports != null)
				this.FormSet.CloseForm(m_frmReports);
			m_frmReports = (RHS.Reports)this.FormSet.DisplayRHS(formSet_RHS.Reports, true);
			m_frmReports.ShowReport(_Which, _Parameters);
		}

		//===================================
		private void NAVIForm_Resize(object sender, EventArgs e)
		{
			//	Throw away the backbuffer because of resizing
			if(_backBuffer != null)
			{
				// Releases the old bitmap, and null makes the next Paint rebuild it at the new
				// size.
				_backBuffer.Dispose();
				_backBuffer = null;
			}
		}

		//===================================
		public virtual void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
		}

		//===================================
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			//	It's being taken care of in Paint
		}
	}
}
