using System;
using System.Drawing;
using CalvoVex.TrendChart;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Bar chart of the distance a vehicle covered in each year of the chart's range, from the
	/// odometer guessed at the start and end of each year.
	/// </summary>
	internal class AnnualDistanceChart : BaseWindow
	{
		private BO.Vehicle mobj_Vehicle;
		private Chart uc_Trend;

		public AnnualDistanceChart()
		{
			uc_Trend = new Chart();
			uc_Trend.Dock = System.Windows.Forms.DockStyle.Fill;
			uc_Trend.ChartStyle = (int)ChartStyles.BAR_CHART;
			uc_Trend.y_Format = "0";
			// A year with no distance gets a stub, not a bar of no height.
			uc_Trend.ShowZeroValues = true;
			Controls.Add(uc_Trend);
			TitleButton cmd_Settings = Grids.NewButton(this, TitleButton.IconNames.icon_Settings, "Settings", 0);
			cmd_Settings.Click += new EventHandler(cmd_Settings_Click);
			Caption = "Annual Distance";
		}

		public BO.Vehicle Vehicle
		{
			set { mobj_Vehicle = value; Refresh(); }
		}

		/// <summary>
		/// The distance of each year of the range.
		/// </summary>
		internal AnnualDistanceData YearDistances()
		{
			AnnualDistanceData oData = new AnnualDistanceData();
			if (mobj_Vehicle == null || mobj_Vehicle.ID == 0) return oData;
			BO.Filter.AnnualDistanceChart oFilter = new BO.Filter.AnnualDistanceChart();
			oFilter.LoadFilter(FILTER_TYPES.ANNUALDISTANCE, mobj_Vehicle.ID);
			for (int i_Year = oFilter.StartYear; i_Year <= oFilter.EndYear; i_Year++)
			{
				AnnualDistancePoint oPoint = new AnnualDistancePoint();
				oPoint.DateFrom = new DateTime(i_Year, 1, 1);
				oPoint.DateTo = new DateTime(i_Year, 12, 31);
				if (oPoint.DateFrom > DateTime.Now) break;
				if (oPoint.DateTo > DateTime.Now) oPoint.DateTo = DateTime.Now.Date;
				oPoint.OdometerFrom = General.Common.GuessOdometerAtDate(mobj_Vehicle.ID, oPoint.DateFrom);
				oPoint.OdometerTo = General.Common.GuessOdometerAtDate(mobj_Vehicle.ID, oPoint.DateTo);
				// A start of 0 after the registration is an unknown reading (none within two
				// years), not a reading of 0: the year gets no distance.
				if (oPoint.OdometerFrom == 0 && oPoint.DateFrom >= mobj_Vehicle.RegistrationDate)
					oPoint.OdometerFrom = oPoint.OdometerTo;
				oData.Add(oPoint);
			}
			return oData;
		}

		public override void Refresh()
		{
			uc_Trend.TrendDataSets.Clear();
			TrendDataSet oSet = new TrendDataSet();
			oSet.Caption = "Distance";
			oSet.Pen = new Pen(Color.SteelBlue);
			foreach (AnnualDistancePoint oYear in YearDistances())
			{
				TrendDataPoint oPoint = oSet.AddPoint();
				oPoint.x_Date = oYear.DateFrom;
				oPoint.x_DateTo = oYear.DateTo;
				oPoint.y_Value = Math.Max(0, oYear.Distance);
			}
			uc_Trend.TrendDataSets.Add(oSet);
			uc_Trend.Refresh();
			base.Refresh();
		}

		private void cmd_Settings_Click(object sender, EventArgs e)
		{
			if (mobj_Vehicle == null) return;
			using (Forms.Popup.AnnualDistanceChartFilter frm = new Forms.Popup.AnnualDistanceChartFilter())
			{
				if (frm.ShowDialog(mobj_Vehicle.ID) == System.Windows.Forms.DialogResult.OK)
					Refresh();
			}
		}

		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				if (oItem.ChangeType == DataChangeTypes.Fuel || oItem.ChangeType == DataChangeTypes.Car || oItem.ChangeType == DataChangeTypes.Task)
				{
					if (mobj_Vehicle != null) mobj_Vehicle.Load(mobj_Vehicle.ID);
					Refresh();
					return;
				}
			}
		}
	}
}
