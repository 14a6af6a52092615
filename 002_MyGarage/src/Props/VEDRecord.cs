using System;

namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for a road tax (VED) purchase or a SORN declaration
    /// </summary>
    class VEDRecord : BaseProps
    {
        public int CarID;
        public decimal Cost;
        public DateTime DatePurchased = DateTime.Now;
        public DateTime DateValidFrom = DateTime.Now;
        /// <summary>
        /// Months the record runs for.
        /// </summary>
        public int Duration = 12;
        public DateTime DateValidTo = DateTime.Now.AddYears(1);
        public bool IsSORN;
        public bool Surrendered;
        public DateTime DateSurrendered = new DateTime(1900, 1, 1);
        public int OdometerAtPurchase;
        public int OdometerAtSurrender;
        public string PurchasedFrom = "";
        public string Notes = "";
    }
}
