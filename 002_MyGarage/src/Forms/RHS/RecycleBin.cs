using System.Drawing;
using System.Windows.Forms;
using MyGarage.BO;
using System.ComponentModel;
using MyGCore;
using MyGarage;
using MyGarage.General;
using MyGarage.Controls.Window;
using MyGarage.Controls.Combos;
using MyGarage.RO;
using MyGarage.DC;

namespace MyGarage.Forms.RHS
{
	/// <summary>
	///    RHS Panel that displays the Recycle Bin
	/// </summary>
	public class RecycleBin : RHSPanel
	{
		#region Member Variables

		private int mi_ID = 0;
		private BO.RecycleBin mobj_RecycleBin = null;
		private System.ComponentModel.IContainer components;
		private RecycleBinGrid uc_RecycleBin;

		#endregion	// Member Variables

		#region Constructors

		/// <summary>
		///   Initialise a new Instance of Recycle Bin
		/// </summary>
		public RecycleBin(FormSet _Parent)
		{
			this.FormSet = _Parent;
			InitializeComponent();
			// A restore is told to the whole program, like every other change.
			this.uc_RecycleBin.OnDataChanged += delegate (object source, MyGarage.DataChanged.DCItems DCItems) { this.FormSet.MainForm.DataChanged(DCItems); };
		}

		#endregion	// Constructors

		/// <summary>
		/// Hides Control.Show, so the bin is only reloaded when called through a RecycleBin
		/// reference.
		/// </summary>
		public new void Show()
		{
			// Load Recycle Bin
			mobj_RecycleBin = new BO.RecycleBin();
			// The bin is reloaded on every Show, so records deleted since the last showing appear.
			mobj_RecycleBin.Load();

			// Set Control Date Source
			this.uc_RecycleBin.RecycleBinData = mobj_RecycleBin;

			// Show
			base.Show();
		}

		#region Dispose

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
			// The base Dispose has to run whether or not disposing is true, so the inherited
			// resources are released.
			base.Dispose( disposing );
		}

		#endregion	// Dispose

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecycleBin));
            this.uc_RecycleBin = new MyGarage.Controls.Window.RecycleBinGrid();
            this.SuspendLayout();
            // 
            // uc_RecycleBin
            // 
            this.uc_RecycleBin.BackColor = System.Drawing.Color.Transparent;
            this.uc_RecycleBin.Caption = "Recycle Bin";
            this.uc_RecycleBin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_RecycleBin.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_RecycleBin.IconImage")));
            this.uc_RecycleBin.Location = new System.Drawing.Point(0, 0);
            this.uc_RecycleBin.Name = "uc_RecycleBin";
            this.uc_RecycleBin.Padding = new System.Windows.Forms.Padding(4, 32, 4, 4);
            this.uc_RecycleBin.RecycleBinData = null;
            this.uc_RecycleBin.ShowTitleBar = true;
            this.uc_RecycleBin.Size = new System.Drawing.Size(487, 298);
            this.uc_RecycleBin.TabIndex = 0;
            // 
            // RecycleBin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 298);
            this.Controls.Add(this.uc_RecycleBin);
            this.Name = "RecycleBin";
            this.Text = "RecycleBin";
            this.ResumeLayout(false);

		}
		#endregion	// Windows Form Designer generated code
	}
}
