using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.BO.Filter;

namespace MyGarage.RO
{
    /// <summary>
    /// Read-only list of vehicles from the light database rows, narrowed by its Filter; a filter
    /// change reloads the list and raises On_ListFilterChanged.
    /// </summary>
    internal class Vehicles : List<Vehicle>
    {
        public event FilterChanged_EventHandler On_ListFilterChanged;
        private BO.Filter.Filter mobj_Filter = new BO.Filter.Filter(FILTER_TYPES.VEHICLES);

        public Vehicles()
        {
            mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_FilterChanged);
        }

        private void On_FilterChanged(object sender)
        {
            Load();
            if (On_ListFilterChanged != null) On_ListFilterChanged(this);
        }

        public BO.Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set
            {
                mobj_Filter.On_FilterChanged -= new FilterChanged_EventHandler(On_FilterChanged);
                mobj_Filter = value;
                mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_FilterChanged);
            }
        }

        /// <summary>
        /// Perform the database fetch for the vehicles the filter lets through
        /// </summary>
        public void Load()
        {
            Clear();
            DataTable oTable = new MyGarage.DC.Vehicle().FetchIDs(this.Filter);
            if (oTable != null)
            {
                foreach (DataRow oRow in oTable.Rows)
                {
                    Vehicle o_Car = new Vehicle();
                    o_Car.Load(oRow);
                    // Legal status is checked in memory, as the full list does.
                    if (mobj_Filter.ByIsLegalStatus && (o_Car.IsLegal != (mobj_Filter.IsLegalStatus == 1)))
                        continue;
                    Add(o_Car);
                }
            }
            this.Filter.ResultCount = this.Count;
        }

        /// <summary>
        /// Never returns null: an unknown ID yields a new, empty vehicle.
        /// </summary>
        public Vehicle CarFromID(int CarID)
        {
            Vehicle o_Car = Find(_Car => _Car.ID == CarID);
            return o_Car ?? new Vehicle();
        }

        /// <summary>
        /// The vehicles that are not deleted, sold ones included.
        /// </summary>
        public Vehicles CurrentVehicles()
        {
            Vehicles o_Current = new Vehicles();
            o_Current.AddRange(FindAll(_Car => !_Car.IsDeleted));
            return o_Current;
        }

        /// <summary>
        /// Reloads one vehicle of the list from the database; false when it is not in the list.
        /// </summary>
        public bool RefreshCar(int CarID)
        {
            Vehicle o_Car = Find(_Car => _Car.ID == CarID);
            if (o_Car == null)
                return false;
            o_Car.ReLoad();
            return true;
        }
    }
}
