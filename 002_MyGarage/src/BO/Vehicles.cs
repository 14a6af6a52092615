/*
 * Builds the vehicle list that a Filter selects. The data layer returns matching car IDs, and each
 * vehicle is then loaded by its own fetch. The filter's legal-status option is applied in memory,
 * and the kept count is written back to the filter. The counting properties and CarFromID work
 * over whatever the last Load kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.General;
using MyGarage.DC;
using MyGarage.DataChanged;
using MyGarage.BO.Filter;

namespace MyGarage.BO
{
    class Vehicles : List<Vehicle>
    {
        /// <summary>
        /// Starts as a vehicles filter. The Filter property can replace it, and Load uses whichever
        /// filter is set when it runs.
        /// </summary>
        private Filter.Filter mobj_Filter = new Filter.Filter(FILTER_TYPES.VEHICLES);
        /// <summary>
        /// Perform the database fetch for all vehicles
        /// </summary>
        public void Load()
        {
            this.Clear();
            Clear();

            MyGarage.DC.Vehicle o_vehicle = new MyGarage.DC.Vehicle();
            DataTable oTable = o_vehicle.FetchIDs(this.Filter);

            PopulateFromTable(oTable, this.Filter);
            // ResultCount records the vehicles kept after the legal-status check, which can be
            // fewer than the rows fetched.
            this.Filter.ResultCount = this.Count;
            return;
        }

        private void PopulateFromTable(DataTable oTable,Filter.Filter _Filter)
        {
            if (oTable != null)
            {
                for (int i = 0; i < oTable.Rows.Count; i++)
                {
                    bool bAdd=true;
                    Vehicle o_vehicle = new Vehicle();
                    // One Load per row, so a table of n IDs costs n further fetches.
                    o_vehicle.Load(Convert.ToInt32(oTable.Rows[i]["CarID"]));

                    // No filter, or legal-status filtering switched off, keeps every vehicle.
                    // Status 1 keeps legal vehicles; any other value keeps the ones that are not
                    // legal.
                    if (_Filter!=null &&_Filter.ByIsLegalStatus)
                    {
                        if (_Filter.IsLegalStatus == 1)
                        {
                            bAdd = o_vehicle.IsLegal;
                        }
                        else
                        {
                            bAdd = !o_vehicle.IsLegal;
                        }
                    }
                    if (bAdd)
                    {
                        this.Add(o_vehicle);
                    }
                }
            }
        }
        public int NumberofCars
        {
            get { return Count; }
        }

        public int NumberSold
        {
            get
            {
                int iCount = 0;
                foreach (Vehicle car in this)
                {
                    if (car.Sold)
                    {
                        iCount++;
                    }
                }
                return iCount;
            }
        }

        public int NumberThatGo
        {
            get
            {
                int iCount = 0;
                foreach (Vehicle car in this)
                {
                    if (car.IsLegal)
                    {
                        iCount++;
                    }
                }
                return iCount;
            }
        }

        public Vehicle CarFromID(int CarID)
        {
            // A miss returns a new Vehicle that is not in the list instead of null, so a null test
            // never detects a miss.
            Vehicle o_Car =  this.Find(delegate(Vehicle _Car) { return (_Car.ID == CarID); });
            if (o_Car != null)
            {
                return (o_Car);
            }
            else
            {
                return (new Vehicle());
            }
        }

        public Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }
    }
}
