/*
 * Shows fuel records in a table and a trend view, plus a monthly view and two pie charts that are
 * built only when their tabs are first opened. Refresh reloads the shared Fuels object, rebinds
 * the table and trend, and clears both loaded flags so the lazy tabs rebuild on their next visit.
 * Loading the panel reads the saved filter and subscribes to its change event, which reaches
 * Refresh on the UI thread. Outside changes update only the views already built, while edits made
 * here go up to the main form.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using MyGarage.General;
using MyGarage.Controls;
using MyGarage.DataChanged;
using MyGarage.BO;

namespace MyGarage.Forms.RHS
{
    partial class Fuel : RHSPanel
    {
        /// <summary>
        /// One Fuels object shared by the table, trend and monthly views; the Fuels property hands
        /// out this same instance.
        /// </summary>
        private Fuels mobj_fuels = new Fuels();
        /// <summary>
        /// Set once the monthly view has been given the Fuels object; DataChanged updates that view
        /// only while this is true.
        /// </summary>
        private bool mb_Loaded_Monthly = false;
        /// <summary>
        /// Set by ShowFuelChart and cleared by Refresh; tab switches skip the rebuild while it is
        /// true, and DataChanged redraws the charts only then.
        /// </summary>
        private bool mb_Loaded_Charts = false;

        #region Constructor (FormSet,Form)
        /// <summary>
        /// Initializes a new instance of the Fuel class.
        /// </summary>
        /// <param name="_Parent"></param>
        public Fuel(FormSet _Parent)
        {
            FormSet = _Parent;
            InitializeComponent();

            this.Caption = "Fuel";
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Updates the form controls from the data classes
        /// </summary>
        public override void Refresh()
        {
            // Reloads before binding so the table and trend are given freshly read data.
            Fuels.Load();

            uc_FuelTable.Fuels = Fuels;
            uc_FuelTrend.Fuels = Fuels;

            // Monthly and chart data become stale after a reload; clearing the flags makes the next
            // visit to those tabs rebind them.
            mb_Loaded_Monthly = false;
            mb_Loaded_Charts = false;

            // The charts tab is already showing, so no tab change will come to rebuild it; drawing
            // now also sets its flag again.
            if (tab_Control.SelectedTab.Name == "tab_Charts")
            {//sneaky, but ensures we refresh proper
                ShowFuelChart();
            }

            base.Refresh();
        }
        #endregion

        public BO.Fuels Fuels
        {
            get { return mobj_fuels; }
            set { mobj_fuels = value; }
        }

        #region FilterChanged
        /// <summary>
        /// Called when the fuels Business object notifies that the filter has changed
        /// </summary>
        /// <param name="Sender"></param>
        private void FilterChanged(object Sender)
        {
            mb_Loaded_Monthly = false;
            // Invoke blocks until Refresh has run on the thread that owns the controls, because
            // the filter event may be raised on another thread.
            if (this.InvokeRequired)
            {
                //called from background thread.
                this.Invoke(new MethodInvoker(Refresh));
            }
            else
            {
                Refresh();
            }
        }
        #endregion

        private void frmFuel_Load(object sender, EventArgs e)
        {
            mobj_fuels.Filter.Load(Properties.Settings.Default.Filter_Fuels);
            // The handler is attached only after the saved filter is loaded, and the Refresh call
            // then does the first load and binding itself.
            mobj_fuels.On_FilterChanged += new MyGarage.BO.FuelFilterChanged_EventHandler(FilterChanged);
            Refresh();
        }

        private void ShowFuelChart()
        {
            FuelTypes o_Types = CacheData.Instance.FuelTypes;

            int iSilceCount = 0;

            float[] fPieData = new float[0];
            string[] sLegendData = new string[0];

            // One slice for each vehicle with more than zero litres, the arrays growing by one per
            // slice; vehicles with 0, 40.5 and 12 litres give data {40.5, 12} and the matching two
            // names.
            for(int i=0;i<CacheData.Instance.ROAllVehicles.Count;i++)
            {
                float fChart = Fuels.GetTotalLitres(CacheData.Instance.ROAllVehicles[i].ID,true);
                if (fChart > 0)
                {
                    iSilceCount++;
                    Array.Resize(ref fPieData, iSilceCount);
                    Array.Resize(ref sLegendData, iSilceCount);
                    fPieData[iSilceCount - 1] = fChart;
                    sLegendData[iSilceCount - 1] = CacheData.Instance.ROAllVehicles[i].ToString();
                }
            }

            uc_PieChart.Title = "by vehicle";
            uc_PieChart.PieLegends = sLegendData;
            uc_PieChart.PieData = fPieData;


            // Each slice found resizes the reused arrays to the slice count, so once any type has
            // litres they hold one entry per such type, labelled with its Description.
            fPieData = new float[o_Types.Count];
            sLegendData = new string[o_Types.Count];
            iSilceCount = 0;

            for(int i=0;i<o_Types.Count;i++)
            {
                float fTyped = Fuels.GetTotalLitresByType(o_Types[i].ID, true);
                if (fTyped > 0)
                {
                    iSilceCount++;
                    Array.Resize(ref fPieData, iSilceCount);
                    Array.Resize(ref sLegendData, iSilceCount);
                    fPieData[iSilceCount-1] = fTyped;
                    sLegendData[iSilceCount-1] = o_Types[i].Description;
                }
            }

            uc_Pie_LitresbyType.Title = "by fuel type";
            uc_Pie_LitresbyType.PieLegends = sLegendData;
            uc_Pie_LitresbyType.PieData = fPieData;

            mb_Loaded_Charts = true;
        }

        #region DataChanged
        /// <summary>
        /// Re-build screen when information has been changed by another form.
        /// </summary>
        public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
        {
            // Refresh binds the table and trend every time, so they always take the change; the
            // monthly view and charts are touched only if they were built.
            uc_FuelTable.UpdateFromDataChanged(DCItems);
            uc_FuelTrend.UpdateFromDataChanged(DCItems);

            if (mb_Loaded_Monthly)
            {
                uc_MonthlyFuel.UpdateFromDataChanged(DCItems);
            }

            if (mb_Loaded_Charts)
            {
                ShowFuelChart();
            }
        }

        /// <summary>
        /// Passes data changed on up a level
        /// </summary>
        /// <param name="source"></param>
        /// <param name="DCItems"></param>
        private void Control_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }
        #endregion


        private void tab_Control_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tab_Control.SelectedTab.Name)
            {
                case "tab_Monthly":
                    {
                        // Bound once per Refresh; the flag stops later visits from rebinding it.
                        if (!mb_Loaded_Monthly)
                        {
                            uc_MonthlyFuel.Fuels = mobj_fuels;
                            mb_Loaded_Monthly = true;
                        }
                        break;
                    }
                case "tab_Charts":
                    {
                        if (!mb_Loaded_Charts)
                        {
                            ShowFuelChart();
                        }
                        break;
                    }
            }
        }

        private void tab_Control_Resize(object sender, EventArgs e)
        {
            // The vehicle pie keeps half the tab control's width on every resize.
            uc_PieChart.Width = tab_Control.Width / 2;
        }

        private void uc_FuelTable_Load(object sender, EventArgs e)
        {

        }

        private void uc_FuelTrend_Click(object sender, EventArgs e)
        {
            // A trend click selects the same fuel record in the table, and a table selection marks
            // that record in the trend.
            uc_FuelTable.SelectByID(uc_FuelTrend.LastClickedFuelID);
        }

        private void uc_FuelTable_SelectionChanged(object source, int _ID)
        {
            uc_FuelTrend.SelectFuel(_ID);
        }

        
    }
}
