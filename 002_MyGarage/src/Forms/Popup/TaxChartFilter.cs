/*
 * Shows a vehicle's saved tax chart filter for editing and saves the edited version.
 * ShowDialog(int) loads the filter for the given vehicle, maps its two date flags onto three
 * exclusive radio buttons and its dates onto two pickers, then shows the dialog modally. On OK,
 * OKPressed writes the choices back into the same filter object, saves it, and lets the base class
 * close with OK. OKPressed uses mobj_Filter, which only ShowDialog(int) sets, so that overload
 * must be the one used to open the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.BO.Filter;

namespace MyGarage.Forms.Popup
{
    /// <summary>
    /// Settings of a vehicle's tax (VED) chart: all records, or those valid or bought between two
    /// dates. OK saves them as the vehicle's chart filter.
    /// </summary>
    public class TaxChartFilter : BasePopup
    {
        private int mi_CarID;
        private TaxChart mobj_Filter;
        private RadioButton opt_All;
        private RadioButton opt_Valid;
        private RadioButton opt_Purchased;
        private CalvoVex.DatePicker.DatePicker dt_From;
        private CalvoVex.DatePicker.DatePicker dt_To;

        public TaxChartFilter()
        {
            opt_All = new RadioButton { Text = "All records", Location = new Point(12, 12), AutoSize = true };
            opt_Valid = new RadioButton { Text = "Valid between the dates", Location = new Point(12, 36), AutoSize = true };
            opt_Purchased = new RadioButton { Text = "Bought between the dates", Location = new Point(12, 60), AutoSize = true };
            dt_From = new CalvoVex.DatePicker.DatePicker { Location = new Point(12, 90), Width = 180 };
            dt_To = new CalvoVex.DatePicker.DatePicker { Location = new Point(12, 118), Width = 180 };
            Controls.AddRange(new Control[] { opt_All, opt_Valid, opt_Purchased, dt_From, dt_To });
            ClientSize = new Size(260, 190);
            Text = MyGCore.LabelText.Tax + " chart";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            mi_CarID = i_ID;
            mobj_Filter = new TaxChart();
            mobj_Filter.LoadFilter(FILTER_TYPES.TAXCHART, mi_CarID);
            opt_Valid.Checked = mobj_Filter.ByDateRange;
            opt_Purchased.Checked = mobj_Filter.ByPurchaseDateRange;
            // All records is chosen only when neither flag is set; if both are set, checking
            // Purchased unchecks Valid because the three buttons share one container.
            opt_All.Checked = !opt_Valid.Checked && !opt_Purchased.Checked;
            // A year of 1900 or earlier is treated as no saved date; for example, an unset start
            // date becomes five years before today and an unset end date becomes today.
            dt_From.Value = mobj_Filter.DateRangeStart.Year > 1900 ? mobj_Filter.DateRangeStart : DateTime.Now.AddYears(-5);
            dt_To.Value = mobj_Filter.DateRangeEnd.Year > 1900 ? mobj_Filter.DateRangeEnd : DateTime.Now;
            return ShowDialog();
        }

        override internal void OKPressed()
        {
            mobj_Filter.FilterOwnerID = mi_CarID;
            mobj_Filter.SavedData = true;
            // The radio buttons are exclusive, so at most one flag ends up true, and All records
            // stores both as false.
            mobj_Filter.ByDateRange = opt_Valid.Checked;
            mobj_Filter.ByPurchaseDateRange = opt_Purchased.Checked;
            mobj_Filter.DateRangeStart = dt_From.Value;
            mobj_Filter.DateRangeEnd = dt_To.Value;
            // An unnamed filter is given a default name before it is saved.
            if (mobj_Filter.Name == "") mobj_Filter.Name = "Tax chart";
            mobj_Filter.Save();
            base.OKPressed();
        }
    }
}
