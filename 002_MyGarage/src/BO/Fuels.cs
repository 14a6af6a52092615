using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.Controls.Component;
using MyGarage.BO.Filter;
using MyGarage.General;

using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// List of one car's fuel purchases, or of several when loaded through a filter, with cached
    /// results that Load resets.
    /// </summary>
    internal class Fuels : List<Fuel>
    {
        /// <summary>
        /// Kept apart from -1, which LastFullIndex returns when no purchase is marked full.
        /// </summary>
        private const int LastFullIndexNotCalculated = -2;

        #region event
        //Allow an event to be thrown when Fuels is changed
        //By a new filter
        public event FuelFilterChanged_EventHandler On_FilterChanged;
        #endregion

        //Car that these Fuels relate to
        private int mi_CarID;

        //MPG trending data
        private int mi_MPG_NumberFuels;
        private List<MPGData> mobj_MPGData;

        //Price per mile
        private float md_PricePerMile;

        //Last known index from a full fill
        private int mi_LastFullIndex = LastFullIndexNotCalculated;
        /// <summary>
        /// -1 means not yet worked out; Load resets it so the next read recounts.
        /// </summary>
        private float ms_LitresSinceLastFill = -1;

        //Fuel Types
        private FuelTypes mobj_FuelTypes = MyGarage.General.CacheData.Instance.FuelTypes;

        //MPG raw data
        #region MPG - Raw Data
        public int MPG_Miles;
        public float MPG_Litres;
        #endregion

        private MyGarage.BO.Filter.Filter mobj_Filter = new MyGarage.BO.Filter.Filter(FILTER_TYPES.FUELS);

        /// <summary>
        /// Create an instance and wireup a filter changed notification
        /// </summary>
        public Fuels()
        {
            // A filter change reloads the list and then raises On_FilterChanged to listeners.
            mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_FuelFilterChanged);
        }

        /// <summary>
        /// Filter for the data
        /// </summary>
        public MyGarage.BO.Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }

        /// <summary>
        /// When the Fuels filter change reload the class
        /// </summary>
        /// <param name="sender"></param>
        private void On_FuelFilterChanged(object sender)
        {
            //Reload
            Load();

            //If anyone is connected to the event then fire
            if (On_FilterChanged != null) On_FilterChanged(this);
        }

        /// <summary>
        /// Total amount spent, for all cars
        /// </summary>
        public float TotalAmountSpent
        {
            get
            {
                float l_Amount = 0;

                //Calc Total
                foreach (Fuel l_Fuel in this) l_Amount += l_Fuel.TotalAmount;

                //Send back
                return l_Amount;
            }
        }

        /// <summary>
        /// Car id this is relating to
        /// </summary>
        public int CarID
        {
            get { return mi_CarID; }
            set { mi_CarID = value; }
        }

        /// <summary>
        /// Total litres of fuel purchased
        /// </summary>
        public float TotalLitres
        {
            get
            {
                return this.GetTotalLitres(-1);
            }
        }

        /// <summary>
        /// Get the total across all fuels, pass -1 through as CarID to get
        /// litres of petrol for all cars, otherwise just get for specified vehicle
        /// </summary>
        /// <param name="CarID"></param>
        /// <returns></returns>
        public float GetTotalLitres(int CarID)
        {
            return GetTotalLitres(CarID, false);
        }

        public float GetTotalLitres(int CarID, bool vbln_InDefaultUnits)
        {
            float l_Qty = 0;

            //Work out total
            foreach (Fuel l_Fuel in this)
            {
                // -1 matches every car.
                if (l_Fuel.CarID == CarID || CarID == -1)
                {
                    if (vbln_InDefaultUnits == true)
                    {
                        // With vbln_InDefaultUnits, Report_Amount is summed instead of the raw
                        // Litres.
                        l_Qty = l_Qty + l_Fuel.Report_Amount;
                    }
                    else
                    {
                        l_Qty = l_Qty + l_Fuel.Litres;
                    }
                }
            }

            //Send back
            return l_Qty;
        }

        /// <summary>
        /// Get total fuel purchased for this type of fuel for this vehicle
        /// </summary>
        /// <param name="_TypeID"></param>
        /// <returns></returns>
        public float GetTotalLitresByType(int _TypeID)
        {
            return GetTotalLitresByType(_TypeID, false);
        }

        public float GetTotalLitresByType(int _TypeID, bool vbln_InDefaultUnits)
        {
            float l_Qty = 0;

            //Work out total
            foreach (Fuel l_Fuel in this)
            {
                // Matches on fuel type only, so purchases for every car in the list are counted.
                if (l_Fuel.FuelTypeID == _TypeID) 
                {
                    if (vbln_InDefaultUnits == true)
                    {
                        l_Qty = l_Qty + l_Fuel.Report_Amount;
                    }
                    else
                    {
                        l_Qty = l_Qty + l_Fuel.Litres;
                    }
                }
            }

            //Send back
            return l_Qty;
        }

        /// <summary>
        /// The average price of the fuel purchased
        /// </summary>
        public float AveragePrice
        {
            get
            {
                // Total spent over total litres, e.g. 120 / 80 = 1.5 per litre.
                return this.TotalAmountSpent / this.TotalLitres;
            }
        }

        /// <summary>
        /// Calculate the average monthly fuel spend
        /// </summary>
        public float AverageMonthlySpend
        {
            get
            {
                float l_TotalLitres = 0;
                float l_TotalCost = 0;

                // Starts far in the future so the first purchase always becomes the minimum.
                System.DateTime l_Min_Date = new System.DateTime(2200, 12, 31);
                // Starts at today, so the span runs to now even when the last purchase is older.
                System.DateTime l_Max_Date = System.DateTime.Now;

                //Calculate out results
                foreach (Fuel l_Fuel in this)
                {
                    l_TotalLitres += l_Fuel.Litres;
                    l_TotalCost += l_Fuel.TotalAmount;

                    if (l_Fuel.DateStamp < l_Min_Date) l_Min_Date = l_Fuel.DateStamp;
                    if (l_Fuel.DateStamp > l_Max_Date) l_Max_Date = l_Fuel.DateStamp;
                }

                //Work out Months Difference
                System.TimeSpan l_Timespan = l_Max_Date.Subtract(l_Min_Date);

                // Cost per day scaled to a month, e.g. 600 over 365 days gives 600 / 365 * 365 /
                // 12 = 50. TimeSpan.Days counts whole days only.
                return l_TotalCost / l_Timespan.Days * 365 / 12;
            }
        }

        /// <summary>
        /// Calculate the MPG for all fuels in the passed units
        /// </summary>
        /// <param name="_Units">The units to calculate the efficiency in</param>
        /// <returns></returns>
        public float MPG(MyGCore.Enums.FuelEfficiencyUnits _Units)
        {
            return this.MPG(_Units, 0);
        }

        /// <summary>
        /// Calculate the MPG for all fuels
        /// </summary>
        /// <param name="i_LastXValues">The number of fuel points to use in calculation, default to all (0)</param>
        /// <returns></returns>
        public float MPG(MyGCore.Enums.FuelEfficiencyUnits _Units, int i_LastXValues)
        {
            //Manage default value
            if (i_LastXValues == 0) i_LastXValues = this.Count;

            //Check there is data
            if (mi_CarID != 0 && this.Count > 0)
            {
                // A window larger than the list uses all purchases.
                if (i_LastXValues > this.Count) i_LastXValues = this.Count;

                float l_LitresUsed = 0;

                // E.g. 10 purchases with a window of 4 start at index 6.
                int l_StartIndex = this.Count - i_LastXValues;

                // Remembered so PopulateDataGridView can colour the rows used here.
                mi_MPG_NumberFuels = i_LastXValues;

                // Distance runs from the first to the last odometer reading, so the last
                // purchase's litres are left out: that fuel has not been driven yet.
                for (int l_Counter = l_StartIndex; l_Counter < this.Count; l_Counter++)
                {
                    //Can't use the last value
                    if (l_Counter != (this.Count - 1))
                    {
                        l_LitresUsed = l_LitresUsed + this[l_Counter].Litres;
                    }
                }

                //Simple first and last calc
                Fuel l_First = this[l_StartIndex];
                Fuel l_Last = this[this.Count - 1];

                // Needs a car ID above zero; otherwise DistanceInMiles gives 0.
                long l_Miles = this.DistanceInMiles(l_Last.Milage - l_First.Milage);

                //Assign Raw Data
                MPG_Miles = (int)l_Miles;
                MPG_Litres = l_LitresUsed;

                //Calculate price per mile
                if (MPG_Miles > 0)
                {
                    // Litres per mile times the last price gives price per mile, e.g. 40 litres
                    // over 400 miles = 0.1 L/mile; at 1.50 that is 0.15 per mile. At zero miles
                    // the previous price per mile is kept.
                    float l_PricePerLitre = MPG_Litres / MPG_Miles;
                    md_PricePerMile = l_PricePerLitre * System.Convert.ToSingle(l_Last.Price);
                }

                return MyGCore.FuelEfficiency.CalcEfficiency((long)MPG_Miles, MPG_Litres, 0, (int)_Units);
            }

            // No car or no purchases: 0, with raw data and price per mile left unchanged.
            return 0;
        }

        /// <summary>
        /// Load the results matching the current filter
        /// </summary>
        public void Load()
        {
            // The cached last-full index and litres count point into this list, so they are reset
            // with it.
            this.Clear();
            this.mi_LastFullIndex = LastFullIndexNotCalculated;
            this.ms_LitresSinceLastFill = -1;

            MyGarage.DC.Fuel l_DC = new MyGarage.DC.Fuel();

            this.PopulateFromTable(l_DC.FetchIDs(this.mobj_Filter));

            //Publish filter count
            this.Filter.ResultCount = this.Count;

            //Keep track of owner
            if (this.Filter.FilterByVehicle == true)
            {
                // Without a vehicle filter the list may span several cars, so no owner is kept.
                mi_CarID = this.Filter.VehicleID;
            }
            else
            {
                mi_CarID = 0;
            }
        }

        /// <summary>
        /// Load the datatable of results for the passed cars ID
        /// </summary>
        /// <param name="CarID"></param>
        public void Load(int CarID)
        {
            this.Load(CarID, false);
        }

        /// <summary>
        /// Load the datatable of results for the passed cars ID
        /// </summary>
        /// <param name="CarID"></param>
        public void Load(int CarID, bool vbln_IncludeDeleted)
        {
            // A car ID of 0 or less leaves the list empty. The cached values are reset with it.
            this.Clear();
            this.mi_LastFullIndex = LastFullIndexNotCalculated;
            this.ms_LitresSinceLastFill = -1;

            MyGarage.DC.Fuel l_DC = new MyGarage.DC.Fuel();

            //Only load if there is an ID
            if (CarID > 0) this.PopulateFromTable(l_DC.FetchIDs(CarID, vbln_IncludeDeleted));

            //Keep track of owner
            this.mi_CarID = CarID;
        }

        /// <summary>
        /// Load the 10 most recent fill ups for the passed car
        /// </summary>
        /// <param name="CarID"></param>
        public void LoadLast10(int CarID)
        {
            this.Clear();
            this.mi_LastFullIndex = LastFullIndexNotCalculated;
            this.ms_LitresSinceLastFill = -1;

            MyGarage.DC.Fuel l_DC = new MyGarage.DC.Fuel();

            //Only load if there is an ID
            if (CarID > 0)
            {
                //Load Fuels
                this.PopulateFromTable(l_DC.FetchLastXPurchasesForCar(CarID, 10));

                //Resort by Milage
                this.Sort(delegate(Fuel F1, Fuel F2) { return F1.Milage.CompareTo(F2.Milage); });
            }

            //Keep track of owner
            this.mi_CarID = CarID;
        }

        /// <summary>
        /// Load from a datatable
        /// </summary>
        /// <param name="oTable"></param>
        private void PopulateFromTable(DataTable oTable)
        {
            //Only populate if there is a Table
            if (oTable != null)
            {
                // A null table adds nothing. The cached fuel types are taken anew, so a type
                // added since this list was made is known.
                mobj_FuelTypes = MyGarage.General.CacheData.Instance.FuelTypes;
                for (int l_Counter = 0; l_Counter < oTable.Rows.Count; l_Counter++)
                {
                    Fuel l_Fuel = new Fuel();
                    l_Fuel.Load(oTable.Rows[l_Counter]);
                    this.Add(l_Fuel);
                }

                //Keep track of owner
                mi_CarID = CarID;
            }
        }

        /// <summary>
        /// Populate a DataGridView based on the current data set
        /// </summary>
        /// <param name="dGrid"></param>
        internal void PopulateDataGridView(ref MyGGrid dGrid)
        {
            dGrid.Rows.Clear();

            System.Windows.Forms.DataGridViewCellStyle l_MPGLineStyle = new System.Windows.Forms.DataGridViewCellStyle();
            l_MPGLineStyle.ForeColor = System.Drawing.Color.Blue;

            //Add my Items
            for (int l_Counter = 0; l_Counter < this.Count; l_Counter++)
            {
                Fuel l_Fuel = this[l_Counter];

                System.Windows.Forms.DataGridViewRow l_Row = new System.Windows.Forms.DataGridViewRow();
                l_Row.CreateCells(dGrid);
                // Value order must match the grid's column order.
                l_Row.SetValues(new object[] 
                {
                  l_Fuel.ID
                , l_Fuel.CarDescription
                , l_Fuel.DateStamp
                , l_Fuel.Report_Amount
                , mobj_FuelTypes[mobj_FuelTypes.IndexOf(l_Fuel.FuelTypeID)].Description
                , l_Fuel.Report_Price
                , l_Fuel.Milage
                , l_Fuel.FillingStation
                }
                );

                //Setup style from when last MPG was taken
                if (l_Counter >= (this.Count - mi_MPG_NumberFuels))
                {
                    l_Row.DefaultCellStyle = l_MPGLineStyle;
                }

                dGrid.Rows.Add(l_Row);
            }
        }

        /// <summary>
        /// Indicates whether this list contains results for more than one car
        /// </summary>
        public bool MultiCar
        {
            get
            {
                if (this.Count > 0)
                {
                    // Every purchase is compared with the first; an empty list counts as single
                    // car.
                    int l_CarID = this[0].CarID;

                    //Find out if CarID mis matches
                    foreach (Fuel l_Fuel in this)
                    {
                        if (l_Fuel.CarID != l_CarID) return true;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Pass the number of values per calculation and return a generic list of MPGData objects 
        /// for trending pruposes
        /// </summary>
        /// <param name="i_NumValues"></param>
        /// <returns></returns>
        public List<MPGData> MPGTrendData(int i_NumValues, MyGCore.Enums.FuelEfficiencyUnits _Units)
        {
            // Sliding window: 5 purchases with a window of 3 give windows starting at 0, 1 and 2,
            // three points.
            Fuels l_Fulls = new Fuels();
            int i_NumVals = i_NumValues;
            int l_Counter = 0;

            // Two purchases or fewer return null.
            if (this.Count > 2)
            {
                if (i_NumVals > this.Count) i_NumVals = this.Count;

                mobj_MPGData = new List<MPGData>();

                for (int l_Start = 0; l_Start < (this.Count - i_NumVals) + 1; l_Start++)
                {
                    l_Fulls = new Fuels();
                    // MPG needs a car ID on each window to work out distance.
                    l_Fulls.CarID = this.CarID;

                    l_Counter = 0;
                    while (l_Counter < i_NumVals)
                    {
                        l_Fulls.Add(this[l_Start + l_Counter]);
                        l_Counter++;
                    }

                    MPGData l_Temp = new MPGData();
                    // Each point is dated by the last purchase in its window.
                    l_Temp.DateStamp = this[l_Start + l_Counter - 1].DateStamp;
                    l_Temp.MPG = l_Fulls.MPG(_Units);
                    l_Temp.MPG_Miles = l_Fulls.MPG_Miles;
                    l_Temp.MPG_Litres = l_Fulls.MPG_Litres;
                    l_Temp.Units = _Units;

                    mobj_MPGData.Add(l_Temp);
                }

                return mobj_MPGData;
            }
            return null;
        }

        /// <summary>
        /// Pass the number of values per calculation and return a generic list of MPGData objects in the vehicles default units
        /// for trending pruposes
        /// </summary>
        /// <param name="i_NumValues"></param>
        /// <returns></returns>
        public List<MPGData> MPGTrendData(int i_NumValues)
        {
            return this.MPGTrendData(i_NumValues, MyGCore.Enums.FuelEfficiencyUnits.VehicleDefault);
        }

        /// <summary>
        /// Return the pence/miles efficiency of the current data set, must have distance defined to accuratley
        /// define a price
        /// </summary>
        public float PencePerMile
        {
            get { return md_PricePerMile; }
        }

        /// <summary>
        /// Return a fuels BO based on its ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        public Fuel FindByID(int _ID)
        {
            //Loop through to find my match
            foreach (Fuel l_F in this)
            {
                if (l_F.ID == _ID) return l_F;
            }
            return null;
        }

        /// <summary>
        /// Returns the last index that had a full flag set
        /// </summary>
        public int LastFullIndex
        {
            get
            {
                if (mi_LastFullIndex == LastFullIndexNotCalculated)
                {
                    // -1 is stored when no purchase is full, so the scan runs once until Load
                    // resets it.
                    mi_LastFullIndex = -1;
                    for (Int32 l_Counter = this.Count - 1; l_Counter >= 0; l_Counter--)
                    {
                        if (this[l_Counter].IsFull == true)
                        {
                            mi_LastFullIndex = l_Counter;
                            break;
                        }
                    }
                }

                return mi_LastFullIndex;
            }
        }

        /// <summary>
        /// Work out how many liters have been used since the last full flag has been set
        /// looking at the most recent purchases first
        /// </summary>
        public float LitresSinceLastFull
        {
            get
            {
                if (ms_LitresSinceLastFill == -1)
                {
                    Boolean lbln_Found = false;

                    ms_LitresSinceLastFill = 0;
                    mi_LastFullIndex = LastFullIndexNotCalculated;

                    // Sums litres bought after the most recent full purchase, newest first, e.g.
                    // [full, 20, 30] gives 50. With no full purchase found the result is 0.
                    for (Int32 l_Counter = this.Count - 1; l_Counter > 0; l_Counter--)
                    {
                        if (this[l_Counter].IsFull == true)
                        {
                            lbln_Found = true;
                            break;
                        }
                        ms_LitresSinceLastFill = ms_LitresSinceLastFill + this[l_Counter].Litres;
                    }

                    if (lbln_Found == false) ms_LitresSinceLastFill = 0;
                }

                return ms_LitresSinceLastFill;
            }
        }

        #region Helper
        private long DistanceInMiles(long _Miles)
        {
            //User must have specified a car
            if (mi_CarID > 0)
            {
                // Distance type comes from the cached vehicle record for this car.
                MyGarage.RO.Vehicle l_Car = MyGarage.General.CacheData.Instance.get_ROVehicle(mi_CarID);

                return MyGCore.FuelEfficiency.DistanceInMiles(_Miles, l_Car.DistanceType);
            }

            return 0;
        }
        #endregion
    }
}
