/*
 * Shows one car's fuel-efficiency history as a trend chart, a grid of dated values and max, min
 * and average labels. Setting CarID stores the id and calls LoadData, which loads the car's fuel
 * records, plots each value and a dashed average line, and fills the grid. Each grid row and its
 * chart point share a Tag string, which links them in both directions. Selecting a grid row while
 * the grid has focus highlights the matching point, and PointSelected selects the grid row whose
 * Tag matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CalvoVex.TrendChart;
using MyGarage;
using MyGarage.Properties;
using MyGCore;

using MyGarage.BO;

namespace MyGarage.Controls.Window.MPGTrend {
	public partial class MPGTrend_SingleCar : MPGTrend_Base {
        #region Locals
        /// <summary>
        /// The car whose fuel records LoadData loads. It is only set through CarID.
        /// </summary>
        private int mi_CarID;

        /// <summary>
        /// Set by the grid's Enter and Leave handlers. It keeps selection changes made while the
        /// grid lacks focus, such as those from PointSelected or from reloading rows, from pushing
        /// a highlight back to the chart.
        /// </summary>
        private bool mb_HasFocus;
        #endregion

        //============================================================//
        #region Constructors

        public MPGTrend_SingleCar() {
            InitializeComponent();

            // Replaces the designer's fixed "MPG" header with the LabelText.FuelEfficiency text.
            grd_Values.Columns[(int)GRD_COLS.MPG].HeaderText = MyGCore.LabelText.FuelEfficiency;
		}

		#endregion
        //============================================================//
        #region Properties
		public int CarID {
			// The property is write-only, and every assignment reloads the chart and grid at once.
			set { 
                mi_CarID = value;

				LoadData();
			}
		}
		#endregion
        //============================================================//
        #region Events

        //----------------------------------------------------------------//
        internal override void LoadData() {
            float max = 0f;
            // min starts at 999 so the first lower reading replaces it. max starts at 0, so only
            // positive readings raise it.
            float min = 999f;
            float ave = 0f;

            MyGarage.BO.Fuels s = new MyGarage.BO.Fuels();
            s.Load(mi_CarID);
            ave = s.MPG(SelectedFuelEffUnits);

                List<MPGData> list = s.MPGTrendData(NumFillUPs(), SelectedFuelEffUnits);
                uc_Trend.TrendDataSets.Clear();

                if(grd_Values != null)
                    grd_Values.Rows.Clear();

                    if (list != null) {
                    int i_RowNum = grd_Values.CurrentRowIndex;

                    txt_Purchases.Visible = false;
                    uc_Trend.Visible = true;
                    cmb_MPGChoice.Enabled = true;

                    uc_Trend.KeyPosition = KeyPositions.HIDDEN;

                    TrendDataSet mpg_dataSet = new TrendDataSet();
                    uc_Trend.TrendDataSets.Add(mpg_dataSet);
                    uc_Trend.y_Format = "0.00";
                    mpg_dataSet.MarkerType = MarkerTypes.Square;
                    mpg_dataSet.Pen = Pens.Blue;

                    TrendDataSet line_dataSet = new TrendDataSet();
                    uc_Trend.TrendDataSets.Add(line_dataSet);

                    line_dataSet.Pen = (Pen)Pens.Red.Clone();
                    line_dataSet.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    // The average line needs two points: it runs at height ave from the first list
                    // entry's date to the last. With a single record, no line is drawn.
                    if (list.Count > 1) {
                        TrendDataPoint tdp_Start = line_dataSet.AddPoint();
                        tdp_Start.x_Date = (DateTime)list[0].DateStamp;
                        tdp_Start.y_Value = ave;

                        TrendDataPoint tdp_End = line_dataSet.AddPoint();
                        tdp_End.x_Date = (DateTime)list[list.Count - 1].DateStamp;
                        tdp_End.y_Value = ave;
                    }
                    
                    int i_Count = 0;

                    foreach (MPGData row in list) {
                        i_Count++;

                        // The tag is a 1-based counter, so the third record gets "3". It is stored
                        // on the chart point and in the hidden Tag column, which lets the two be
                        // matched after the grid is sorted.
                        string s_RowNum = i_Count.ToString();

                        TrendDataPoint tdp = mpg_dataSet.AddPoint();
                        tdp.x_Date = (DateTime)row.DateStamp;
                        tdp.y_Value = row.MPG;
                        tdp.Tag = s_RowNum;

                        DataGridViewRow dtr = new DataGridViewRow();

                        dtr.CreateCells(grd_Values);

                        dtr.SetValues(new object[] { s_RowNum, row.DateStamp, row.MPG });

                        String s_Caption = row.MPG_Miles.ToString() + " Miles and " + row.MPG_Litres.ToString("0.00") + " Litres";
                        // The loop starts after Tag and stops before MPG, so with Tag=0 and MPG=2
                        // only column 1, Date, gets the tooltip.
                        for (int i_ToolTip = (int)GRD_COLS.Tag + 1; i_ToolTip < (int)GRD_COLS.MPG; i_ToolTip++)
                            dtr.Cells[i_ToolTip].ToolTipText = s_Caption;

                        if (row.MPG > max)
                            max = row.MPG;

                        if (row.MPG < min)
                            min = row.MPG;

                        grd_Values.Rows.Add(dtr);
                    }

                    // The rows are added in list order and then shown newest first. Because rows
                    // are matched to points by Tag, the new row order does not break the link.
                    grd_Values.Sort(grd_Values.Columns[(int)GRD_COLS.Date], ListSortDirection.Descending);
                    grd_Values.SelectByRowIndex(i_RowNum);

                    uc_Trend.Refresh();

                    lbl_Max.Text = max.ToString("0.00");
                    lbl_Min.Text = min.ToString("0.00");
                    lbl_Ave.Text = ave.ToString("0.00");

                    pnl_Stats.Visible = true;
                } else {
                    txt_Purchases.Visible = true;
                    uc_Trend.Visible = false;
                    cmb_MPGChoice.Enabled = false;
                    if (lbl_Max != null) {
                        lbl_Max.Text = "";
                        lbl_Min.Text = "";
                        lbl_Ave.Text = "";
                    }
                }
		}
        //----------------------------------------------------------------//
        private void grd_Values_SelectionChanged(object sender, EventArgs e) {
            if (mb_HasFocus) {
                // MultiSelect is off and FullRowSelect is on, so SelectedRows[0] is the single
                // selected row.
                String s_Tag = grd_Values.SelectedRows[0].Cells[(int)GRD_COLS.Tag].Value.ToString();
                uc_Trend.HighlightPoint(s_Tag);
            }
        }
        //----------------------------------------------------------------//
        private void grd_Values_Enter(object sender, EventArgs e) {
            mb_HasFocus = true;
        }
        //----------------------------------------------------------------//
        private void grd_Values_Leave(object sender, EventArgs e) {
            mb_HasFocus = false;
        }
        //----------------------------------------------------------------//
        internal override void PointSelected(String s_Tag) {
            // An empty tag selects nothing. Otherwise the first row with an equal Tag is selected
            // and the search stops.
            if (s_Tag.Length > 0) {
                foreach (DataGridViewRow dr in grd_Values.Rows) {
                    if (dr.Cells[(int)GRD_COLS.Tag].Value.ToString() == s_Tag) {
                        dr.Selected = true;
                        return;
                    }
                }
            }
        }
        //----------------------------------------------------------------//
        private void MPGTrend_SingleCar_Resize(object sender, EventArgs e) {
            // The chart takes whatever width the grid leaves free.
            uc_Trend.Width = this.Width - grd_Values.Width;
        }
        
        #endregion


		/// <summary>
		/// These indexes match the designer's column order: col_Tag, col_Date, col_MPG.
		/// </summary>
		private enum GRD_COLS { Tag = 0, Date = 1, MPG = 2 }
	}
}
