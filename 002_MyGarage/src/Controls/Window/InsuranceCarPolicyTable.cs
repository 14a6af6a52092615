/*
 * A window control that lists the insurance policies in Policies that have a per-car entry for the
 * vehicle in CarID, colours each row by policy status, and plots each policy's projected premium
 * on a line chart. Setting Policies calls Refresh, which rebuilds both the grid and the chart;
 * CarID does not refresh, so it must be set first. Selecting a row raises PolicySelected with the
 * policy ID held in the hidden first column. Double-click or Edit opens the selected policy's
 * properties, and Add opens them for a new policy with an entry for this car. Both pass the result
 * to DataHasChanged.
 */
using System;
using System.Windows.Forms;

using CalvoVex.TrendChart;
using MyGarage.BO;
using MyGarage.General;
using MyGarage.Controls;
using MyGarage.RO;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Lists the insurance policies of a vehicle, with a chart of the annual premiums.
	/// </summary>
	internal class InsuranceCarPolicyTable : BaseWindow
	{
		private System.ComponentModel.IContainer components;
		private MyGarage.Controls.Component.MyGGrid grd;
		private CalvoVex.TrendChart.Chart uc_Trend;
		private MyGarage.Controls.Component.TitleButton cmd_Edit;
		private MyGarage.Controls.Component.TitleButton cmd_Add;
		private System.Windows.Forms.DataGridViewTextBoxColumn PolicyID;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn CarName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
		private System.Windows.Forms.DataGridViewTextBoxColumn Premium;
		private System.Windows.Forms.DataGridViewTextBoxColumn Status;
		private System.Windows.Forms.DataGridViewImageColumn Gallery;

		/// <summary>
		/// Starts as a fresh collection, so a Refresh before Policies is set does not loop over
		/// null.
		/// </summary>
		private BO.InsurancePolicies mobj_Policies = new BO.InsurancePolicies();
		
		/// <summary>
		/// Each style object is shared by every row of that status, so changing one restyles all of
		/// those rows at once.
		/// </summary>
		DataGridViewCellStyle mStyle_Current = new DataGridViewCellStyle();
		DataGridViewCellStyle mStyle_Normal  = new DataGridViewCellStyle();
		DataGridViewCellStyle mStyle_Expired = new DataGridViewCellStyle();

		/// <summary>
		/// Default constructor
		/// </summary>
		public InsuranceCarPolicyTable()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This must follow InitializeComponent because the current style's bold font is built
			// from grd.Font.
			InitialiseDataGridStyles();
		}

		/// <summary>
		/// Get and set insurance policy collection to display
		/// </summary>
		public MyGarage.BO.InsurancePolicies Policies 
		{
			set 
			{
				mobj_Policies = value; 
				// The overridden Refresh below reads mi_CarID now, so a later CarID change needs
				// another Refresh.
				this.Refresh();
			}
			get 
			{
				return mobj_Policies;
			}
		}

		/// <summary>
		/// Matched against VehiclePolicy.CarID to pick each policy's entry, and passed to
		/// NewCarPolicy when adding.
		/// </summary>
		int mi_CarID;
		public int CarID
		{
			set 
			{
				mi_CarID = value;
			}
			get 
			{
				return mi_CarID; 
			}
		}

		#region Method::IntitialiseDataGridStyles
		/// <summary>
		/// Common data grid styles used to highlight policies
		/// </summary>
		private void InitialiseDataGridStyles()
		{
			// Currently valid policy, in light green and bold
			this.mStyle_Current.Font			= new System.Drawing.Font(grd.Font,System.Drawing.FontStyle.Bold);
			this.mStyle_Current.BackColor       = System.Drawing.Color.LightGreen;

			// Expired policies, red background, white text
			this.mStyle_Expired.BackColor       = System.Drawing.Color.Red;
			this.mStyle_Expired.ForeColor       = System.Drawing.Color.White;

			// Normal rows, white background
			this.mStyle_Normal.BackColor = System.Drawing.Color.White;
		}
		#endregion

		#region PolicySelected Event (no args)
		/// <summary>
		///  private member of the PolicySelected event
		/// </summary>
		private PolicySelectedEventHandler PolicySelectedEvent;
		
		/// <summary>
		/// public event accessors that ensure thread save access to the event.
		/// </summary>
		public event PolicySelectedEventHandler PolicySelected
		{
			add 
			{
				// Adding and removing handlers are serialized on this instance.
				lock(this) {PolicySelectedEvent += value;}
			}
			remove 
			{
				lock(this){PolicySelectedEvent -= value;}
			}
		}
		
		#endregion PolicySelected Event (no args)

		#region Event Handler::grd_SelectionChanged
		/// <summary>
		/// 
		/// Triggered when the user highlights a new row in the grid
		/// 
		/// </summary>
		private void grd_SelectionChanged(object sender, System.EventArgs e)
		{
			if (grd.SelectedRows.Count > 0)
			{
				// Cell 0 is the hidden PolicyID column, which AddRow fills with the parent
				// policy's ID rather than the per-car entry's ID.
				int i_PolicyID = Convert.ToInt32(grd.SelectedRows[0].Cells[0].Value);
				if (PolicySelectedEvent != null) this.PolicySelectedEvent(this, i_PolicyID);
			}
		}
		#endregion Event Handler::grd_SelectionChanged

		#region SelectedPolicyID / Property
		public int SelectedPolicyID
		{
			// This needs a selected row; with none, SelectedRows[0] throws.
			get { return Convert.ToInt32(grd.SelectedRows[0].Cells[0].Value); }
			set 
			{
				// IDs of zero or less are ignored; otherwise the first row whose hidden ID matches
				// is selected, and the event is raised with that ID.
				if (value > 0)
				{
					for (int i = 0; i < grd.Rows.Count; i ++)
					{
						if (Convert.ToInt32(grd.Rows[i].Cells[0].Value) == value)
						{
							grd.Rows[i].Selected = true;
							if (PolicySelectedEvent != null) 
							{
								this.PolicySelectedEvent(this, value);
							}
							break;
						}
					}
				}
			}
		}
		#endregion SelectedPolicyID / Property

		#region Double click for properties
		private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			ShowDetails();
		}		

		private void ShowDetails()
		{
			// Acts only when the grid reports a selected row, so Edit with no selection does
			// nothing.
			if (grd.RowIsSelected)
			{
				this.DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, this.grd.SelectedObjectRef));
			}
		}
		#endregion Double click for properties
		private void cmd_Edit_Click(object sender, System.EventArgs e)
		{
			ShowDetails();
		}

		#region ShowChart
		/// <summary>
		/// Get and set whether to display the chart on the control
		/// </summary>
		public bool ShowChart
		{
			get 
			{
				return uc_Trend.Visible;
			}
			set 
			{
				// Hiding the chart doesn't stop Refresh from filling it.
				uc_Trend.Visible = value;
			}
		}
		#endregion

		#region Refresh
		public override void Refresh()
		{
			// Overrode so that we can refresh the chart also
			base.Refresh();
			// InitialiseTrend clears the old data sets, so repeated refreshes don't stack lines.
			// Its "0.00" y format is then replaced by "C" a few lines below, so the order of these
			// steps decides the axis format.
			InitialiseTrend();
			
			// A single data set gets one point per listed policy.
			TrendDataSet tds_ = new TrendDataSet();
			tds_.Caption = ""; 
			tds_.Pen = System.Drawing.Pens.Green;
			uc_Trend.TrendDataSets.Add(tds_);

			uc_Trend.ShowXGrid = false;
            uc_Trend.Caption = "Annual Cost of Insurance policy";
			uc_Trend.y_Format = "C";
			uc_Trend.ChartStyle = (int)ChartStyles.LINE;
			uc_Trend.ShowZeroValues = true;

			// Add existing policies
			this.grd.Rows.Clear();
			// Find returns the first per-car entry whose CarID matches. Policies with no entry for
			// this car get neither a row nor a point.
			foreach (MyGarage.BO.InsurancePolicy pol in this.mobj_Policies)
			{
				// Find the one relevant to the current vehhicle
				MyGarage.BO.VehiclePolicy _VPol = pol.CarPolicies.Find(
					delegate(VehiclePolicy FPOL) { return FPOL.CarID == mi_CarID; });
				
				if (_VPol != null)
				{
					AddRow(_VPol);

					// Each point spans the policy's start to end date at the projected premium, so
					// the chart plots projected values while the grid leads with the calculated
					// one.
					TrendDataPoint tdp_ = tds_.AddPoint();
					tdp_.x_Date = _VPol.PolicyStartDate;
					tdp_.x_DateTo = _VPol.PolicyEndDate;
					tdp_.y_Value = (float)_VPol.ProjectedPremium;

					// Store this for the spot currently being processed
					tdp_.Tag = _VPol.ID.ToString();
				}
			}
			// The chart is redrawn once, after all points are in place.
			this.uc_Trend.Refresh();
		}

		private void AddRow(MyGarage.BO.VehiclePolicy _VPol)
		{

			decimal _Calc = _VPol.CalculatedPremium;
			decimal _Proj = _VPol.ProjectedPremium;

			// With a calculated premium of 300 and a projected one of 350, the cell reads "300.00
			// (350.00 Projected)", each figure in the current culture's currency format. When the
			// two are equal, only the first figure appears.
			string s_Prem = _Calc.ToString("C");
			if (_Calc != _Proj) 
			{
                s_Prem += String.Format(" ({0} Projected)", _VPol.ProjectedPremium.ToString("C"));
			}
			
			DataGridViewRow dgv_ = new DataGridViewRow();
			// CreateCells gives the row the grid's seven columns. The values below must follow
			// that column order, with the gallery image last. Read the columns by header text: the
			// CarName column is "Expires", Subject is "Status" and Status is "Insurer".
			dgv_.CreateCells(this.grd);
			// PolicyID, Date Start, Date Expires, Status, Premium, Insurer
			dgv_.SetValues(new object[]
			               	{
			               		_VPol.ParentPolicy.ID, _VPol.PolicyStartDate, _VPol.PolicyEndDate, _VPol.ParentPolicy.StatusText, s_Prem, _VPol.ParentPolicy.Insurer.ListName, this.grd.GetGalleryImage(_VPol.ParentPolicy.HasGallery)
			               	});

			// Color row base on current status?
			switch (_VPol.ParentPolicy.Status) 
			{
				case  MyGCore.Enums.INSURANCE_STATUS.EXPIRED : dgv_.DefaultCellStyle = mStyle_Expired;
					break;
				case  MyGCore.Enums.INSURANCE_STATUS.CURRENT : dgv_.DefaultCellStyle = mStyle_Current;
					break;
				// Any status other than expired or current gets the plain white style.
				default: dgv_.DefaultCellStyle = mStyle_Normal;
					break;
			}
			this.grd.Rows.Add(dgv_);
		}
		#endregion RefreshChart

		#region InitialiseTrend()
		void InitialiseTrend()
		{
            // Runs at the start of every Refresh; the key position set here overrides the NONE set
            // in the designer.
            this.uc_Trend.ShowMarkers = true;
			this.uc_Trend.y_Format = "0.00";
			this.uc_Trend.KeyPosition = KeyPositions.RIGHT;
			uc_Trend.TrendDataSets.Clear();
		}
		#endregion InitialiseTrend
		
		#region Event Handler::Load
		private void InsuranceCarPolicyTable_Load(object sender, System.EventArgs e)
		{
		}
		#endregion Event Handler::Load

		#region Event Handler::CellDoubleClick
		/// <summary>
		/// This is the handler wired to the grid's CellDoubleClick in InitializeComponent.
		/// </summary>
		private void grd_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
		{
			ShowDetails();
		}
		#endregion

		#region Event Handler::Add (policy)
		/// <summary>
		/// Sets up a new policy for this vehicle for the wizard to work off
		/// </summary>
		private void cmd_Add_Click(object sender, System.EventArgs e)
		{
			MyGarage.BO.InsurancePolicy _Pol;

			// New policy
			_Pol = new MyGarage.BO.InsurancePolicy(0);

			// Add a policy record for this car
			MyGarage.BO.VehiclePolicy _VPol = _Pol.CarPolicies.NewCarPolicy(this.mi_CarID);
			// Links the per-car entry back to its new policy, so code that reads ParentPolicy, as
			// AddRow does, finds it.
			_VPol.ParentPolicy = _Pol;

			// Request wizard (by signalling as if properties clicked)
			this.DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY,_Pol));
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 
		/// Clean up any resources being used.
		/// 
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsuranceCarPolicyTable));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grd = new MyGarage.Controls.Component.MyGGrid();
			this.uc_Trend = new CalvoVex.TrendChart.Chart();
			this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
			this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
			this.PolicyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Premium = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Gallery = new System.Windows.Forms.DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
			this.SuspendLayout();
			// 
			// grd
			// 
			this.grd.AllowUserToAddRows = false;
			this.grd.AllowUserToDeleteRows = false;
			this.grd.AllowUserToOrderColumns = true;
			this.grd.AllowUserToResizeRows = false;
			this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PolicyID,
            this.dataGridViewTextBoxColumn1,
            this.CarName,
            this.Subject,
            this.Premium,
            this.Status,
            this.Gallery});
			this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grd.Location = new System.Drawing.Point(4, 32);
			this.grd.MultiSelect = false;
			this.grd.Name = "grd";
			this.grd.RowHeadersVisible = false;
			this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grd.Size = new System.Drawing.Size(599, 182);
			this.grd.TabIndex = 151;
			this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick_1);
			this.grd.SelectionChanged += new System.EventHandler(this.grd_SelectionChanged);
			// 
			// uc_Trend
			// 
			this.uc_Trend.AutoSpace_X = true;
			this.uc_Trend.Caption = "";
			this.uc_Trend.ChartStyle = (int)ChartStyles.LINE;
			this.uc_Trend.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uc_Trend.KeyPosition = KeyPositions.NONE;
			this.uc_Trend.LegendCount_X = 2;
			this.uc_Trend.LegendCount_Y = 10;
			this.uc_Trend.Location = new System.Drawing.Point(4, 214);
			this.uc_Trend.Margin_Right = 70;
			this.uc_Trend.Name = "uc_Trend";
			this.uc_Trend.ShowMarkers = true;
			this.uc_Trend.Size = new System.Drawing.Size(599, 218);
			this.uc_Trend.TabIndex = 153;
			this.uc_Trend.Y_Max = 1.5F;
			this.uc_Trend.Y_Min = 0F;
			// 
			// cmd_Edit
			// 
			this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Edit.IconIndex = 3;
			this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
			this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
			this.cmd_Edit.Location = new System.Drawing.Point(564, 3);
			this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Edit.Name = "cmd_Edit";
			this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
			this.cmd_Edit.TabIndex = 152;
			this.cmd_Edit.ToolTipText = "Properties";
			this.cmd_Edit.UseVisualStyleBackColor = true;
			this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
			// 
			// cmd_Add
			// 
			this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Add.IconIndex = 0;
			this.cmd_Add.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
			this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
			this.cmd_Add.Location = new System.Drawing.Point(541, 3);
			this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Add.Name = "cmd_Add";
			this.cmd_Add.Size = new System.Drawing.Size(23, 23);
			this.cmd_Add.TabIndex = 154;
			this.cmd_Add.ToolTipText = "Add insurance policy";
			this.cmd_Add.UseVisualStyleBackColor = true;
			this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
			// 
			// PolicyID
			// 
			this.PolicyID.HeaderText = "PolicyID";
			this.PolicyID.Name = "PolicyID";
			this.PolicyID.Visible = false;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.Format = "D";
			dataGridViewCellStyle1.NullValue = null;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewTextBoxColumn1.HeaderText = "Date Start";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 80;
			// 
			// CarName
			// 
			this.CarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle2.Format = "D";
			dataGridViewCellStyle2.NullValue = null;
			this.CarName.DefaultCellStyle = dataGridViewCellStyle2;
			this.CarName.HeaderText = "Expires";
			this.CarName.Name = "CarName";
			this.CarName.ReadOnly = true;
			this.CarName.Width = 66;
			// 
			// Subject
			// 
			this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Subject.HeaderText = "Status";
			this.Subject.Name = "Subject";
			this.Subject.ReadOnly = true;
			this.Subject.Width = 62;
			// 
			// Premium
			// 
			dataGridViewCellStyle3.Format = "C";
			this.Premium.DefaultCellStyle = dataGridViewCellStyle3;
			this.Premium.HeaderText = "Premium";
			this.Premium.Name = "Premium";
			this.Premium.ReadOnly = true;
			// 
			// Status
			// 
			this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Status.HeaderText = "Insurer";
			this.Status.Name = "Status";
			this.Status.ReadOnly = true;
			// 
			// Gallery
			// 
			this.Gallery.HeaderText = "";
			this.Gallery.Name = "Gallery";
			this.Gallery.ToolTipText = "Has Gallery";
			this.Gallery.Width = 18;
			// 
			// InsuranceCarPolicyTable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmd_Add);
			this.Controls.Add(this.grd);
			this.Controls.Add(this.uc_Trend);
			this.Controls.Add(this.cmd_Edit);
			this.Name = "InsuranceCarPolicyTable";
			this.Size = new System.Drawing.Size(607, 436);
			this.Load += new System.EventHandler(this.InsuranceCarPolicyTable_Load);
			((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
