/*
 * Links the contacts filter control in the navigation panel to the contact list shown by the
 * paired right-hand form of the same FormSet, and records each filter the user selects in the
 * application settings.
 */
using System;
using System.Windows.Forms;
using MyGarage.Forms.RHS;

namespace MyGarage.Forms.NaviPanel
{
    public partial class Navi_Contacts : NAVIForm
    {
        public Navi_Contacts(FormSet _Parent)
        {
            InitializeComponent();
            FormSet = _Parent;
        }

        private void Navi_Contacts_Load(object sender, EventArgs e)
        {
            // The cast needs the FormSet's right-hand form to be a Contacts form, or loading this
            // panel throws InvalidCastException.
            Contacts f = (Contacts)FormSet.RHSForm;

            uc_Filter.Parent = this;
            uc_Filter.BOFilter = f.ContactList.Filter;
        }


        #region Control Resizeing

        private void Navi_Contacts_ResizeBegin(object sender, EventArgs e)
        {
        }

        private void Navi_Contacts_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void Navi_Contacts_Resize(object sender, EventArgs e)
        {
        }

        private void Navi_Contacts_ClientSizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Store the Select Filter ID in the Settings
        /// </summary>
        private void uc_Filter_OnSelectedFilterChanged(object source, int FilterID)
        {
            Properties.Settings.Default.Filter_Contacts = FilterID;
        }

    }
}
