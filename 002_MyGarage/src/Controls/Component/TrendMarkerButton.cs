using System;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// Toggle button that shows or hides the markers of its trend chart.
	/// </summary>
	public class TrendMarkerButton : CheckBox
	{
		private CalvoVex.TrendChart.Chart mobj_Chart;

		public TrendMarkerButton()
		{
			Appearance = Appearance.Button;
		}

		public CalvoVex.TrendChart.Chart Chart
		{
			get { return mobj_Chart; }
			set
			{
				mobj_Chart = value;
				if (mobj_Chart != null)
					Checked = mobj_Chart.ShowMarkers;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (mobj_Chart != null && mobj_Chart.ShowMarkers != Checked)
			{
				mobj_Chart.ShowMarkers = Checked;
				mobj_Chart.Refresh();
			}
		}
	}
}
