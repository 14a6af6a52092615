/*
 * Shows start and end year spinners for one car's annual distance chart filter and saves them to
 * that filter. ShowDialog loads the filter for the car, copies its years into the spinners and
 * opens the form modally. The Validated handlers write each year back to the filter. OKPressed
 * stamps the owner and saves. The ValueChanged handlers keep the start year no later than the end
 * year.
 */
using System;
using System.Windows.Forms;
using MyGarage.BO.Filter;
using MyGarage.General;

namespace MyGarage.Forms.Popup
{
    public partial class AnnualDistanceChartFilter : BasePopup
    {
        private int mi_CarID;
        private AnnualDistanceChart mobj_Filter;

        //Allow loading without triggering another refresh
        //on value change
        private bool mbln_Loading = false;

        public AnnualDistanceChartFilter()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(int i_ID)
        {
            mi_CarID = i_ID;
            mobj_Filter = new AnnualDistanceChart();
            mobj_Filter.LoadFilter(FILTER_TYPES.ANNUALDISTANCE, mi_CarID);

            // mbln_Loading turns off the ValueChanged clamps during setup. The start year is set
            // first, so while the end year still reads 1900 a start of 2010 would otherwise be
            // pulled back to 1900.
            try
            {
                //Setup Fields
                mbln_Loading = true;
                txt_StartYear.Value = (decimal)mobj_Filter.StartYear;
                txt_EndYear.Value = mobj_Filter.EndYear;
            }
            catch
            {
            }
            finally
            {
                mbln_Loading = false;
            }

            return this.ShowDialog();
        }

        /// <summary>
        /// Years reach the filter only when a spinner is validated. ValueChanged only clamps the
        /// spinners.
        /// </summary>
        private void txt_EndYear_Validated(object sender, EventArgs e)
        {
            mobj_Filter.EndYear = (int)txt_EndYear.Value;
        }

        private void txt_StartYear_Validated(object sender, EventArgs e)
        {
            mobj_Filter.StartYear = (int)txt_StartYear.Value;
        }

        override internal void OKPressed()
        {
            mobj_Filter.FilterOwnerID = mi_CarID;
            mobj_Filter.SavedData = true;
            mobj_Filter.Save(); //Trigger event to force refresh etc
            base.OKPressed();
        }

        /// <summary>
        /// Pulls the start year down to the end year. For example, a start of 2015 with an end of
        /// 2012 becomes 2012.
        /// </summary>
        private void txt_StartYear_ValueChanged(object sender, EventArgs e)
        {
            if (mbln_Loading == false)
            {
                if (txt_StartYear.Value > txt_EndYear.Value)
                {
                    txt_StartYear.Value = txt_EndYear.Value;
                }
            }
        }

        private void txt_EndYear_ValueChanged(object sender, EventArgs e)
        {
            if (mbln_Loading == false)
            {
                if (txt_EndYear.Value < txt_StartYear.Value)
                {
                    txt_EndYear.Value = txt_StartYear.Value;
                }
            }
        }
    }
}
