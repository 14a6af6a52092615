/*
 * A modal dialog that edits the mileage chart filter settings stored for one vehicle.
 * ShowDialog(int) keeps the vehicle key, loads that vehicle's filter and copies its values into
 * the check boxes, day count and date pickers before showing the form. cmdOK_Click copies the
 * controls back into the same filter object and saves it, so it needs ShowDialog(int) to have run
 * first, since only that method creates the filter. Cancel closes the form without writing
 * anything back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyGarage.Forms.Popup
{
	/// <summary>
	/// Provides an interface and settings storage for defining a filter for the XchartControl
	/// </summary>
	public class MileageChartFilter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created anew on each ShowDialog(int) call. It is read when the form opens and written
		/// back on OK.
		/// </summary>
		MyGarage.BO.Filter.MileageChart mobj_Filter;
		/// <summary>
		/// Vehicle primary key. On OK it is written as the filter's owner, and it is used to look
		/// up the purchase date.
		/// </summary>
		int mi_CarID;
		private System.Windows.Forms.CheckBox chk_IncludeFuel;
		private System.Windows.Forms.CheckBox chk_CompletedTasks;
		private System.Windows.Forms.CheckBox chk_TasksStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chk_DateRange;
		private CalvoVex.DatePicker.DatePicker dt_From;
		private CalvoVex.DatePicker.DatePicker dt_DateTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chk_ZeroAtNew;
		private System.Windows.Forms.ToolTip toolTip1;
		private CalvoVex.ButtonBar tbl_Buttons;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private CalvoVex.NumberBox.NumberBox txt_StartTaskDays;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel pnl_TaskStart;
		private System.Windows.Forms.CheckBox chk_Owners;
		private MyGarage.Controls.Component.RightClickMenuButton lbl_FromDate;
		private System.Windows.Forms.ContextMenuStrip mnu_DateFrom;
		private System.Windows.Forms.ToolStripMenuItem purchasedDateToolStripMenuItem;
		private System.Windows.Forms.CheckBox chk_VEDRecords;
		#region WinForm Designer Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		public MileageChartFilter()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Replaces the designer text at runtime with a label built from the shared tax label
			// text.
			chk_VEDRecords.Text = "Include " + MyGCore.LabelText.Tax + " records";
		}

		/// <summary>
		/// Reads in and displays the current settings for the selected Vehicle
		/// </summary>
		/// <param name="i_ID">Primary Key of the Vehicle this form is configuring</param>
		/// <returns>Dialog result (Cancel, Yes, No )</returns>
		public DialogResult ShowDialog(int i_ID)
		{
			mi_CarID = i_ID;

			mobj_Filter = new MyGarage.BO.Filter.MileageChart();
			mobj_Filter.LoadFilter(FILTER_TYPES.MILEAGECHART, mi_CarID);

			// An exception here is swallowed. Any assignments after the failing one are skipped,
			// so those controls keep their designer defaults and the dialog still opens.
			try
			{
				this.chk_CompletedTasks.Checked = mobj_Filter.IncludeTasks;
				this.chk_IncludeFuel.Checked = mobj_Filter.IncludeFuel;
				this.chk_TasksStart.Checked = mobj_Filter.IncludeTasksStarted;
				this.chk_DateRange.Checked  = mobj_Filter.ByDateRange;
				this.chk_ZeroAtNew.Checked = mobj_Filter.ZeroAtNew;
				this.chk_Owners.Checked = mobj_Filter.IncludeOwners;
				this.txt_StartTaskDays.Value = mobj_Filter.TaskStartDays;

				this.chk_VEDRecords.Checked = mobj_Filter.IncludeVEDRecords;

				// A date with zero ticks counts as unset. The picker then keeps its designer-set
				// value.
				if(mobj_Filter.DateRangeStart.Ticks > 0)
					this.dt_From.Value = mobj_Filter.DateRangeStart;

				if(mobj_Filter.DateRangeEnd.Ticks > 0)
					this.dt_DateTo.Value = mobj_Filter.DateRangeEnd;
			}
			catch
			{}

			return base.ShowDialog();
		}

		private void MileageChartFilter_Load(object sender, System.EventArgs e)
		{
		
		}

		private void chk_DateRange_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting chk_DateRange.Checked in ShowDialog(int) also fires this handler when the
			// value changes, so the pickers match the loaded filter.
			this.dt_From.Enabled = chk_DateRange.Checked;
			this.dt_DateTo.Enabled = chk_DateRange.Checked;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			mobj_Filter.FilterOwnerID = mi_CarID;
			mobj_Filter.IncludeTasks = chk_CompletedTasks.Checked;
			mobj_Filter.IncludeFuel = chk_IncludeFuel.Checked;
			mobj_Filter.IncludeTasksStarted = chk_TasksStart.Checked;
			mobj_Filter.ByDateRange = chk_DateRange.Checked;
			// Both dates are stored even when the range is unchecked. ByDateRange decides whether
			// they apply.
			mobj_Filter.DateRangeStart = dt_From.Value;
			mobj_Filter.DateRangeEnd = dt_DateTo.Value;
			mobj_Filter.ZeroAtNew = chk_ZeroAtNew.Checked;
			mobj_Filter.IncludeOwners = chk_Owners.Checked;
			// The NumberBox value is a float, and the cast truncates it, e.g. 10.7 becomes 10.
			mobj_Filter.TaskStartDays = (int)txt_StartTaskDays.Value;
			mobj_Filter.IncludeVEDRecords = chk_VEDRecords.Checked;

			// indicate filter has saved data, this is set only when the form is about to close
			mobj_Filter.SavedData = true;
			mobj_Filter.Save();

			this.DialogResult = DialogResult.OK;
		}

		private void chk_TasksStart_CheckedChanged(object sender, System.EventArgs e)
		{
			// The days threshold panel starts hidden and is shown only while task start mileage is
			// checked.
			this.pnl_TaskStart.Visible = this.chk_TasksStart.Checked;
		}

		private void purchasedDateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MyGarage.RO.Vehicle robj_Car;
			robj_Car = MyGarage.General.CacheData.Instance.get_ROVehicle(mi_CarID);

			// Checking the date range afterwards enables both pickers through
			// chk_DateRange_CheckedChanged.
			dt_From.Value = robj_Car.DatePurchased;
			chk_DateRange.Checked = true;
		}

		private void chk_IncludeFuel_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		#region WinForm Designer Methods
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileageChartFilter));
			this.chk_IncludeFuel = new System.Windows.Forms.CheckBox();
			this.chk_CompletedTasks = new System.Windows.Forms.CheckBox();
			this.chk_TasksStart = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chk_DateRange = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chk_ZeroAtNew = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdOK = new System.Windows.Forms.Button();
			this.chk_Owners = new System.Windows.Forms.CheckBox();
			this.tbl_Buttons = new CalvoVex.ButtonBar();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.txt_StartTaskDays = new CalvoVex.NumberBox.NumberBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pnl_TaskStart = new System.Windows.Forms.Panel();
			this.dt_DateTo = new CalvoVex.DatePicker.DatePicker();
			this.dt_From = new CalvoVex.DatePicker.DatePicker();
			this.mnu_DateFrom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.purchasedDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chk_VEDRecords = new System.Windows.Forms.CheckBox();
			this.lbl_FromDate = new MyGarage.Controls.Component.RightClickMenuButton();
			this.tbl_Buttons.SuspendLayout();
			this.pnl_TaskStart.SuspendLayout();
			this.mnu_DateFrom.SuspendLayout();
			this.SuspendLayout();
			// 
			// chk_IncludeFuel
			// 
			this.chk_IncludeFuel.AutoSize = true;
			this.chk_IncludeFuel.Location = new System.Drawing.Point(32, 29);
			this.chk_IncludeFuel.Name = "chk_IncludeFuel";
			this.chk_IncludeFuel.Size = new System.Drawing.Size(137, 17);
			this.chk_IncludeFuel.TabIndex = 0;
			this.chk_IncludeFuel.Text = "Include Fuel Purchases";
			this.toolTip1.SetToolTip(this.chk_IncludeFuel, "Include all fuel purchases for this car");
			this.chk_IncludeFuel.UseVisualStyleBackColor = true;
			this.chk_IncludeFuel.CheckedChanged += new System.EventHandler(this.chk_IncludeFuel_CheckedChanged);
			// 
			// chk_CompletedTasks
			// 
			this.chk_CompletedTasks.AutoSize = true;
			this.chk_CompletedTasks.Location = new System.Drawing.Point(32, 85);
			this.chk_CompletedTasks.Name = "chk_CompletedTasks";
			this.chk_CompletedTasks.Size = new System.Drawing.Size(146, 17);
			this.chk_CompletedTasks.TabIndex = 2;
			this.chk_CompletedTasks.Text = "Include Completed Tasks";
			this.toolTip1.SetToolTip(this.chk_CompletedTasks, "Include the completed tasks");
			this.chk_CompletedTasks.UseVisualStyleBackColor = true;
			// 
			// chk_TasksStart
			// 
			this.chk_TasksStart.AutoSize = true;
			this.chk_TasksStart.Location = new System.Drawing.Point(32, 113);
			this.chk_TasksStart.Name = "chk_TasksStart";
			this.chk_TasksStart.Size = new System.Drawing.Size(153, 17);
			this.chk_TasksStart.TabIndex = 3;
			this.chk_TasksStart.Text = "Include Task Start Mileage";
			this.toolTip1.SetToolTip(this.chk_TasksStart, "** For completed tasks where date difference between beginning and end > 30 days." +
					"");
			this.chk_TasksStart.UseVisualStyleBackColor = true;
			this.chk_TasksStart.CheckedChanged += new System.EventHandler(this.chk_TasksStart_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(223, 30);
			this.label1.TabIndex = 11;
			this.label1.Text = "For completed tasks where date difference";
			// 
			// chk_DateRange
			// 
			this.chk_DateRange.AutoSize = true;
			this.chk_DateRange.Location = new System.Drawing.Point(32, 197);
			this.chk_DateRange.Name = "chk_DateRange";
			this.chk_DateRange.Size = new System.Drawing.Size(84, 17);
			this.chk_DateRange.TabIndex = 6;
			this.chk_DateRange.Text = "Date Range";
			this.toolTip1.SetToolTip(this.chk_DateRange, "Specify a date range to \"Zoom In\"");
			this.chk_DateRange.UseVisualStyleBackColor = true;
			this.chk_DateRange.CheckedChanged += new System.EventHandler(this.chk_DateRange_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(304, 201);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 30);
			this.label2.TabIndex = 15;
			this.label2.Text = "to";
			// 
			// chk_ZeroAtNew
			// 
			this.chk_ZeroAtNew.AutoSize = true;
			this.chk_ZeroAtNew.Location = new System.Drawing.Point(32, 169);
			this.chk_ZeroAtNew.Name = "chk_ZeroAtNew";
			this.chk_ZeroAtNew.Size = new System.Drawing.Size(109, 17);
			this.chk_ZeroAtNew.TabIndex = 5;
			this.chk_ZeroAtNew.Text = "Include \'0 at new\'";
			this.toolTip1.SetToolTip(this.chk_ZeroAtNew, "Add a mileage point for zero miles at the date of registration.");
			this.chk_ZeroAtNew.UseVisualStyleBackColor = true;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(383, 3);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(90, 29);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			this.toolTip1.SetToolTip(this.cmdOK, "Save settings for this car.");
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// chk_Owners
			// 
			this.chk_Owners.AutoSize = true;
			this.chk_Owners.Location = new System.Drawing.Point(32, 141);
			this.chk_Owners.Name = "chk_Owners";
			this.chk_Owners.Size = new System.Drawing.Size(138, 17);
			this.chk_Owners.TabIndex = 4;
			this.chk_Owners.Text = "Include Owner Records";
			this.toolTip1.SetToolTip(this.chk_Owners, "Include the purchase / sale information from owner records.");
			this.chk_Owners.UseVisualStyleBackColor = true;
			// 
			// tbl_Buttons
			// 
			this.tbl_Buttons.BackColor = System.Drawing.SystemColors.Control;
			this.tbl_Buttons.ColumnCount = 5;
			this.tbl_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tbl_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
			this.tbl_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
			this.tbl_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
			this.tbl_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			this.tbl_Buttons.Controls.Add(this.cmdOK, 4, 0);
			this.tbl_Buttons.Controls.Add(this.cmdCancel, 3, 0);
			this.tbl_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbl_Buttons.Location = new System.Drawing.Point(0, 284);
			this.tbl_Buttons.Name = "tbl_Buttons";
			this.tbl_Buttons.RowCount = 1;
			this.tbl_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tbl_Buttons.Size = new System.Drawing.Size(492, 36);
			this.tbl_Buttons.TabIndex = 83;
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(286, 3);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(90, 29);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// txt_StartTaskDays
			// 
			this.txt_StartTaskDays.Amount = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.txt_StartTaskDays.DecimalPlaces = 0;
			this.txt_StartTaskDays.DisplayFormat = "0";
			this.txt_StartTaskDays.Location = new System.Drawing.Point(150, 20);
			this.txt_StartTaskDays.Name = "txt_StartTaskDays";
			this.txt_StartTaskDays.Size = new System.Drawing.Size(20, 20);
			this.txt_StartTaskDays.Symbol = "";
			this.txt_StartTaskDays.TabIndex = 84;
			this.txt_StartTaskDays.Text = "10";
			this.txt_StartTaskDays.Value = 10F;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 15);
			this.label3.TabIndex = 85;
			this.label3.Text = "days";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(223, 27);
			this.label4.TabIndex = 86;
			this.label4.Text = "between beginning and end > ";
			// 
			// pnl_TaskStart
			// 
			this.pnl_TaskStart.Controls.Add(this.label3);
			this.pnl_TaskStart.Controls.Add(this.txt_StartTaskDays);
			this.pnl_TaskStart.Controls.Add(this.label4);
			this.pnl_TaskStart.Controls.Add(this.label1);
			this.pnl_TaskStart.Location = new System.Drawing.Point(197, 99);
			this.pnl_TaskStart.Name = "pnl_TaskStart";
			this.pnl_TaskStart.Size = new System.Drawing.Size(243, 50);
			this.pnl_TaskStart.TabIndex = 87;
			this.pnl_TaskStart.Visible = false;
			// 
			// dt_DateTo
			// 
			this.dt_DateTo.Location = new System.Drawing.Point(331, 198);
			this.dt_DateTo.Name = "dt_DateTo";
			this.dt_DateTo.Size = new System.Drawing.Size(121, 20);
			this.dt_DateTo.TabIndex = 8;
			this.dt_DateTo.Value = new System.DateTime(2010, 1, 6, 20, 15, 13, 687);
			// 
			// dt_From
			// 
			this.dt_From.Location = new System.Drawing.Point(177, 198);
			this.dt_From.Name = "dt_From";
			this.dt_From.Size = new System.Drawing.Size(121, 20);
			this.dt_From.TabIndex = 7;
			this.dt_From.Value = new System.DateTime(2010, 1, 6, 20, 15, 13, 687);
			// 
			// mnu_DateFrom
			// 
			this.mnu_DateFrom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.purchasedDateToolStripMenuItem});
			this.mnu_DateFrom.Name = "mnu_DateFrom";
			this.mnu_DateFrom.Size = new System.Drawing.Size(162, 26);
			// 
			// purchasedDateToolStripMenuItem
			// 
			this.purchasedDateToolStripMenuItem.Name = "purchasedDateToolStripMenuItem";
			this.purchasedDateToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.purchasedDateToolStripMenuItem.Text = "Purchased Date";
			this.purchasedDateToolStripMenuItem.Click += new System.EventHandler(this.purchasedDateToolStripMenuItem_Click);
			// 
			// chk_VEDRecords
			// 
			this.chk_VEDRecords.AutoSize = true;
			this.chk_VEDRecords.Location = new System.Drawing.Point(32, 57);
			this.chk_VEDRecords.Name = "chk_VEDRecords";
			this.chk_VEDRecords.Size = new System.Drawing.Size(128, 17);
			this.chk_VEDRecords.TabIndex = 1;
			this.chk_VEDRecords.Text = "Include VVV Records";
			this.chk_VEDRecords.UseVisualStyleBackColor = true;
			// 
			// lbl_FromDate
			// 
			this.lbl_FromDate.AutoSize = true;
			this.lbl_FromDate.ContextMenuStrip = this.mnu_DateFrom;
			this.lbl_FromDate.Location = new System.Drawing.Point(140, 202);
			this.lbl_FromDate.Name = "lbl_FromDate";
			this.lbl_FromDate.Size = new System.Drawing.Size(30, 13);
			this.lbl_FromDate.TabIndex = 128;
			this.lbl_FromDate.TabStop = true;
			this.lbl_FromDate.Text = "From";
			// 
			// MileageChartFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 320);
			this.Controls.Add(this.chk_VEDRecords);
			this.Controls.Add(this.lbl_FromDate);
			this.Controls.Add(this.chk_Owners);
			this.Controls.Add(this.pnl_TaskStart);
			this.Controls.Add(this.tbl_Buttons);
			this.Controls.Add(this.chk_ZeroAtNew);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dt_DateTo);
			this.Controls.Add(this.dt_From);
			this.Controls.Add(this.chk_DateRange);
			this.Controls.Add(this.chk_TasksStart);
			this.Controls.Add(this.chk_CompletedTasks);
			this.Controls.Add(this.chk_IncludeFuel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MileageChartFilter";
			this.Text = "Mileage Chart Settings";
			this.Load += new System.EventHandler(this.MileageChartFilter_Load);
			this.tbl_Buttons.ResumeLayout(false);
			this.pnl_TaskStart.ResumeLayout(false);
			this.pnl_TaskStart.PerformLayout();
			this.mnu_DateFrom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
