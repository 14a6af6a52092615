/*
 * Links the insurance filter control to the policy list held by the paired Insurance form on load,
 * and saves each selected filter ID to settings.
 */
using System;
using System.Windows.Forms;
using MyGarage.Forms.RHS;

namespace MyGarage.Forms.NaviPanel
{
    public partial class Navi_Insurance : NAVIForm
    {
        public Navi_Insurance(FormSet _Parent)
        {
            InitializeComponent();
            this.Caption = "Insurance";
            this.FormSet = _Parent;
        }

        private void Navi_Insurance_Load(object sender, EventArgs e)
        {
            this.Refresh();

            // Throws InvalidCastException if the paired right-hand form is not an Insurance form.
            Insurance f = (Insurance)FormSet.RHSForm;

            uc_Filter.Parent = this;
            uc_Filter.BOFilter = f.InsurancePolicies.Filter;
        }

        /// <summary>
        /// Store the Select Filter ID in the Settings
        /// </summary>
        private void uc_Filter_OnSelectedFilterChanged(object source, int FilterID)
        {
            Properties.Settings.Default.Filter_Insurance = FilterID;
        }

    }
}
