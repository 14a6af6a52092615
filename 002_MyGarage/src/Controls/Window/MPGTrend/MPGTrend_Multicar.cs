/*
 * Draws one MPG line per vehicle of the Cars list. Each vehicle's fuel purchases are loaded afresh
 * and asked for their trend over the selected number of fill-ups, in the selected units. Vehicles
 * without trend data get no line; when none has any, the chart is hidden and txt_Purchases is
 * shown instead. A fuel change notice runs the same load again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalvoVex.TrendChart;
using MyGarage.BO;

namespace MyGarage.Controls.Window.MPGTrend
{
    /// <summary>
    /// MPG trend of several vehicles, a line each, in the chosen units over the chosen number of
    /// fill-ups.
    /// </summary>
    public class MPGTrend_Multicar : MPGTrend_Base
    {
        /// <summary>
        /// Line colours, handed out in turn and starting over after the eighth.
        /// </summary>
        private static readonly Color[] a_Colours = { Color.Blue, Color.Red, Color.Green, Color.Magenta, Color.Orange, Color.Teal, Color.Brown, Color.Purple };
        private RO.Vehicles mobj_Cars;

        internal RO.Vehicles Cars
        {
            set
            {
                mobj_Cars = value;
                LoadData();
            }
        }

        internal override void LoadData()
        {
            if (uc_Trend == null) return;
            uc_Trend.TrendDataSets.Clear();
            uc_Trend.KeyPosition = KeyPositions.RIGHT;
            uc_Trend.y_Format = "0.00";
            bool b_Any = false;
            // Nothing is drawn until a vehicle list is set and a fill-up choice is selected.
            if (mobj_Cars != null && cmb_MPGChoice.SelectedItem != null)
            {
                foreach (RO.Vehicle oCar in mobj_Cars)
                {
                    Fuels oFuels = new Fuels();
                    oFuels.Load(oCar.ID);
                    List<MPGData> oList = oFuels.MPGTrendData(NumFillUPs(), SelectedFuelEffUnits);
                    if (oList == null || oList.Count == 0) continue;
                    TrendDataSet oSet = new TrendDataSet();
                    oSet.Caption = oCar.Registration;
                    // The colour index is the count of lines already added, so a skipped vehicle
                    // uses no colour, and the ninth line drawn is blue again.
                    oSet.Pen = new Pen(a_Colours[uc_Trend.TrendDataSets.Count % a_Colours.Length]);
                    oSet.MarkerType = MarkerTypes.Square;
                    foreach (MPGData oData in oList)
                    {
                        TrendDataPoint oPoint = oSet.AddPoint();
                        oPoint.x_Date = oData.DateStamp;
                        oPoint.y_Value = oData.MPG;
                        // Each point carries its vehicle's ID as text.
                        oPoint.Tag = oCar.ID.ToString();
                    }
                    uc_Trend.TrendDataSets.Add(oSet);
                    b_Any = true;
                }
            }
            txt_Purchases.Visible = !b_Any;
            uc_Trend.Visible = b_Any;
            uc_Trend.Refresh();
        }

        /// <summary>
        /// A fuel change draws the trend again from the stored purchases.
        /// </summary>
        public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
        {
            foreach (DataChanged.DCItem oItem in DCItems)
            {
                if (oItem.ChangeType == DataChanged.DataChangeTypes.Fuel)
                {
                    LoadData();
                    return;
                }
            }
        }
    }
}
