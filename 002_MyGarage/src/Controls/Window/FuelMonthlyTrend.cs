/*
 * Sums fuel spend per calendar month from a Fuels list and draws one bar for each month that has
 * purchases. The Fuels setter moves the filter-change subscription to the new list. Both filter
 * changes and fuel change notices redraw from the list as it stands, without reloading it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalvoVex.TrendChart;
using MyGarage.BO;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Bar chart of what was spent on fuel in each month.
	/// </summary>
	internal class FuelMonthlyTrend : BaseWindow
	{
		private Fuels mobj_Fuels;
		private Chart uc_Trend;

		public FuelMonthlyTrend()
		{
			uc_Trend = new Chart();
			uc_Trend.Dock = System.Windows.Forms.DockStyle.Fill;
			uc_Trend.ChartStyle = (int)ChartStyles.BAR_CHART;
			uc_Trend.y_Format = "C";
			Controls.Add(uc_Trend);
			Caption = "Monthly Spend";
			IconImage = Properties.Resources.gauge;
		}

		public Fuels Fuels
		{
			set
			{
				// Unhooking the old list stops its filter changes from redrawing this chart.
				if (mobj_Fuels != null) mobj_Fuels.On_FilterChanged -= FilterChanged;
				mobj_Fuels = value;
				if (mobj_Fuels != null) mobj_Fuels.On_FilterChanged += FilterChanged;
				Refresh();
			}
		}

		private void FilterChanged(object Sender)
		{
			Refresh();
		}

		public override void Refresh()
		{
			uc_Trend.TrendDataSets.Clear();
			if (mobj_Fuels != null)
			{
				SortedDictionary<DateTime, float> o_Months = new SortedDictionary<DateTime, float>();
				foreach (BO.Fuel oFuel in mobj_Fuels)
				{
					DateTime dt_Month = new DateTime(oFuel.DateStamp.Year, oFuel.DateStamp.Month, 1);
					float f_Sum;
					// TryGetValue leaves f_Sum at 0 for a month not yet seen. For example,
					// purchases of 20.00 on 3 March and 35.50 on 28 March give one March bar of
					// 55.50, spanning 1 March to 1 April.
					o_Months.TryGetValue(dt_Month, out f_Sum);
					o_Months[dt_Month] = f_Sum + oFuel.TotalAmount;
				}
				TrendDataSet o_Set = new TrendDataSet();
				o_Set.Caption = "Spend";
				o_Set.Pen = new Pen(Color.Green);
				foreach (KeyValuePair<DateTime, float> o_Month in o_Months)
				{
					TrendDataPoint o_Point = o_Set.AddPoint();
					o_Point.x_Date = o_Month.Key;
					o_Point.x_DateTo = o_Month.Key.AddMonths(1);
					o_Point.y_Value = o_Month.Value;
				}
				uc_Trend.TrendDataSets.Add(o_Set);
			}
			uc_Trend.Refresh();
			base.Refresh();
		}

		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
				if (oItem.ChangeType == DataChangeTypes.Fuel) { Refresh(); return; }
		}
	}
}
