using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvoVex
{
	/// <summary>
	/// Summary description for BaseControl.
	/// </summary>
	public class BaseControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created by derived controls in their paint code when null, and cleared here whenever it
		/// goes stale.
		/// </summary>
		internal System.Drawing.Bitmap	_backBuffer;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					if (_backBuffer != null)
					{
						_backBuffer.Dispose();
					}
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion

		public BaseControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Invalidate only when a bitmap was dropped, so the control repaints and rebuilds it.
		/// </summary>
		internal void DestroyBackBuffer ()
		{
			if (_backBuffer != null)
			{
				_backBuffer.Dispose();
				_backBuffer = null;
				Invalidate();
			}
		}

		/// <summary>
		/// The size changed, so the cached bitmap no longer fits and must be rebuilt.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			DestroyBackBuffer();
		}
	}
}
