/*
 * Shows one vehicle's tax records both as grid rows and as a monthly-cost trend chart, with tax
 * and SORN records plotted as separate series. Setting VehicleID creates a fresh record list and
 * calls ReloadData, which loads the vehicle's chart filter, fills the list and then calls Refresh
 * to rebuild the grid and chart from that list. Selection is linked in both directions: clicking a
 * chart point selects the grid row with the same ID, and a grid selection change made while the
 * grid has focus raises SelectionChanged and highlights the matching point. Change notifications
 * come back through UpdateFromDataChanged, which either reloads everything or reloads one record
 * and refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls;
using MyGarage.Controls.Component;
using MyGarage.Forms.Popup;
using CalvoVex.TrendChart;
using MyGarage.General;
using MyGCore;
using static MyGCore.Enums;
using MyGarage.BO;
using MyGarage.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
    public partial class VEDTable : BaseWindow
    {
        /// <summary>
        /// The handlers are kept in the private delegate field so that grd_SelectionChanged can
        /// invoke them with the selected record ID.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                mev_SelectionChanged += value;
            }
            remove
            {
                mev_SelectionChanged -= value;
            }
        }
        /// <summary>
        /// Stays null until VehicleID is set to a value other than its starting 0; Refresh reads
        /// Count without a null check, so it expects a vehicle to have been assigned.
        /// </summary>
        private VEDRecords mobj_VEDs;
        private SelectionChangedEventHandler mev_SelectionChanged;
        /// <summary>
        /// Only COL_ID is read here, and it matches the hidden first grid column that holds the
        /// record ID.
        /// </summary>
        private enum Cols
        {
            COL_ID = 0,
            COL_ODOMETER = 1,
            COL_DATE_VALID_FROM = 2,
            COL_DATE_VALID_TO = 3,
            COL_TYPE = 4,
            COL_DURATION = 5,
            COL_COST = 6,
            COL_PURCHASEDFROM = 7,
            COL_SURRENDERED = 8,
        }
        /// <summary>
        /// SetRowValues picks one of these four row styles based on whether the record is connected
        /// to the car and whether it is SORN; the two connected styles are bold.
        /// </summary>
        private DataGridViewCellStyle mStyle_Current = new DataGridViewCellStyle();
        private DataGridViewCellStyle mStyle_CurrentSORN = new DataGridViewCellStyle();

        private DataGridViewCellStyle mStyle_SORN = new DataGridViewCellStyle();
        private DataGridViewCellStyle mStyle_Normal = new DataGridViewCellStyle();
       
        /// <summary>
        /// Stores the row index when details are opened, and Refresh reselects it after the rows
        /// are rebuilt; it starts at 0, which selects the first row.
        /// </summary>
        private int mi_LastRowIndex;
        private bool mb_Refreshing;
        private int mi_LastClickedVEDID;
        /// <summary>
        /// True only while the grid has focus. grd_SelectionChanged acts only then, so selections
        /// made by Refresh or by a chart click do not raise SelectionChanged.
        /// </summary>
        private bool mb_HasFocus;
        private int mi_VehicleID;
        public VEDTable()
        {
            InitializeComponent();
            // The styles derive their font from grd.Font, so they must be built after
            // InitializeComponent creates the grid.
            InitialiseDataGridStyles();
            Caption = LabelText.Tax + " History";
            col_Odometer.HeaderText = LabelText.Odometer;
        }

        private void InitialiseDataGridStyles()
        {
            mStyle_Current.Font = new Font(grd.Font, FontStyle.Bold);
            mStyle_Current.BackColor = Color.LightGreen;

            mStyle_CurrentSORN.Font = new Font(grd.Font, FontStyle.Bold);
            mStyle_CurrentSORN.BackColor = Color.LightPink;

            mStyle_SORN.BackColor = Color.LightPink;
            mStyle_Normal.BackColor = Color.LightGreen;
        }

        public int VehicleID
        {
            get
            {
                return mi_VehicleID;
            }
            set
            {
                // Only a different ID triggers a reload. Setting the same ID keeps the current
                // list and selection.
                if(mi_VehicleID != value)
                {
                    mi_VehicleID = value;
                    mobj_VEDs = new VEDRecords();
                    ReloadData();
                }
            }
        }
        

        public override void Refresh()
        {
            Caption = LabelText.Tax + " History";
            // Rows and chart series are cleared before anything is added, so every call rebuilds
            // both from scratch.
            grd.Rows.Clear();
            InitialiseTrend();
                       
            TrendDataSet tds_VIC = new TrendDataSet();
            tds_VIC.Caption = LabelText.Tax;
            tds_VIC.Pen = Pens.Green;
            uc_Trend.TrendDataSets.Add(tds_VIC);

            TrendDataSet tds_SORN = new TrendDataSet();
            tds_SORN.Caption = LabelText.SORN;
            tds_SORN.Pen = Pens.Red;
            uc_Trend.TrendDataSets.Add(tds_SORN);

            uc_Trend.ShowXGrid = false;
            uc_Trend.Caption = "Monthly Cost";
            uc_Trend.y_Format = "C";
            uc_Trend.ChartStyle = 1;
            uc_Trend.ShowZeroValues = true;
            mb_Refreshing = true;
            // With no records, the grid stays empty and the chart keeps its two empty series.
            if (mobj_VEDs.Count > 0)
            {

                int li_Row;
                
                grd.Rows.Clear();
                // Rows are built in an array and then added in one AddRange call, instead of being
                // added to the grid one at a time.
                DataGridViewRow[] ldgvr_AllRows = new DataGridViewRow[mobj_VEDs.Count];
                for (li_Row = 0; li_Row < mobj_VEDs.Count; li_Row++)
                {
                    VEDRecord lbo_VED = mobj_VEDs[li_Row];
                    ldgvr_AllRows[li_Row] = new DataGridViewRow();
                    ldgvr_AllRows[li_Row].CreateCells(grd);
                    SetRowValues(lbo_VED, ldgvr_AllRows[li_Row]);
                }
                // Points are added in reverse list order; for example, with three records the
                // indexes added are 2, 1 and 0. Each point spans DateValidFrom to DateFinished at
                // MonthlyCost, and its Tag holds the record ID as a string, which the chart click
                // handlers and SelectVED use to map back to a record.
                for (li_Row = mobj_VEDs.Count - 1; li_Row >= 0; li_Row--)
                {
                    VEDRecord lbo_VED = mobj_VEDs[li_Row];
                    TrendDataPoint ltdp_VIC;
                    if (lbo_VED.IsSORN) { ltdp_VIC = tds_SORN.AddPoint(); }
                    else{ltdp_VIC = tds_VIC.AddPoint();} 
                    ltdp_VIC.x_Date = lbo_VED.DateValidFrom;
                    ltdp_VIC.x_DateTo = lbo_VED.DateFinished;
                    ltdp_VIC.y_Value = (float)lbo_VED.MonthlyCost;
                    ltdp_VIC.Tag = lbo_VED.ID.ToString();
                }
                grd.Rows.AddRange(ldgvr_AllRows);
                grd.SelectByRowIndex(mi_LastRowIndex);
            }
            mb_Refreshing = false;
            uc_Trend.Refresh();
            base.Refresh();
        }

        /// <summary>
        /// The SetValues arguments must follow the designer's column order, ending with the image
        /// and the Yes/No surrendered text.
        /// </summary>
        private void SetRowValues(VEDRecord _VED, DataGridViewRow _DVR)
        {
            string ls_Surrendered = "No";
            if(_VED.Surrendered)
            {
                ls_Surrendered = "Yes";
            }
            _DVR.SetValues(
                    _VED.ID
                    , _VED.OdometerAtPurchase
                    , _VED.DateValidFrom
                    , _VED.DateFinished
                    , _VED.TypeText
                    , _VED.Duration
                    , _VED.Cost
                    , _VED.PurchasedFrom
                    , GetVEDImage(_VED)
                    , ls_Surrendered);
            // The four cases map as follows: connected and SORN gives bold pink; connected only
            // gives bold green; SORN only gives plain pink; neither gives plain green.
            if (_VED.IsConnectedToCar)
            {
                if (_VED.IsSORN)
                {
                    _DVR.DefaultCellStyle = mStyle_CurrentSORN;
                }
                else
                {
                    _DVR.DefaultCellStyle = mStyle_Current;
                }
            }
            else
            {
                if (_VED.IsSORN)
                {
                    _DVR.DefaultCellStyle = mStyle_SORN;
                }
                else
                {
                    _DVR.DefaultCellStyle = mStyle_Normal;
                }
            }

        }

        /// <summary>
        /// A blank icon is used when there is no picture, so the image column always holds an
        /// image.
        /// </summary>
        private Image GetVEDImage(VEDRecord _VED)
        {
            if(_VED.HasPicture)
            {
                return grd.IconImage(MyGarage.Controls.Component.MyGGrid.ImageIndex.Camera);
            }
            return grd.IconImage(MyGarage.Controls.Component.MyGGrid.ImageIndex.Blank);
        }

        public void ShowDetails()
        {
            // Does nothing when no row is selected. Otherwise it saves the row index so a later
            // Refresh returns to the same row.
            if (grd.SelectedRows.Count > 0)
            {
                this.mi_LastRowIndex = grd.CurrentRowIndex;
                this.DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VED, grd.SelectedObjectRef));
                
            }
        }
       
        /// <summary>
        /// Only VED changes are handled. A new record causes a full reload. An existing record is
        /// matched by the ID in the hidden column: a deleted record causes a reload, and an edited
        /// one reloads just that item and then refreshes. IDs that have no row are ignored.
        /// </summary>
        public override void UpdateFromDataChanged(DCItems DCItems)
        {
            foreach (DCItem lbo_Item in DCItems)
            {
                if (lbo_Item.ChangeType == DataChangeTypes.VED)
                {
                    if(lbo_Item.IsNew)
                    {
                        ReloadData();
                    }
                    else
                    {
                        for(int li_Row = 0; li_Row < grd.Rows.Count; li_Row++)
                        {
                            if (Convert.ToInt32(grd.Rows[li_Row].Cells[(int)Cols.COL_ID].Value) == lbo_Item.ChangeID)
                            {
                                if (lbo_Item.IsDeleted)
                                {
                                    ReloadData();
                                }
                                else
                                {
                                    mobj_VEDs.ReloadItem(lbo_Item.ChangeID);
                                    this.Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }

        #region MY EVENTS

        private void cmd_Edit_Click(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void cmd_Add_Click(object sender, EventArgs e)
        {

            // Before a vehicle is assigned there is no list, so the Add click is ignored.
            if (mobj_VEDs != null)
            {
                VEDRecord lbo_VED = mobj_VEDs.AddRecord();
                DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VED, lbo_VED));
            }
        }

        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowDetails();
        }
        #endregion

        private void InitialiseTrend()
        {
            uc_Trend.ShowMarkers = true;
            uc_Trend.y_Format = "0.00";
            uc_Trend.KeyPosition = KeyPositions.RIGHT;
            // Removes the old series so that Refresh can add two new ones.
            uc_Trend.TrendDataSets.Clear();
        }

        // --------------------------------------------------Chart Events----------------------------------------------------------------

        private void uc_Trend_PointClicked(object source, TrendDataPoint DataPoint)
        {
            // The Tag holds the record ID string written in Refresh. After the matching grid row
            // is selected, InvokeOnClick raises this control's own Click event.
            mi_LastClickedVEDID = Convert.ToInt32(DataPoint.Tag);
            SelectByID(mi_LastClickedVEDID);
            InvokeOnClick(this, new System.EventArgs());
        }

        private void uc_Trend_PointDblClicked(object source, TrendDataPoint DataPoint)
        {
            // Opens the record's properties directly by ID, without selecting its grid row or
            // saving a row index first.
            this.DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VED, Convert.ToInt32(DataPoint.Tag)));

        }
        
        /// <summary>
        /// This will select the row with that ID in the grid
        /// </summary>
        public void SelectByID(int _ID)
        {
            grd.SelectByID(_ID);
        }

        // --------------------------------------------------GRID Events----------------------------------------------------------------

        private void grd_SelectionChanged(object sender, EventArgs e)
        {
            if (mb_HasFocus)
            {
                // Any exception raised while reading the selection, running subscribers or
                // highlighting the point is swallowed.
                try
                {
                    int li_ID = grd.SelectedObjectRef;
                    if(mev_SelectionChanged != null)
                    {
                        mev_SelectionChanged(this, li_ID);
                    }
                    SelectVED(li_ID);
                }
                catch
                {
                }
            }
        }

        private void grd_Enter(object sender, EventArgs e)
        {
            mb_HasFocus = true;
        }

        private void grd_Leave(object sender, EventArgs e)
        {
            mb_HasFocus = false;
        }

        //--------------------------------------My Stuff-------------------------

        public void SelectVED(int _ID)
        {
            // The ID is passed in the same string form used for the point Tags.
            uc_Trend.HighlightPoint(_ID.ToString());
        }

        private void cmd_Settings_Click(object sender, EventArgs e)
        {

            // mobj_VEDs is null until a vehicle is assigned, so settings are ignored before then.
            if (mobj_VEDs == null) { return; }
            TaxChartFilter d = new TaxChartFilter();

            // The view reloads only when the dialog returns OK, so that ReloadData picks up the
            // filter again; cancelling leaves the view as it was.
            if (d.ShowDialog(mobj_VEDs.VehicleID) == DialogResult.OK)
            {
                ReloadData();
            }

        }

        private void ReloadData()
        {
            MyGarage.BO.Filter.TaxChart lo_Filter = new MyGarage.BO.Filter.TaxChart();
            lo_Filter.LoadFilter(FILTER_TYPES.TAXCHART,mi_VehicleID);
            // A FilterOwnerID of 0 after loading means no stored filter exists for this vehicle,
            // so the new filter is given this vehicle as owner and a default name before the
            // records are loaded with it.
            if (lo_Filter.FilterOwnerID == 0)
            {
                // No Filter found - new
                lo_Filter.FilterOwnerID = mi_VehicleID;
                lo_Filter.Name = "Tax filter";
            }
            mobj_VEDs.Load(lo_Filter);
            Refresh();
        }

        private void uc_Trend_Load(object sender, EventArgs e)
        {

        }

    }
}
