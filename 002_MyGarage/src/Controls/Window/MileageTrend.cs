using System;
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.BO.Filter;
using MyGarage.Forms.Popup;
using MyGarage.General;

namespace MyGarage.Controls.Window
{
	public partial class MileageTrend : BaseWindow
	{
		#region Enums

		/// <summary>
		/// The column order must match the value arrays in AddDataPoint and the grid's designer
		/// columns. Tag is column 0 and DateStamp is column 2.
		/// </summary>
		private enum GRD_COLS
		{
			Tag,
			Type,
			DateStamp,
			Mileage,
			Subject
		}

		#endregion

		#region Constructor(s)

		public MileageTrend()
		{

			#region Call designer function to initialise controls

			InitializeComponent();

			#endregion

			#region Set chart keys to hidden

			uc_Trend.KeyPosition = CalvoVex.TrendChart.KeyPositions.HIDDEN;

			#endregion

			#region Clear data panel

			uc_Trend.TrendDataSets.Clear();
			uc_Trend.Refresh();

			#endregion

			#region Add tooltips

			o_Tool.SetToolTip(chk_ShowTable, "Show / Hide data table");

			#endregion
		}

		#endregion

		#region Private Data

		private int mi_CarID;                           // Vehicle identifier from Mark 1
		private bool mb_PointClicked;
		private int mi_CurrentRowIndex;


		#endregion

		#region Set value functions

		/// <summary>
		/// Initialisation setting
		/// </summary>
		public int CarID
		{
			// The property is write-only; setting it reloads the whole view for that car.
			set
			{
				LoadData(value);
			}
		}

		/// <summary>
		/// Load the mileage history data for a given car
		/// </summary>
		/// <param name="CarID">The identifer of the vehicle</param>
		private void LoadData(int CarID)
		{
			BO.Vehicle        BO_Car;
			BO.MileageHistory BO_MileageHistory;
			BO.Filter.MileageChart BO_Filter;

			// The car ID is kept so the settings dialog and data-change events can reload the same
			// car.
			mi_CarID = CarID;

			BO_Car = new Vehicle();
			BO_Car.Load(CarID);

			BO_Filter = new MileageChart();
			BO_Filter.LoadFilter(FILTER_TYPES.MILEAGECHART, mi_CarID);

			// The chart and grid are reset before any points are built, because PopulateControls
			// appends to them.
			InitialiseControls();

			BO_MileageHistory = new MyGarage.BO.MileageHistory();
			BO_MileageHistory.Load(CarID, BO_Filter);

			AddCurrentMileage(BO_MileageHistory, BO_Car, BO_Filter);

			if (BO_Filter.IncludeOwners)
			{
				BO.Owners	BO_Owners;

				BO_Owners = new Owners();
				BO_Owners.Load(CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);

				AddOwnersToMileageHistory(BO_MileageHistory, BO_Owners, BO_Filter);
			}

			AddZeroAtNew(BO_MileageHistory, BO_Car, BO_Filter);

			// Sort the list

			BO_MileageHistory.Sort(BO_MileageHistory.Compare);

			PopulateControls(BO_MileageHistory, BO_Filter, BO_Car);

			// Update trend markers
			
			uc_Trend.Refresh();

			// Sort list by date (descending) and highlight selected point

			grd.Sort(grd.Columns[2], System.ComponentModel.ListSortDirection.Descending);
			grd.SelectByRowIndex(mi_CurrentRowIndex);
		
			grd.ResumeLayout();

			UpdateStats(BO_MileageHistory);

			// Update stats label text

			this.label1.Text = string.Format("Total {0} :", BO_Car.DistanceText);
			// The labels use the vehicle's own distance unit text rather than the designer's fixed
			// "miles".
			this.label4.Text = string.Format("Average {0} per year :", BO_Car.DistanceText);

			// Set control caption

			Caption			 = "Total distance over time";
		}

		#endregion

		#region Control events

		private void chk_ShowTable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The chart is invalidated because showing or hiding the docked grid changes its
			// available width.
			grd.Visible = chk_ShowTable.Checked;
			uc_Trend.Invalidate();
		}

		private void grd_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Header-row double clicks have a negative row index and are ignored.
			if (e.RowIndex >= 0)
			{
				EditItem(grd.Rows[e.RowIndex].Cells[0].Value.ToString());
			}
		}

		private void EditItem(string s_Tag)
		{
			string[]		s_Values;
			DataChanged.DCItems	DCItems;
			int				i_Type;
			int				i_ParentID;

			// The tag is split on underscores; the second part is the entry type and the third the
			// record ID. A tag with fewer than three parts, or with non-numeric parts there,
			// throws here.
			s_Values   = s_Tag.Split("_".ToCharArray());
			i_Type     = Convert.ToInt32(s_Values[1]);
			i_ParentID = Convert.ToInt32(s_Values[2]);

			DCItems    = new DataChanged.DCItems();
			// Types 1 to 5 open fuel, task, vehicle, owner and VED records. Any other type adds
			// nothing, so no change is announced.
			switch (i_Type)
			{
				case 1:		DCItems.Append(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, i_ParentID));       break;
				case 2:		DCItems.Append(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, i_ParentID));       break;
				case 3:		DCItems.Append(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, i_ParentID));    break;
				case 4:		DCItems.Append(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_OWNER, i_ParentID));       break;
				case 5:		DCItems.Append(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VED, i_ParentID));         break;
			}

			// Only announce a change when a properties dialog returned changed items.
			if (DCItems.Count > 0)
			{
				DataHasChanged(DCItems);
			}
		}

		private void cmd_Settings_Click(object sender, System.EventArgs e)
		{
			MileageChartFilter	F_Filter;

			F_Filter			= new MileageChartFilter();
			// The view only reloads when the filter dialog is confirmed with OK.
			if (F_Filter.ShowDialog(mi_CarID) == DialogResult.OK)
			{
				LoadData(mi_CarID);
			}
		}

		#endregion

		#region Inherited functions

		/// <summary>
		/// Act on global data change
		/// </summary>
		/// <param name="DCItems">Changed data items</param>
		public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
		{
			bool					B_Update;

			B_Update	= false;
			// A failed cast in any case below just means the item is ignored. The first item that
			// concerns this car reloads everything, and the loop stops.
			foreach (DataChanged.DCItem DCI_Item in DCItems)
			{
				switch (DCI_Item.ChangeType)
				{
					case DataChanged.DataChangeTypes.Car:

						if (DCI_Item.ChangeID == mi_CarID) { B_Update	= true; }
						break;

					case DataChanged.DataChangeTypes.Fuel:

						try
						{
							BO.Fuel	BO_F = (BO.Fuel)DCI_Item.ChangeObject;
							if (BO_F.CarID == mi_CarID)  {	B_Update	= true;	}
						}
						catch
						{
						}
						break;

					case DataChanged.DataChangeTypes.Task:

						try
						{
							BO.Task	BO_T = (BO.Task)DCI_Item.ChangeObject;
							if (BO_T.VehicleID == mi_CarID)	{	B_Update	= true;	}
						}
						catch
						{
						}
						break;

					case DataChanged.DataChangeTypes.Owner:

						try
						{
							BO.Owner	BO_O = (BO.Owner)DCI_Item.ChangeObject;
							if (BO_O.CarID == mi_CarID) { B_Update	= true;	}
						}
						catch
						{
						}
						break;

					case DataChanged.DataChangeTypes.VED:

						try
						{
							BO.VEDRecord	BO_VED = (BO.VEDRecord)DCI_Item.ChangeObject;
							if (BO_VED.CarID == mi_CarID) {	B_Update	= true;	}
						}
						catch
						{
						}
						break;

					case DataChanged.DataChangeTypes.Gallery:
						break;
				}

				if (B_Update)
				{
					LoadData(mi_CarID);
					break;
				}
			}
		}


		#endregion

		#region Graph stuff


		/// <summary>
		/// Initialise the control ready for new data
		/// </summary>
		private void InitialiseControls()
		{
			// Reset chart so it doesn't show the legend and specify y min, y format

			uc_Trend.ShowMarkers			= true;
			// The data sets are cleared before each reload so repeated loads don't stack duplicate
			// lines.
			uc_Trend.TrendDataSets.Clear();
			uc_Trend.KeyPosition			= CalvoVex.TrendChart.KeyPositions.HIDDEN;
			
			uc_Trend.TrendDataSets.Clear();
			
			uc_Trend.y_Format				= "0,000";
			uc_Trend.Y_Min					= 9999999;

			// Reset trend data grid

			mi_CurrentRowIndex				= grd.CurrentRowIndex;
			grd.SuspendLayout();
			grd.Rows.Clear();
		}


		/// <summary>
		/// Add the current mileage to the points
		/// </summary>
		/// <param name="_MH">The filtered mileage records</param>
		private void AddCurrentMileage(BO.MileageHistory _MH, BO.Vehicle _Car, BO.Filter.MileageChart _Filter)
		{
			BO.MileagePoint  BO_MP;

			// A sold car gets no current-mileage point.
			if (!_Car.Sold)
			{
				// The current mileage point is only added when its date passes the filter.
				if (CheckDateRange(_Car.MilageDate, _Filter))
				{
					BO_MP				= _MH.AddPoint();
					BO_MP.DateStamp		= _Car.MilageDate;
					BO_MP.Mileage		= _Car.CurrentMilage;
					BO_MP.Subject		= "Current Mileage";
					BO_MP.EntryType		= 3;	// Treated the same as a fuel point for colour setting
					BO_MP.ItemID		= mi_CarID;
				}
			}
		}


		/// <summary>
		/// Add registration date point (if applicable)
		/// </summary>
		/// <param name="_MH">The filtered mileage records</param>
		/// <param name="_Car">Vehicle record</param>
		/// <param name="_Filter">Current filter</param>
		private void AddZeroAtNew(BO.MileageHistory _MH, BO.Vehicle _Car, BO.Filter.MileageChart _Filter)
		{
			BO.MileagePoint BO_MP;

			// If registration date is valid then add point

			if (_Filter.ZeroAtNew)
			{
				// The zero point is only added when the registration date is later than 1900,
				// which also excludes an unset date.
				if (_Car.RegistrationDate.Year > 1900)
				{
					if (CheckDateRange(_Car.RegistrationDate, _Filter))
					{
						BO_MP = _MH.AddPoint();
						BO_MP.DateStamp = _Car.RegistrationDate;
						BO_MP.Mileage = 0;
						BO_MP.Subject = "Zero at new";
						BO_MP.EntryType = 3;	// Treated the same as a fuel point for colour setting
						BO_MP.ItemID = mi_CarID;
					}
				}
			}
		}



		/// <summary>
		/// Populate the trend chart and data grid with the mileage points
		/// </summary>
		private void PopulateControls(BO.MileageHistory _MH, BO.Filter.MileageChart _Filter, BO.Vehicle BO_Car)
		{
			long	db_NewVehicleTime;
			CalvoVex.TrendChart.TrendDataSet _NewCar, _PreviousCar, _PreviousOwner;
			bool	b_PointBeforePurchase;

			// Identify magic moment when car becomes "new" non used car

			db_NewVehicleTime = BO_Car.DatePurchased.Ticks;

			_NewCar			= new CalvoVex.TrendChart.TrendDataSet();
			_PreviousCar	= new CalvoVex.TrendChart.TrendDataSet();
			_PreviousOwner	= new CalvoVex.TrendChart.TrendDataSet();
			uc_Trend.TrendDataSets.Add(_NewCar);
			uc_Trend.TrendDataSets.Add(_PreviousCar);
			uc_Trend.TrendDataSets.Add(_PreviousOwner);

			_PreviousCar.Pen	= System.Drawing.Pens.Blue;
			_NewCar.Pen			= System.Drawing.Pens.Green;
			_PreviousOwner.Pen	= new System.Drawing.Pen(System.Drawing.Brushes.Black);
			_PreviousOwner.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			_NewCar.MarkerType = CalvoVex.TrendChart.MarkerTypes.DIAMOND;
			_PreviousCar.MarkerType = CalvoVex.TrendChart.MarkerTypes.DIAMOND;
			_PreviousOwner.MarkerType = CalvoVex.TrendChart.MarkerTypes.TRIANGLE;
		
			b_PointBeforePurchase = false;

			// For each point...

			foreach (MileagePoint BO_MP in _MH)
			{
				// ... add the data to the trend chart and data view

				bool b_CheckPoints = true;

				if (b_CheckPoints)
				{
					CalvoVex.TrendChart.TrendDataSet _DataSet;

					_DataSet = _NewCar;

					// A zero-mileage owner point goes on the dotted previous-owner line, whatever
					// its date.
					if ((BO_MP.Mileage == 0) && (BO_MP.EntryType == (int)HISTORY_ENTRY_TYPE.OWNER))
					{
						_DataSet = _PreviousOwner;
					}
					else
					{
						// Points dated before the purchase belong to the previous-car line.
						if (BO_MP.DateStamp.Ticks < db_NewVehicleTime)
						{
							_DataSet = _PreviousCar;
						}
						else
						{
							// The first point on or after the purchase date is also added to the
							// previous-car line, so the blue and green lines meet. This relies on
							// the points already being sorted.
							if (!b_PointBeforePurchase)
							{
								// Add an extra point joining the previous car line...
								BO.MileagePoint BO_Point;

								BO_Point				= new MileagePoint();
								BO_Point.DateStamp		= BO_MP.DateStamp;
								BO_Point.Mileage		= BO_MP.Mileage;
	
								AddDataPoint(_PreviousCar, BO_Point);

								b_PointBeforePurchase	= true;
							}
						}
						
					}
					AddDataPoint(_DataSet, BO_MP);
				}
			} 
		}


		/// <summary>
		/// Add point to graph and grid
		/// </summary>
		private void AddDataPoint(CalvoVex.TrendChart.TrendDataSet _tds, MileagePoint _mp)
		{
			// trend chart

			CalvoVex.TrendChart.TrendDataPoint _TP	= _tds.AddPoint();
			_TP.x_Date									= _mp.DateStamp;
			_TP.y_Value									= (float)_mp.Mileage;

			// Set the tag to it can be retreived if the user
			// clicks on the point

			_TP.Tag										= _mp.Tag;

			// marker style

			switch (_mp.EntryType)
			{
				// Entry type 0 gets a square marker; owner dates get a dotted triangle; other
				// types keep the data set's marker.
				case 00:

					_TP.MarkerType						= CalvoVex.TrendChart.MarkerTypes.SQUARE;
					break;

				case 04:	// Owner date

					_TP.MarkerPen		= new System.Drawing.Pen(System.Drawing.Brushes.Black);
					_TP.MarkerPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					_TP.MarkerType		= CalvoVex.TrendChart.MarkerTypes.TRIANGLE;
					break;
			}

			System.Windows.Forms.DataGridViewRow Row = new System.Windows.Forms.DataGridViewRow();
			Row.CreateCells(grd);
			
			// Only points with an entry type above zero get a grid row. Type 0 points are charted
			// with a square marker but have no row.
			if (_mp.EntryType > 0)
			{
				try
				{
					// The icon index is EntryType minus one, matching the image list order. If the
					// image cannot be set, the row is added without an icon.
					Row.SetValues(new object[] { _mp.Tag, img_Icons.Images[_mp.EntryType - 1], _mp.DateStamp, _mp.Mileage, _mp.Subject });
					grd.Rows.Add(Row);
				}
				catch {

					Row.SetValues(new object[] { _mp.Tag, null, _mp.DateStamp, _mp.Mileage, _mp.Subject });
					grd.Rows.Add(Row);
				}
			}
			
		}


		#endregion

		#region Events




		private void grd_SelectionChanged(object sender, System.EventArgs e)
		{

			// Selection changes caused by a chart click are ignored here.
			if (!mb_PointClicked)
			{
				if (grd.CurrentRow != null)
				{
					// Rows without a tag value are skipped.
					if (grd.CurrentRow.Cells[0].Value != null)
					{
						string s_Tag = grd.CurrentRow.Cells[0].Value.ToString();
						uc_Trend.HighlightPoint(s_Tag);
					}
				}
			}
		}

		private void uc_Trend_PointClicked(object source, CalvoVex.TrendChart.TrendDataPoint DataPoint)
		{
			// This flag stops grd_SelectionChanged from highlighting the point again while the row
			// is being selected from the chart.
			mb_PointClicked = true;
			
			if (grd.RowCount > 0)
			{
				foreach (System.Windows.Forms.DataGridViewRow GDVI_Row in grd.Rows)
				{
					if (GDVI_Row.Cells[0].Value.ToString() == DataPoint.Tag)
					{
						GDVI_Row.Selected = true;
						grd.ScrollToRow(GDVI_Row);
						break;
					}
				}
			}

			mb_PointClicked = false;
		}

		private void uc_Trend_PointDblClicked(object source, CalvoVex.TrendChart.TrendDataPoint DataPoint)
		{
			EditItem(DataPoint.Tag);
		}

		#endregion
		#region Private functions

		/// <summary>
		/// Add purchase and sale points to the mileage history
		/// </summary>
		/// <param name="_MH">Mileage history with owner dates added</param>
		private void AddOwnersToMileageHistory(BO.MileageHistory _MH, BO.Owners _Owners, BO.Filter.MileageChart _Filter)
		{
			BO.MileagePoint BO_NP;

			foreach (BO.Owner BO_Own in _Owners)
			{
				// Add point for date from

				if (BO_Own.DateFrom.Year > 1900)
				{
					if (CheckDateRange(BO_Own.DateFrom, _Filter))
					{
						BO_NP = _MH.AddPoint();
						// Purchases are stamped at 13:00 and sales at 12:00 on their day. When one
						// owner sells and the next buys on the same day, the sale has the earlier
						// timestamp and sorts first.
						DateTime d_TimeTemp = new DateTime(BO_Own.DateFrom.Year, BO_Own.DateFrom.Month, BO_Own.DateFrom.Day, 13, 00, 00);
						BO_NP.DateStamp = d_TimeTemp;
						BO_NP.Mileage = BO_Own.DistanceFrom;
						BO_NP.Subject = "Purchase by " + BO_Own.ContactName;
						BO_NP.EntryType = (int)HISTORY_ENTRY_TYPE.OWNER;
						BO_NP.ItemID = BO_Own.ID;
					}
				}

				// Add point for date to if owner not still active

				if (BO_Own.DateTo.Year > 1900)
				{
					// An owner whose end date is today or later counts as still active, so no sale
					// point is added.
					if (BO_Own.DateTo.Date.Ticks < DateTime.Now.Date.Ticks)
					{
						if (CheckDateRange(BO_Own.DateTo, _Filter))
						{
							BO_NP = _MH.AddPoint();
							DateTime d_TimeTemp = new DateTime(BO_Own.DateTo.Year, BO_Own.DateTo.Month, BO_Own.DateTo.Day, 12, 00, 00);
							BO_NP.DateStamp = d_TimeTemp;
							BO_NP.Mileage = BO_Own.DistanceTo;
							BO_NP.Subject = "Sold by " + BO_Own.ContactName;
							BO_NP.EntryType = (int)HISTORY_ENTRY_TYPE.OWNER;
							BO_NP.ItemID = BO_Own.ID;
						}
					}
				}
			}
		}

		/// <summary>
		/// Do interesting stats.....
		/// </summary>
		private void UpdateStats(BO.MileageHistory _MH)
		{
			lbl_MilesPerYear.Text				= _MH.AverageMilesPerYear.ToString("0,000");
			lbl_TotalMiles.Text					= _MH.TotalMiles.ToString("0,000");
			lbl_Duration.Text					= _MH.Duration;
		}

		/// <summary>
		/// Check whether a date lies within the filter's date range
		/// </summary>
		/// <param name="_DateToCheck">Date to check</param>
		/// <param name="_Filter">Current filter</param>
		/// <returns>True = In date range</returns>
		private bool CheckDateRange(DateTime _DateToCheck, BO.Filter.MileageChart _Filter)
		{
			// Returns true unless date-range filtering is on and the date falls outside the range.
			if (_Filter.ByDateRange)
			{
				// Both range ends are inclusive. When the filter is not by date range, every date
				// passes.
				if (_DateToCheck.Ticks < _Filter.DateRangeStart.Ticks || _DateToCheck.Ticks > _Filter.DateRangeEnd.Ticks)
				{
					return false;
				}
			}

			return true;
		}

		#endregion
	}
}
