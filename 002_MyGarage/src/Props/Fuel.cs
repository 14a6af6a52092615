using System;
using MyGarage.General;

namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for the Fuel Entry
    /// </summary>
    class Fuel : BaseProps
    {
        public int CarID;
        public float Litres;
        public decimal Price;
        /// <summary>
        /// Defaults to the time the object is created, not when it is saved.
        /// </summary>
        public DateTime DateStamp = DateTime.Now;
        public string FillingStation = "";
        public int Milage;
        public int FuelTypeID;
        public string Notes = "";
        /// <summary>
        /// Defaults to a partial fill until set.
        /// </summary>
        public bool IsFull = false;


    }
}
