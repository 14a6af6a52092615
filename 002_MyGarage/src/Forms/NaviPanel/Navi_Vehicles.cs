using System;
using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
    /// <summary>
    /// Navigation pane of the Vehicles section: the saved-filter panel of the section's list.
    /// </summary>
    public class Navi_Vehicles : NAVIForm
    {
        private MyGarage.Controls.Filter.Filter uc_Filter;

        public Navi_Vehicles(FormSet _Parent)
        {
            uc_Filter = new MyGarage.Controls.Filter.Filter();
            uc_Filter.AutoScroll = true;
            uc_Filter.BackColor = System.Drawing.SystemColors.Window;
            uc_Filter.Dock = DockStyle.Fill;
            uc_Filter.FilterType = PARENT_TYPES.PARENT_TYPE_VEHICLE;
            uc_Filter.Name = "uc_Filter";
            uc_Filter.OnSelectedFilterChanged += new MyGarage.Controls.Filter.OnSelectedFilterChanged_EventHandler(uc_Filter_OnSelectedFilterChanged);
            // A saved filter is told to the whole program (the Home pane offers it too).
            uc_Filter.OnDataSaved += delegate (object source, MyGarage.DataChanged.DCItems DCItems) { FormSet.MainForm.DataChanged(DCItems); };
            Controls.Add(uc_Filter);
            Caption = "Vehicles";
            Text = "Vehicles";
            Name = "Navi_Vehicles";
            Load += new EventHandler(Navi_Load);
            FormSet = _Parent;
        }

        private void Navi_Load(object sender, EventArgs e)
        {
            // The filter panel edits the section list's own filter, so its changes act on that
            // list directly.
            uc_Filter.BOFilter = ((RHS.Vehicles)FormSet.RHSForm).CarsList.Filter;
        }

        /// <summary>
        /// Store the selected filter ID in the settings
        /// </summary>
        private void uc_Filter_OnSelectedFilterChanged(object source, int FilterID)
        {
            Properties.Settings.Default.Filter_Cars = FilterID;
        }
    }
}
