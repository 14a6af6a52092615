/*
 * Plots fuel records on a trend chart, with one dataset per cached fuel type. Each point's x value
 * is the record's DateStamp, its y value is Report_Price times 100, and its Tag is the fuel ID as
 * a string. Refresh clears and rebuilds the datasets each time it runs. It is triggered by
 * assigning Fuels, by that collection's filter-changed event, and by a Fuel data-change item,
 * which reloads the collection first. A single click on a point stores the ID and raises the
 * control's own Click, a double click opens the record's properties, and SelectFuel highlights a
 * point by the same Tag string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
    class FuelTrend : BaseWindow 
    {
        #region Constructor / Dispose 
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuelTrend));
            this.uc_Trend = new CalvoVex.TrendChart.Chart();
            this.trendMarkerButton1 = new MyGarage.Controls.Component.TrendMarkerButton();
            this.SuspendLayout();
            // 
            // uc_Trend
            // 
            this.uc_Trend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uc_Trend.AutoSpace_X = true;
            this.uc_Trend.BackColor = System.Drawing.Color.White;
            this.uc_Trend.Caption = "";
            this.uc_Trend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Trend.KeyPosition = 0;
            this.uc_Trend.LegendCount_X = 1;
            this.uc_Trend.LegendCount_Y = 8;
            this.uc_Trend.Location = new System.Drawing.Point(4, 32);
            this.uc_Trend.Margin_Right = 70;
            this.uc_Trend.Name = "uc_Trend";
            this.uc_Trend.ShowMarkers = true;
            this.uc_Trend.Size = new System.Drawing.Size(489, 324);
            this.uc_Trend.TabIndex = 143;
            this.uc_Trend.Y_Max = 271F;
            this.uc_Trend.Y_Min = 0.995F;
            this.uc_Trend.PointDblClicked += new CalvoVex.TrendChart.PointDblClicked_EventHandler(this.uc_Trend_PointDblClicked);
            this.uc_Trend.PointClicked += new CalvoVex.TrendChart.PointClicked_EventHandler(this.uc_Trend_PointClicked);
            // 
            // trendMarkerButton1
            // 
            this.trendMarkerButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trendMarkerButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.trendMarkerButton1.Chart = this.uc_Trend;
            this.trendMarkerButton1.Image = ((System.Drawing.Image)(resources.GetObject("trendMarkerButton1.Image")));
            this.trendMarkerButton1.Location = new System.Drawing.Point(459, 3);
            this.trendMarkerButton1.Name = "trendMarkerButton1";
            this.trendMarkerButton1.Size = new System.Drawing.Size(25, 25);
            this.trendMarkerButton1.TabIndex = 148;
            this.trendMarkerButton1.Tag = "MileageTrend";
            // 
            // FuelTrend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "Fuel";
            this.Controls.Add(this.trendMarkerButton1);
            this.Controls.Add(this.uc_Trend);
            this.IconImage = global::MyGarage.Properties.Resources.gauge;
            this.Name = "FuelTrend";
            this.Size = new System.Drawing.Size(497, 360);
            this.ResumeLayout(false);

        }

        #endregion

        private CalvoVex.TrendChart.Chart uc_Trend;
        private MyGarage.Controls.Component.TrendMarkerButton trendMarkerButton1;
       
        private MyGarage.BO.Fuels mobj_Fuels = new MyGarage.BO.Fuels();

        /// <summary>
        /// Written just before Click is raised, so Click handlers can read LastClickedFuelID.
        /// </summary>
        private int mi_LastClickedFuelID;

        public FuelTrend()
        {
            InitializeComponent();
        }

        public MyGarage.BO.Fuels Fuels
        {
            get
            {
                return mobj_Fuels;
            }
            set
            {
                mobj_Fuels = value;
                // Only collections assigned through this setter are hooked. The collection created
                // with the field is never subscribed to.
                if (value != null) { mobj_Fuels.On_FilterChanged += new MyGarage.BO.FuelFilterChanged_EventHandler(FilterChanged); }
                Refresh();
            }
        }

        public int LastClickedFuelID { get { return mi_LastClickedFuelID; } }

        // When the list has changed
        private void FilterChanged(object Sender)
        {
            // Refresh handles marshalling of its own base.Refresh call, so no thread check is made
            // here.
            Refresh();
        }

        public override void Refresh()
        {
            // Datasets are added in the order of this cached list, and the IndexOf lookup below
            // relies on that same position.
            MyGarage.BO.FuelTypes _FuelTypes = MyGarage.General.CacheData.Instance.FuelTypes;
            uc_Trend.ShowMarkers = true;
            uc_Trend.y_Format = "0.0";
            uc_Trend.KeyPosition = CalvoVex.TrendChart.KeyPositions.RIGHT;  

            uc_Trend.TrendDataSets.Clear();


            // Make our slots for each of the fuel types
            for (int liLoop = 0; liLoop < _FuelTypes.Count; liLoop++)
            {
                CalvoVex.TrendChart.TrendDataSet lobj_DataSet = new CalvoVex.TrendChart.TrendDataSet();
                lobj_DataSet.Caption = _FuelTypes[liLoop].Description;
                lobj_DataSet.MarkerType = CalvoVex.TrendChart.MarkerTypes.Circle;

                uc_Trend.TrendDataSets.Add(lobj_DataSet);
            }

            try
            {
                // Colour each datasource
                uc_Trend.TrendDataSets[0].Pen = new Pen(Color.Red);
                // Pens are set by position. With three fuel types, red, green and blue are set,
                // index 3 throws, and the catch skips the rest. Types beyond the fifth get no pen
                // here.
                uc_Trend.TrendDataSets[1].Pen = new Pen(Color.Green);
                uc_Trend.TrendDataSets[2].Pen = new Pen(Color.Blue);
                uc_Trend.TrendDataSets[3].Pen = new Pen(Color.Magenta);
                uc_Trend.TrendDataSets[4].Pen = new Pen(Color.LightGreen);
            }
            catch { }

            // Add points into it
            float ldlMinMPGLevel = 999999;
            if (mobj_Fuels != null)
            foreach (MyGarage.BO.Fuel lobj_Fuel in mobj_Fuels)
            {
                // Looks up the record's fuel type in the cached list to find the dataset it
                // belongs to.
                int liFuelTypeIndex = _FuelTypes.IndexOf( lobj_Fuel.FuelTypeID);
                CalvoVex.TrendChart.TrendDataPoint lobj_Point = uc_Trend.TrendDataSets[liFuelTypeIndex].AddPoint();


                lobj_Point.x_Date = lobj_Fuel.DateStamp;
                // Scales the price for display. For example, 1.299 becomes 129.9 and is shown with
                // the "0.0" format.
                lobj_Point.y_Value = (float)(lobj_Fuel.Report_Price * 100);

                if (lobj_Point.y_Value < ldlMinMPGLevel) { ldlMinMPGLevel = lobj_Point.y_Value; }

                // The ID is stored as a string so that FuelIDFromPoint and SelectFuel can work
                // with the same value.
                lobj_Point.Tag = lobj_Fuel.ID.ToString();
            }

            // Y_Min is lowered to the smallest plotted value only if at least one point was added.
            // Prices of 1.299 and 1.359 give a Y_Min of 129.9. With no points, Y_Min keeps its
            // previous value, which starts at 0.995.
            if (ldlMinMPGLevel < 999999) { uc_Trend.Y_Min = ldlMinMPGLevel; }

           
            uc_Trend.Refresh();

            // The chart is redrawn first, and then the window's base Refresh is run on the
            // control's thread.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(base.Refresh));
            else
                base.Refresh();

        }

        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            Boolean lbRefreshed = false;

            foreach (DCItem DataItem in DCItems)
            {
                DataChangeTypes liTableType = DataItem.ChangeType;
                switch (liTableType)
                {
                    case DataChangeTypes.Fuel:
                        // Reloads from the store before redrawing. The break below means several
                        // Fuel items still cause only one reload.
                        mobj_Fuels.Load();
                        this.Refresh();
                        lbRefreshed = true;
                        break;

                }

                if (lbRefreshed) { break; }
            }
        }

        private void uc_Trend_PointClicked(object source, CalvoVex.TrendChart.TrendDataPoint DataPoint)
        {
            mi_LastClickedFuelID = FuelIDFromPoint(DataPoint);
            // Raises the control's own Click after the ID is stored, so the host sees the ID of
            // the point that was just clicked.
            this.InvokeOnClick(this, new EventArgs());
        }

        private void uc_Trend_PointDblClicked(object source, CalvoVex.TrendChart.TrendDataPoint DataPoint)
        {
            this.DataHasChanged(General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, FuelIDFromPoint(DataPoint)));
        }

        private int FuelIDFromPoint(CalvoVex.TrendChart.TrendDataPoint DataPoint)
        {
            // Turns the Tag string written in Refresh back into the fuel ID.
            return Convert.ToInt32(DataPoint.Tag);
        }

        public void SelectFuel(int _ID)
        {
            // Highlights the point whose Tag equals the ID converted to a string, which is the
            // form used in Refresh.
            uc_Trend.HighlightPoint(_ID.ToString());
        }
    }
}
