/*
 * Dialog that gathers the options for an expenditure report: a date range, which kinds of cost to
 * include, task detail or summary, and which vehicles to cover. The caller reads its public
 * properties after the dialog closes. Vehicle choice is made by radio button: all vehicles, one
 * vehicle picked in cbo_SpecificVehicle, or a saved vehicle filter picked in cmb_CarFilter. Each
 * combo is shown only while its radio is checked. The two selected IDs are copied into fields by
 * the combos' selection handlers, so CarID and CarFilterID report the latest pick even while a
 * combo is hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MyGCore;
using MyGarage.DC;
using MyGarage.General;
using MyGarage.RO;
using MyGarage.BO;

namespace MyGarage.Forms.Popup
{
	public class Rep_Expenditure : BasePopup
	{
		/// <summary>
		/// ID of the vehicle in cbo_SpecificVehicle, set in the constructor and again on each
		/// selection change; read through CarID.
		/// </summary>
		private int mi_CarID;
		/// <summary>
		/// ID of the chosen vehicle filter, or 0 when the combo's value cannot be read as an int.
		/// </summary>
		private int mi_CarFilterID;

        /// <summary>
        /// Holds toolTip1 so that Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CalvoVex.DatePicker.DatePicker dt_From;
        private CalvoVex.DatePicker.DatePicker dt_To;
        private System.Windows.Forms.CheckBox chk_IncludeFuel;
        private System.Windows.Forms.CheckBox chk_IncludeTasks;
        private System.Windows.Forms.CheckBox chk_IncludeInsurance;
        private System.Windows.Forms.CheckBox chk_IncludePreviousOwners;
        private System.Windows.Forms.RadioButton opt_AllCars;
        private System.Windows.Forms.RadioButton opt_SpecificCar;
        private System.Windows.Forms.RadioButton opt_CarFilter;
        private System.Windows.Forms.ComboBox cmb_CarFilter;
        private System.Windows.Forms.CheckBox chk_IncludeVED;
        private System.Windows.Forms.Panel pnl_TaskCosts;
        private System.Windows.Forms.RadioButton opt_TaskDetail;
        private System.Windows.Forms.RadioButton opt_TaskSummary;
        private System.Windows.Forms.ToolTip toolTip1;
        private MyGarage.Controls.Combos.cbo_Vehicles cbo_SpecificVehicle;
        private System.Windows.Forms.CheckBox chk_IncludeVehicleCosts;
        private System.Windows.Forms.CheckBox chk_NonVehicleCosts;

        //---------------------------------------------------------------------------		
		public Rep_Expenditure()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The vehicle combo starts hidden and only appears once opt_SpecificCar is checked,
            // through opt_SpecificCar_CheckedChanged.
            cbo_SpecificVehicle.Visible = false;
            // The vehicle the list starts on was chosen before its handler was attached.
            mi_CarID = cbo_SpecificVehicle.SelectedVehicle.ID;
            
            // The default range runs from midnight one year before today up to the current time,
            // since Today has no time of day and Now does.
            dt_To.Value = System.DateTime.Now;
            dt_From.Value = System.DateTime.Today.AddYears(-1);
            // All Vehicles has no handler, so checking it here only sets the starting answer of
            // CarSelectionMethod and AllCars.
            opt_AllCars.Checked = true;

            // Replaces the designer's placeholder caption with the tax label text from
            // MyGCore.LabelText.
            chk_IncludeVED.Text = "Include " + MyGCore.LabelText.Tax + " Purchases";

            // The filter combo is filled now but stays hidden, as set in the designer, until
            // opt_CarFilter is checked.
            LoadFilterList();
		}
		//---------------------------------------------------------------------------		
        public DateTime DateFrom { get { return dt_From.Value; } }
		//---------------------------------------------------------------------------		
        public DateTime DateTo { get { return dt_To.Value; } }
		//---------------------------------------------------------------------------		
        public bool IncludeFuel { get { return chk_IncludeFuel.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludeTasks { get { return chk_IncludeTasks.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludeInsurance { get { return chk_IncludeInsurance.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludePreviousOwners { get { return chk_IncludePreviousOwners.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludeVED { get { return chk_IncludeVED.Checked; } }
		//---------------------------------------------------------------------------		
        public int CarID { get { return mi_CarID; } }
		//---------------------------------------------------------------------------		
        public int CarFilterID { get { return mi_CarFilterID; } }
		//---------------------------------------------------------------------------		
        public bool ShowTaskBreakdown { get { return opt_TaskDetail.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludeOtherVehicleCosts { get { return chk_IncludeVehicleCosts.Checked; } }
		//---------------------------------------------------------------------------		
        public bool IncludeNonVehicleCosts { get { return chk_NonVehicleCosts.Checked; } }
		//---------------------------------------------------------------------------		
        public int CarSelectionMethod
        {
            // Turns whichever vehicle radio is checked into its ExpenCarSelectionType value as an
            // int; if none of the three is checked, it reports All.
            get
            {
                if (opt_AllCars.Checked)
                {
                    return (int)MyGarage.Reps.ExpenCarSelectionType.All;
                }
                else if (opt_SpecificCar.Checked)
                {
                    return (int)MyGarage.Reps.ExpenCarSelectionType.SpecificCar;
                }
                else if (opt_CarFilter.Checked)
                {
                    return (int)MyGarage.Reps.ExpenCarSelectionType.CarFilter;
                }
                return (int)MyGarage.Reps.ExpenCarSelectionType.All;
            }
        }
		//---------------------------------------------------------------------------		
        public bool AllCars { get { return opt_AllCars.Checked; } }
        //---------------------------------------------------------------------------		
        private void opt_SpecificCar_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when the radio is unchecked as well, so picking another option
            // hides the vehicle combo again.
            cbo_SpecificVehicle.Visible = opt_SpecificCar.Checked;
        }
        //---------------------------------------------------------------------------		
        private void opt_CarFilter_CheckedChanged(object sender, EventArgs e)
        {
            // As with the vehicle combo, this both shows and hides the filter list as the radio
            // changes state.
            cmb_CarFilter.Visible = opt_CarFilter.Checked;
        }
        //---------------------------------------------------------------------------		
        private void LoadFilterList()
        {
            DBConnection con = DBConnection.Instance;

            // Only vehicle filters that are not marked deleted are listed, sorted by name; the
            // only value spliced in is the enum's integer.
            String sql = "SELECT ID,Name FROM Filters WHERE Deleted = 0 and FilterType =" +
                         (int)FILTER_TYPES.VEHICLES + " ORDER BY Name asc";

            // DisplayMember and ValueMember are set before the DataSource, so the first filter,
            // chosen as the list fills, already gives its ID.
            cmb_CarFilter.DisplayMember = "Name";
            cmb_CarFilter.ValueMember = "ID";
            // Assigning the DataSource fills the list and raises SelectedIndexChanged, which sets
            // mi_CarFilterID.
            cmb_CarFilter.DataSource = con.FetchDataTable(sql);
        }
        //---------------------------------------------------------------------------		
        private void cmb_CarFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try             
            {
                // SelectedValue is an object; when it is null (no row selected) or not a boxed
                // int, the cast throws and the catch sets 0.
                mi_CarFilterID = (int)cmb_CarFilter.SelectedValue;
            }
            catch
            {
                mi_CarFilterID = 0;
            }
        }
        //---------------------------------------------------------------------------		
        private void chk_IncludeTasks_CheckedChanged(object sender, EventArgs e)
        {
            // The Detail and Summary choice only shows while task costs are included, though
            // ShowTaskBreakdown still reads opt_TaskDetail when it is hidden.
            pnl_TaskCosts.Visible = chk_IncludeTasks.Checked;
        }
        //---------------------------------------------------------------------------		
        private void cbo_SpecificVehicle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps CarID in step with the vehicle list, whether or not the list is visible.
            mi_CarID = cbo_SpecificVehicle.SelectedVehicle.ID;
        }
        //---------------------------------------------------------------------------		

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the component container; the base class disposes in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion		
		//---------------------------------------------------------------------------
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MyGarage.RO.Vehicle vehicle1 = new MyGarage.RO.Vehicle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_From = new CalvoVex.DatePicker.DatePicker();
            this.dt_To = new CalvoVex.DatePicker.DatePicker();
            this.chk_IncludeFuel = new System.Windows.Forms.CheckBox();
            this.chk_IncludeTasks = new System.Windows.Forms.CheckBox();
            this.chk_IncludeInsurance = new System.Windows.Forms.CheckBox();
            this.chk_IncludePreviousOwners = new System.Windows.Forms.CheckBox();
            this.opt_AllCars = new System.Windows.Forms.RadioButton();
            this.opt_SpecificCar = new System.Windows.Forms.RadioButton();
            this.opt_CarFilter = new System.Windows.Forms.RadioButton();
            this.cmb_CarFilter = new System.Windows.Forms.ComboBox();
            this.chk_IncludeVED = new System.Windows.Forms.CheckBox();
            this.pnl_TaskCosts = new System.Windows.Forms.Panel();
            this.opt_TaskDetail = new System.Windows.Forms.RadioButton();
            this.opt_TaskSummary = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbo_SpecificVehicle = new MyGarage.Controls.Combos.cbo_Vehicles();
            this.chk_IncludeVehicleCosts = new System.Windows.Forms.CheckBox();
            this.chk_NonVehicleCosts = new System.Windows.Forms.CheckBox();
            this.pnl_TaskCosts.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "From Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "To Date";
            // 
            // dt_From
            // 
            this.dt_From.Location = new System.Drawing.Point(83, 12);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(127, 20);
            this.dt_From.TabIndex = 87;
            this.dt_From.Value = new System.DateTime(2009, 11, 16, 19, 56, 51, 765);
            // 
            // dt_To
            // 
            this.dt_To.Location = new System.Drawing.Point(83, 45);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(127, 20);
            this.dt_To.TabIndex = 88;
            this.dt_To.Value = new System.DateTime(2009, 11, 16, 19, 56, 51, 765);
            // 
            // chk_IncludeFuel
            // 
            this.chk_IncludeFuel.AutoSize = true;
            this.chk_IncludeFuel.Checked = true;
            this.chk_IncludeFuel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeFuel.Location = new System.Drawing.Point(83, 82);
            this.chk_IncludeFuel.Name = "chk_IncludeFuel";
            this.chk_IncludeFuel.Size = new System.Drawing.Size(137, 17);
            this.chk_IncludeFuel.TabIndex = 89;
            this.chk_IncludeFuel.Text = "Include Fuel Purchases";
            this.chk_IncludeFuel.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeTasks
            // 
            this.chk_IncludeTasks.AutoSize = true;
            this.chk_IncludeTasks.Checked = true;
            this.chk_IncludeTasks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeTasks.Location = new System.Drawing.Point(83, 103);
            this.chk_IncludeTasks.Name = "chk_IncludeTasks";
            this.chk_IncludeTasks.Size = new System.Drawing.Size(117, 17);
            this.chk_IncludeTasks.TabIndex = 90;
            this.chk_IncludeTasks.Text = "Include Task Costs";
            this.chk_IncludeTasks.UseVisualStyleBackColor = true;
            this.chk_IncludeTasks.CheckedChanged += new System.EventHandler(this.chk_IncludeTasks_CheckedChanged);
            // 
            // chk_IncludeInsurance
            // 
            this.chk_IncludeInsurance.AutoSize = true;
            this.chk_IncludeInsurance.Checked = true;
            this.chk_IncludeInsurance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeInsurance.Location = new System.Drawing.Point(83, 146);
            this.chk_IncludeInsurance.Name = "chk_IncludeInsurance";
            this.chk_IncludeInsurance.Size = new System.Drawing.Size(150, 17);
            this.chk_IncludeInsurance.TabIndex = 91;
            this.chk_IncludeInsurance.Text = "Include Insurance Policies";
            this.chk_IncludeInsurance.UseVisualStyleBackColor = true;
            // 
            // chk_IncludePreviousOwners
            // 
            this.chk_IncludePreviousOwners.AutoSize = true;
            this.chk_IncludePreviousOwners.Checked = true;
            this.chk_IncludePreviousOwners.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludePreviousOwners.Location = new System.Drawing.Point(83, 188);
            this.chk_IncludePreviousOwners.Name = "chk_IncludePreviousOwners";
            this.chk_IncludePreviousOwners.Size = new System.Drawing.Size(165, 17);
            this.chk_IncludePreviousOwners.TabIndex = 92;
            this.chk_IncludePreviousOwners.Text = "Include Previous Owner Data";
            this.chk_IncludePreviousOwners.UseVisualStyleBackColor = true;
            // 
            // opt_AllCars
            // 
            this.opt_AllCars.AutoSize = true;
            this.opt_AllCars.Location = new System.Drawing.Point(83, 213);
            this.opt_AllCars.Name = "opt_AllCars";
            this.opt_AllCars.Size = new System.Drawing.Size(79, 17);
            this.opt_AllCars.TabIndex = 140;
            this.opt_AllCars.TabStop = true;
            this.opt_AllCars.Text = "All Vehicles";
            this.opt_AllCars.UseVisualStyleBackColor = true;
            // 
            // opt_SpecificCar
            // 
            this.opt_SpecificCar.AutoSize = true;
            this.opt_SpecificCar.Location = new System.Drawing.Point(83, 236);
            this.opt_SpecificCar.Name = "opt_SpecificCar";
            this.opt_SpecificCar.Size = new System.Drawing.Size(101, 17);
            this.opt_SpecificCar.TabIndex = 141;
            this.opt_SpecificCar.TabStop = true;
            this.opt_SpecificCar.Text = "Specific Vehicle";
            this.opt_SpecificCar.UseVisualStyleBackColor = true;
            this.opt_SpecificCar.CheckedChanged += new System.EventHandler(this.opt_SpecificCar_CheckedChanged);
            // 
            // opt_CarFilter
            // 
            this.opt_CarFilter.AutoSize = true;
            this.opt_CarFilter.Location = new System.Drawing.Point(83, 259);
            this.opt_CarFilter.Name = "opt_CarFilter";
            this.opt_CarFilter.Size = new System.Drawing.Size(85, 17);
            this.opt_CarFilter.TabIndex = 142;
            this.opt_CarFilter.TabStop = true;
            this.opt_CarFilter.Text = "Vehicle Filter";
            this.opt_CarFilter.UseVisualStyleBackColor = true;
            this.opt_CarFilter.CheckedChanged += new System.EventHandler(this.opt_CarFilter_CheckedChanged);
            // 
            // cmb_CarFilter
            // 
            this.cmb_CarFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CarFilter.FormattingEnabled = true;
            this.cmb_CarFilter.Location = new System.Drawing.Point(184, 258);
            this.cmb_CarFilter.Name = "cmb_CarFilter";
            this.cmb_CarFilter.Size = new System.Drawing.Size(234, 21);
            this.cmb_CarFilter.TabIndex = 144;
            this.cmb_CarFilter.Visible = false;
            this.cmb_CarFilter.SelectedIndexChanged += new System.EventHandler(this.cmb_CarFilter_SelectedIndexChanged);
            // 
            // chk_IncludeVED
            // 
            this.chk_IncludeVED.AutoSize = true;
            this.chk_IncludeVED.Checked = true;
            this.chk_IncludeVED.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeVED.Location = new System.Drawing.Point(83, 167);
            this.chk_IncludeVED.Name = "chk_IncludeVED";
            this.chk_IncludeVED.Size = new System.Drawing.Size(145, 17);
            this.chk_IncludeVED.TabIndex = 145;
            this.chk_IncludeVED.Text = "Include XXXX Purchases";
            this.chk_IncludeVED.UseVisualStyleBackColor = true;
            // 
            // pnl_TaskCosts
            // 
            this.pnl_TaskCosts.Controls.Add(this.opt_TaskDetail);
            this.pnl_TaskCosts.Controls.Add(this.opt_TaskSummary);
            this.pnl_TaskCosts.Location = new System.Drawing.Point(267, 103);
            this.pnl_TaskCosts.Name = "pnl_TaskCosts";
            this.pnl_TaskCosts.Size = new System.Drawing.Size(164, 17);
            this.pnl_TaskCosts.TabIndex = 147;
            // 
            // opt_TaskDetail
            // 
            this.opt_TaskDetail.AutoSize = true;
            this.opt_TaskDetail.Location = new System.Drawing.Point(100, 0);
            this.opt_TaskDetail.Name = "opt_TaskDetail";
            this.opt_TaskDetail.Size = new System.Drawing.Size(52, 17);
            this.opt_TaskDetail.TabIndex = 148;
            this.opt_TaskDetail.Text = "Detail";
            this.toolTip1.SetToolTip(this.opt_TaskDetail, "Show every task costs as a seperate line");
            this.opt_TaskDetail.UseVisualStyleBackColor = true;
            // 
            // opt_TaskSummary
            // 
            this.opt_TaskSummary.AutoSize = true;
            this.opt_TaskSummary.Checked = true;
            this.opt_TaskSummary.Location = new System.Drawing.Point(3, 0);
            this.opt_TaskSummary.Name = "opt_TaskSummary";
            this.opt_TaskSummary.Size = new System.Drawing.Size(68, 17);
            this.opt_TaskSummary.TabIndex = 147;
            this.opt_TaskSummary.TabStop = true;
            this.opt_TaskSummary.Text = "Summary";
            this.toolTip1.SetToolTip(this.opt_TaskSummary, "Summarise costs into a single row per task");
            this.opt_TaskSummary.UseVisualStyleBackColor = true;
            // 
            // cbo_SpecificVehicle
            // 
            this.cbo_SpecificVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SpecificVehicle.FormattingEnabled = true;
            this.cbo_SpecificVehicle.Location = new System.Drawing.Point(184, 236);
            this.cbo_SpecificVehicle.Name = "cbo_SpecificVehicle";
            vehicle1.Thumbnail = null;
            this.cbo_SpecificVehicle.SelectedVehicle = vehicle1;
            this.cbo_SpecificVehicle.Size = new System.Drawing.Size(234, 21);
            this.cbo_SpecificVehicle.TabIndex = 148;
            this.cbo_SpecificVehicle.SelectedIndexChanged += new System.EventHandler(this.cbo_SpecificVehicle_SelectedIndexChanged);
            // 
            // chk_IncludeVehicleCosts
            // 
            this.chk_IncludeVehicleCosts.AutoSize = true;
            this.chk_IncludeVehicleCosts.Checked = true;
            this.chk_IncludeVehicleCosts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeVehicleCosts.Location = new System.Drawing.Point(83, 126);
            this.chk_IncludeVehicleCosts.Name = "chk_IncludeVehicleCosts";
            this.chk_IncludeVehicleCosts.Size = new System.Drawing.Size(157, 17);
            this.chk_IncludeVehicleCosts.TabIndex = 149;
            this.chk_IncludeVehicleCosts.Text = "Include Other Vehicle Costs";
            this.chk_IncludeVehicleCosts.UseVisualStyleBackColor = true;
            // 
            // chk_NonVehicleCosts
            // 
            this.chk_NonVehicleCosts.AutoSize = true;
            this.chk_NonVehicleCosts.Checked = true;
            this.chk_NonVehicleCosts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_NonVehicleCosts.Location = new System.Drawing.Point(83, 285);
            this.chk_NonVehicleCosts.Name = "chk_NonVehicleCosts";
            this.chk_NonVehicleCosts.Size = new System.Drawing.Size(150, 17);
            this.chk_NonVehicleCosts.TabIndex = 150;
            this.chk_NonVehicleCosts.Text = "Include Non-vehicle Costs";
            this.chk_NonVehicleCosts.UseVisualStyleBackColor = true;
            // 
            // Rep_Expenditure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 357);
            this.Controls.Add(this.chk_NonVehicleCosts);
            this.Controls.Add(this.chk_IncludeVehicleCosts);
            this.Controls.Add(this.cbo_SpecificVehicle);
            this.Controls.Add(this.pnl_TaskCosts);
            this.Controls.Add(this.chk_IncludeVED);
            this.Controls.Add(this.cmb_CarFilter);
            this.Controls.Add(this.opt_CarFilter);
            this.Controls.Add(this.opt_SpecificCar);
            this.Controls.Add(this.opt_AllCars);
            this.Controls.Add(this.chk_IncludePreviousOwners);
            this.Controls.Add(this.chk_IncludeInsurance);
            this.Controls.Add(this.chk_IncludeTasks);
            this.Controls.Add(this.chk_IncludeFuel);
            this.Controls.Add(this.dt_To);
            this.Controls.Add(this.dt_From);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Rep_Expenditure";
            this.Text = "Expenditure Between Dates";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dt_From, 0);
            this.Controls.SetChildIndex(this.dt_To, 0);
            this.Controls.SetChildIndex(this.chk_IncludeFuel, 0);
            this.Controls.SetChildIndex(this.chk_IncludeTasks, 0);
            this.Controls.SetChildIndex(this.chk_IncludeInsurance, 0);
            this.Controls.SetChildIndex(this.chk_IncludePreviousOwners, 0);
            this.Controls.SetChildIndex(this.opt_AllCars, 0);
            this.Controls.SetChildIndex(this.opt_SpecificCar, 0);
            this.Controls.SetChildIndex(this.opt_CarFilter, 0);
            this.Controls.SetChildIndex(this.cmb_CarFilter, 0);
            this.Controls.SetChildIndex(this.chk_IncludeVED, 0);
            this.Controls.SetChildIndex(this.pnl_TaskCosts, 0);
            this.Controls.SetChildIndex(this.cbo_SpecificVehicle, 0);
            this.Controls.SetChildIndex(this.chk_IncludeVehicleCosts, 0);
            this.Controls.SetChildIndex(this.chk_NonVehicleCosts, 0);
            this.pnl_TaskCosts.ResumeLayout(false);
            this.pnl_TaskCosts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
