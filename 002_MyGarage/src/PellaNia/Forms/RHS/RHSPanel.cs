using System.Drawing;
using System.Windows.Forms;

using PellaNia.Forms.NaviPanel;
using MyGCore.Data;

namespace PellaNia.Forms.RHS
{
	/// <summary>
	/// Plain borderless base form for right-hand panels. It is double buffered, and KeyPreview lets
	/// the form see key presses before the focused control does.
	/// </summary>
	public class RHSPanel : System.Windows.Forms.Form
	{
		#region MEMBER VARIABLES
		/// <summary>
		/// This field is not set in this class. Derived panels manage it.
		/// </summary>
		protected		bool Loaded;
		private		FormSet mobj_ParentFormSet;
		private string mstr_Caption = "Caption";
		#endregion

		//===============================================
		public RHSPanel()
		{
			InitializeComponent();
		}

		#region PROPERTIES
		//===============================================
		protected	FormSet FormSet
		{
			get { return mobj_ParentFormSet; }
			set	{ mobj_ParentFormSet = value; }
		}

		//===============================================
		public string Caption
		{
			get	{ return mstr_Caption;	}
			set	{ mstr_Caption = value;	}
		}
		#endregion

		//===================================
		public virtual void DataChanged(PellaNia.DataChanged.DCItems DCItems)
		{
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// components is never assigned in InitializeComponent, so this check keeps Dispose
				// from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RHSPanel
			// 
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "RHSPanel";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
