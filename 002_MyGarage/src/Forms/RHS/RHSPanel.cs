using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGarage.BO;
using MyGarage.Forms;

namespace MyGarage.Forms.RHS
{
	/// <summary>
	/// Plain borderless base form for right-hand panels. It is double buffered, and KeyPreview lets
	/// the form see key presses before the focused control does.
	/// </summary>
    public class RHSPanel : MyGarage.Forms.SharedForm 
    {
        public delegate void FormVisibilityChanged_EventHandler(object sender, bool Visible);

        private FormSet moobj_FormSet = null;  // Each panel needs to know who owns it so that it
                                         // can manage its own visible state.

		#region MEMBER VARIABLES
		/// <summary>
		/// This field is not set in this class. Derived panels manage it.
		/// </summary>
		protected		bool Loaded;
		private string mstr_Caption = "Caption";
		#endregion

		//===============================================
		public RHSPanel()
		{
			InitializeComponent();
		}

        public FormSet FormSet
        {
            set
            {
                moobj_FormSet = value;
            }
            get
            {
                return moobj_FormSet;
            }
        }

		//===============================================
		public string Caption
		{
			get	{ return mstr_Caption;	}
			set	{ mstr_Caption = value;	}
		}

		//===================================
		public virtual void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
		}

        public virtual void DataChangeNew(DCItem DataChanged)
        {
        }

        /// <summary>
        /// FormSet must be assigned before this is called. The panel is shown first, and then its
        /// owner is told it is visible.
        /// </summary>
        public new virtual void Show()
        {
            MyGarage.Main.ShowSubForm(this);
            moobj_FormSet.SetPanelVisible(this, true);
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
