/*
 * Loads the stored option settings into the dialog's controls when the form loads, and writes them
 * back when OK is clicked. Saving happens in three separate stores: the general options, the label
 * text and the activity configuration, after which startup is run again. Cancel has no handler, so
 * closing that way leaves every stored value unchanged.
 */
using static MyGCore.Enums;
using MyGarage.Controls.Combos;
using MyGarage.Controls.Component;
using System;
using System.Windows.Forms;

namespace MyGarage.Forms.Dialogue
{
    public partial class SystemOptions : Form
    {
        public SystemOptions()
        {
            InitializeComponent();

            // This runs after InitializeComponent because that call sets the designer's fixed
            // caption, which would otherwise replace the regional one.
            this.lbl_DefaultVATRate.Text = string.Format("Default {0} rate", 
                MyGCore.RegionalSettings.Instance.VATCaption);
        }

        /// <summary>
        /// Load form
        /// </summary>
        private void SystemOptions_Load(object sender, EventArgs e)
        {
            //
            // Load options from settings
            // 
            this.opt_Tasks_DefaultCompleteDate_Current.Checked = Properties.Options.Default.Tasks_DefaultCompleteDate == 0;
            // Tasks_DefaultCompleteDate uses 0 for the current day and 1 for the task start date.
            // A stored value outside 0 and 1 leaves both buttons unchecked.
            this.opt_Tasks_DefaultCompleteDate_TaskStart.Checked = Properties.Options.Default.Tasks_DefaultCompleteDate == 1;

            this.opt_Costs_DefaultDate_Current.Checked = Properties.Options.Default.Costs_DefaultCostDate == 0;
            this.opt_Costs_DefaultDate_TaskStart.Checked = Properties.Options.Default.Costs_DefaultCostDate == 1;

            this.chk_Fuel_IsFull.Checked = Properties.Options.Default.FuelDefaultIsFull;
            // The stored int is cast to the enum without any check. A value that is not a defined
            // member still gets passed to the combo.
            this.cbo_DefaultFuelUnits.SelectedFuelUnits = (QUANTITY_TYPES)Properties.Options.Default.FuelDefaultUnits;

            // A NumericUpDown throws when Value is set outside its range. That range is 5 to 300
            // here and 0 to 365 for WarningDays, so stored values must stay within those limits.
            this.txt_RandomPictureInterval.Value = Properties.Options.Default.Pictures_RandomInterval;
            this.txt_WarningDays.Value = Properties.Options.Default.WarningDays;
            this.txt_DefaultVAT.Value = Properties.Options.Default.DefaultVAT;
            this.txt_WarningMiles.Value = Properties.Options.Default.WarningMiles;
            this.cbo_DistanceTypes1.SelectedDistanceType = (DISTANCE_TYPES)Properties.Options.Default.DefaultDistanceType;
            this.cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits = (FuelEfficiencyUnits)Properties.Options.Default.DefaultFuelEffUnits;
            this.cbo_WeightUnits1.SelectedUnits = (WeightUnits)Properties.Options.Default.DefaultWeightUnits;

            //
            // Load activity config
            //
            this.uc_ActivityConfig.Load(ACTIVITY_CONFIG_SETS.MAIN_TABLE);
            // An empty stored file name matches the designer's initial SelectedFileName.
            this.cbo_RegionalFiles1.SelectedFileName = Properties.Options.Default.RegionalFileName;

            // The label text has its own settings store, separate from the options above.
            LoadLabels();
        }

        /// <summary>
        /// Click OK
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            //
            // Save options to settings
            // 
            if (this.opt_Tasks_DefaultCompleteDate_Current.Checked)
                Properties.Options.Default.Tasks_DefaultCompleteDate = 0;
            else
                Properties.Options.Default.Tasks_DefaultCompleteDate = 1;

            // Only the Current button is tested. Every other state, including neither button
            // checked, saves 1, the task start date.
            if (this.opt_Costs_DefaultDate_Current.Checked)
                Properties.Options.Default.Costs_DefaultCostDate = 0;
            else
                Properties.Options.Default.Costs_DefaultCostDate = 1;

            Properties.Options.Default.FuelDefaultIsFull = this.chk_Fuel_IsFull.Checked;
            // Each enum is saved as its int value, the same form that SystemOptions_Load casts
            // back.
            Properties.Options.Default.FuelDefaultUnits = (int)this.cbo_DefaultFuelUnits.SelectedFuelUnits;
            
            // Casting the decimal to int drops any fraction, though both spinners show whole
            // numbers.
            Properties.Options.Default.Pictures_RandomInterval = (int)this.txt_RandomPictureInterval.Value;
            Properties.Options.Default.WarningDays = (int)this.txt_WarningDays.Value;
            Properties.Options.Default.DefaultVAT = (float)this.txt_DefaultVAT.Value;
            Properties.Options.Default.WarningMiles = (int)this.txt_WarningMiles.Value;
            Properties.Options.Default.DefaultDistanceType = (int)this.cbo_DistanceTypes1.SelectedDistanceType;
            Properties.Options.Default.DefaultFuelEffUnits = (int)this.cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits;
            Properties.Options.Default.RegionalFileName = this.cbo_RegionalFiles1.SelectedFileName;
            Properties.Options.Default.DefaultWeightUnits = (int)this.cbo_WeightUnits1.SelectedUnits;

            // This commits only the option values. Label text and activity config are saved by the
            // calls that follow.
            Properties.Options.Default.Save();

            SaveLabelText();

            //
            // save activity config
            //
            this.uc_ActivityConfig.Save();

            // Startup runs last, once the options, the labels and the activity config have all
            // been saved.
            MyGarage.General.Startup.DoStartup();
        }

        private void txt_Amount_Validated(object sender, EventArgs e)
        {
        }

        private void SaveLabelText()
        {
            Properties.LabelText.Default.Odometer = this.txt_Label_Odometer.Text;
            Properties.LabelText.Default.FuelEfficiency = this.txt_Label_Efficiency.Text;

            // The Odometer and FuelEfficiency text is written exactly as typed, with no trimming
            // or check for empty text.
            Properties.LabelText.Default.Save();
        }

        /// <summary>
        /// Load the label text
        /// </summary>
        private void LoadLabels()
        {
            this.txt_Label_Odometer.Text = Properties.LabelText.Default.Odometer;
            this.txt_Label_Efficiency.Text = Properties.LabelText.Default.FuelEfficiency;
        }

        private void cbo_FuelEfficiencyUnits1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
