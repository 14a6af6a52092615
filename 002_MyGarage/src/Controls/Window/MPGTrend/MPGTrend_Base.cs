using System;
using System.ComponentModel;
using System.Windows.Forms;
using MyGarage.General;
using CalvoVex.TrendChart;
using MyGarage.Controls.Combos;
using static MyGCore.Enums;

namespace MyGarage.Controls.Window.MPGTrend
{
    // Class derived from BaseWindow which provides some common functionality when displaying a form.
    public partial class MPGTrend_Base : BaseWindow
    {
        // Constructor - build the fill-up count list and select the last count used.
        public MPGTrend_Base()
        {
            InitializeComponent();

            // Read once, before any item is selected, because the selection handler overwrites
            // this setting.
            int NumFillUps = Properties.Settings.Default.MPGTrendOver;

            cmb_MPGChoice.Items.Add(new FuelChoice("2 Fillups",2));
            cmb_MPGChoice.Items.Add(new FuelChoice("3 Fillups",3));
            cmb_MPGChoice.Items.Add(new FuelChoice("4 Fillups",4));
            cmb_MPGChoice.Items.Add(new FuelChoice("5 Fillups",5));
            cmb_MPGChoice.Items.Add(new FuelChoice("6 Fillups",6));
            cmb_MPGChoice.Items.Add(new FuelChoice("7 Fillups",7));
            cmb_MPGChoice.Items.Add(new FuelChoice("8 Fillups",8));
            cmb_MPGChoice.Items.Add(new FuelChoice("9 Fillups",9));
            cmb_MPGChoice.Items.Add(new FuelChoice("10 Fillups",10));

            cmb_MPGChoice.DisplayMember = "Description";
            cmb_MPGChoice.ValueMember = "ID";

            // Items are matched by ID, so the saved setting must hold a count, not a list index.
            foreach (FuelChoice item in cmb_MPGChoice.Items)
            {
                if (item.ID == NumFillUps)
                {
                    // Setting SelectedItem raises SelectedIndexChanged, which writes the count
                    // back to settings and calls LoadData while still inside this constructor,
                    // before any derived constructor body has run. If the saved count is outside
                    // 2-10, nothing is selected here.
                    cmb_MPGChoice.SelectedItem = item;
                    break;
                }
            }

            // Applied after the count is selected, so any reload from a unit change sees a valid
            // fill-up count.
            cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits = (FuelEfficiencyUnits)Properties.Options.Default.DefaultFuelEffUnits;
        }

        // Method to determine how many fillups to use when displaying the trend.
        internal Int32 NumFillUPs()
        {
            // Requires a selected item; callers check SelectedItem first.
            var FuelItem = (FuelChoice)cmb_MPGChoice.SelectedItem;
            return FuelItem.ID;
        }

        /****************************************************************
        * EVENT:       Handler for user selecting another number of 
        *              fill-ups.
        * PARAMETERS:  sender: Object raising the event - not used.
        *              e:      Event data - not used.
        * RETURNED:    None.
        ***************************************************************/
        private void cmb_MPGChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the save and reload while no item is selected.
            if (cmb_MPGChoice.SelectedItem != null)
            {
                // Persisted on every change so the next panel opens with the same count.
                Properties.Settings.Default.MPGTrendOver = NumFillUPs();
                LoadData();
            }
        }

        // Virtual method to allow a derived trend to provide data to the trend control.
        internal virtual void LoadData()
        {
                             
        }

        // User has clicked on a point in the trend.
        private void uc_Trend_PointClicked(object source, TrendDataPoint DataPoint)
        {
            // Only the point's Tag string is passed on; derived trends must recognise that format.
            PointSelected(DataPoint.Tag);
        }

        // User has clicked on a point in the trend. Pass the selected point to any derived trend that needs to do something about it.
        internal virtual void PointSelected(String s_Tag)
        {

        }

        // Fuel efficiency units changed.
        private void cbo_FuelEfficiencyUnits1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        // Get the selected units.
        internal FuelEfficiencyUnits SelectedFuelEffUnits
        {
            get
            {
                return cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits;
            }
        }

    }
}
