
/*
 * Navigation panel that binds its filter control to the galleries panel's filter and stores the
 * chosen filter ID in application settings.
 */
using MyGarage.BO;
using MyGarage.Controls.Filter;
using MyGarage.Forms.NaviPanel;
using MyGarage.Forms.RHS;
using MyGarage.Properties;

using System;
using System.Windows.Forms;

namespace MyGarage.Forms.NaviPanel
{
    public partial class Navi_Gallery : MyGarage.Forms.NAVIForm
    {
        public Navi_Gallery(FormSet _Parent) : base()
        {
            InitializeComponent();
            this.FormSet = _Parent;
        }

        private void Navi_Gallery_Load(object sender, EventArgs e)
        {
            // The cast throws unless the set's right-hand form is a Galleries panel; the
            // constructor sets FormSet before Load fires.
            var g = (RHS.Galleries)this.FormSet.RHSForm;

            uc_Filter.Parent = this;
            uc_Filter.BOFilter = g.BOGalleries.Filter;
        }

        private void uc_Filter_OnSelectedFilterChanged(object source, int FilterID)
        {
            Settings.Default.Filter_Galleries = FilterID;
        }

    }
}
