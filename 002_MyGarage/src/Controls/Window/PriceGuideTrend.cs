/*
 * Charts a price guide's values, one line per condition, plus a single diamond for the purchase
 * price. Refresh rebuilds every line: NewSet creates a line and adds it to the chart, and AddPoint
 * puts a value on one, tagged with the value's ID. A price guide or value change notice reloads
 * the guide with its values and redraws.
 */
using System;
using System.Drawing;
using CalvoVex.TrendChart;
using MyGarage.BO;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Chart of a price guide's three values over time, in the source's colours and captions,
	/// with the vehicle's purchase price at its purchase date when one is given.
	/// </summary>
	internal class PriceGuideTrend : BaseWindow
	{
		private PriceGuide mobj_PriceGuide;
		private decimal md_PurchasePrice;
		/// <summary>
		/// A date in 1900 or earlier keeps the purchase marker off the chart until PurchaseDate is
		/// set.
		/// </summary>
		private DateTime mdt_PurchaseDate = new DateTime(1900, 1, 1);
		private Chart uc_Trend;

		public PriceGuideTrend()
		{
			uc_Trend = new Chart();
			uc_Trend.Dock = System.Windows.Forms.DockStyle.Fill;
			uc_Trend.y_Format = "C";
			uc_Trend.KeyPosition = KeyPositions.RIGHT;
			Controls.Add(uc_Trend);
			Caption = "Price guide valuations";
		}

		public PriceGuide Priceguide
		{
			get { return mobj_PriceGuide; }
			set { mobj_PriceGuide = value; Refresh(); }
		}

		/// <summary>
		/// PurchasePrice and PurchaseDate do not redraw, so set them before Priceguide, or call
		/// Refresh afterwards.
		/// </summary>
		public decimal PurchasePrice
		{
			set { md_PurchasePrice = value; }
		}

		public DateTime PurchaseDate
		{
			set { mdt_PurchaseDate = value; }
		}

		public override void Refresh()
		{
			uc_Trend.TrendDataSets.Clear();
			if (mobj_PriceGuide != null && mobj_PriceGuide.ID > 0)
			{
				PriceGuideSource oSource = mobj_PriceGuide.Source;
				// The three lines are created first, so their order in the chart and key follows
				// the source's conditions 1 to 3. Each value then adds one point to each line.
				TrendDataSet[] a_Sets = {
					NewSet(oSource.ValueCaption1, oSource.ColourCondition1),
					NewSet(oSource.ValueCaption2, oSource.ColourCondition2),
					NewSet(oSource.ValueCaption3, oSource.ColourCondition3) };
				foreach (BO.PriceGuideValue oValue in mobj_PriceGuide.Values)
				{
					AddPoint(a_Sets[0], oValue.DateStamp, oValue.Value1, oValue.ID);
					AddPoint(a_Sets[1], oValue.DateStamp, oValue.Value2, oValue.ID);
					AddPoint(a_Sets[2], oValue.DateStamp, oValue.Value3, oValue.ID);
				}
			}
			// The purchase marker is drawn even without a price guide, as long as both a price and
			// a date after 1900 are given.
			if (md_PurchasePrice > 0 && mdt_PurchaseDate.Year > 1900)
			{
				TrendDataSet oPurchase = NewSet("Purchase price", Color.Black);
				oPurchase.MarkerType = MarkerTypes.DIAMOND;
				AddPoint(oPurchase, mdt_PurchaseDate, md_PurchasePrice, 0);
			}
			uc_Trend.Refresh();
			base.Refresh();
		}

		private TrendDataSet NewSet(string s_Caption, Color _Colour)
		{
			TrendDataSet oSet = new TrendDataSet();
			oSet.Caption = s_Caption;
			// A white condition colour would not show on the chart.
			oSet.Pen = new Pen(_Colour.ToArgb() == Color.White.ToArgb() ? Color.Gray : _Colour);
			oSet.MarkerType = MarkerTypes.Circle;
			uc_Trend.TrendDataSets.Add(oSet);
			return oSet;
		}

		private static void AddPoint(TrendDataSet _Set, DateTime _Date, decimal _Value, int _ID)
		{
			TrendDataPoint oPoint = _Set.AddPoint();
			oPoint.x_Date = _Date;
			// The decimal value is narrowed to float for the chart. The tag holds the value's ID,
			// or 0 for the purchase point.
			oPoint.y_Value = (float)_Value;
			oPoint.Tag = _ID.ToString();
		}

		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				if ((oItem.ChangeType == DataChangeTypes.PriceGuideValue || oItem.ChangeType == DataChangeTypes.PriceGuide) && mobj_PriceGuide != null)
				{
					mobj_PriceGuide.LoadWithValues(mobj_PriceGuide.ID, true);
					Refresh();
					return;
				}
			}
		}
	}
}
