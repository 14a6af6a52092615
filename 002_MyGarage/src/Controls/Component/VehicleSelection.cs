/*
 * Shows vehicles as a selectable list of header controls inside a ControlTable. A FilterList
 * overload first fills the vehicle collection, either from the cache or by loading it with an
 * optional saved filter. ShowCarControls then rebuilds the list, keeping only vehicles whose
 * registration matches the text filter, and selects the first entry. The selected header supplies
 * the ID and registration properties.
 */
using System;
using System.Windows.Forms;
using MyGarage.RO;
using MyGarage.General;
using System.Globalization;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// Summary description for VehicleSelection.
	/// </summary>
	internal class VehicleSelection : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ControlTable						uc_ControlTable;
		private MyGarage.RO.Vehicles				mobj_Cars = new MyGarage.RO.Vehicles();
		private string								mstr_RegistrationFilter = "";

		public VehicleSelection()
		{
			InitializeComponent();
		}

		public void FilterList()
		{
			mobj_Cars = CacheData.Instance.ROCurrentVehicles;
			ShowCarControls();
		}

		public void FilterList(int i_FilterID)
		{	
			// An ID of zero or less leaves the collection's current filter unchanged, but the
			// collection is still reloaded.
			if (i_FilterID > 0)
			{
				mobj_Cars.Filter.Load(i_FilterID);
			}
			
			mobj_Cars.Load();
			
			ShowCarControls();
		}

		public Vehicles Cars
		{
			get
			{
				return mobj_Cars;
			}
		}

		private void ShowCarControls()
		{
			// The table is cleared before the rebuild, so repeated calls never duplicate headers.
			uc_ControlTable.Clear();

			Vehicle_Header	uc_Header;

			foreach (RO.Vehicle _Vehicle in mobj_Cars)
			{
				if (MatchFilter(_Vehicle))
				{
					uc_Header = new Vehicle_Header();
					uc_Header.Car = _Vehicle;
					uc_ControlTable.AddControl(uc_Header);
				}
			}

			// Selection and focus are set only when at least one vehicle passed the filter.
			if (uc_ControlTable.Controls.Count > 0)
			{
				uc_ControlTable.SelectedIndex = 0;
				uc_ControlTable.Focus();
			}
		}

		public int SelectedCarID
		{
			get
			{
				Vehicle_Header uc_Header = (Vehicle_Header)uc_ControlTable.SelectedControl;
				if (uc_Header != null)
				{
					return uc_Header.CarID;
				}
				else
				{
					// Zero means no header is selected.
					return 0;
				}
			}
		}

		public string Registration
		{
			get
			{
				Vehicle_Header uc_Header = (Vehicle_Header)uc_ControlTable.SelectedControl;
				if (uc_Header == null)
				{
					return "";
				}
				return uc_Header.Car.Registration;
			}
		}


		public string RegistrationFilter
		{
			get
			{
				return mstr_RegistrationFilter;
			}
			set
			{
				mstr_RegistrationFilter = value;
				// Setting the filter rebuilds the list from the collection already held, without
				// reloading it.
				ShowCarControls();
			}
		}

		private bool MatchFilter(Vehicle _Vehicle)
		{
			// An empty filter matches every vehicle.
			if (mstr_RegistrationFilter.Length == 0)
			{
				return true;
			}

			if (_Vehicle.Registration.StartsWith(mstr_RegistrationFilter, true, CultureInfo.CurrentCulture))
			{
				return true;
			}

			// Falls back to a case-insensitive substring test, so filter "ab" also matches
			// "XAB12".
			return _Vehicle.Registration.ToLower().Contains(mstr_RegistrationFilter.ToLower());
		}

		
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.uc_ControlTable = new MyGarage.Controls.Component.ControlTable();
            this.SuspendLayout();
            // 
            // uc_ControlTable
            // 
            this.uc_ControlTable.AllowSelection = true;
            this.uc_ControlTable.AutoScroll = true;
            this.uc_ControlTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uc_ControlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_ControlTable.Location = new System.Drawing.Point(0, 0);
            this.uc_ControlTable.Name = "uc_ControlTable";
            this.uc_ControlTable.SelectedIndex = -1;
            this.uc_ControlTable.Size = new System.Drawing.Size(310, 328);
            this.uc_ControlTable.TabIndex = 1;
            // 
            // CarSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uc_ControlTable);
            this.Name = "CarSelection";
            this.Size = new System.Drawing.Size(310, 328);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
