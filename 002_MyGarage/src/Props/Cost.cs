/*
 * Holds one cost entry's values, attached to a parent record by ParentID and ParentType. A new
 * instance starts dated now, with a quantity of 1 and its text fields empty rather than null.
 */
using System;

namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for a Cost item
    /// </summary>
    class Cost : BaseProps
    {
        public int ParentID;
        public PARENT_TYPES ParentType;
        public DateTime DateStamp = DateTime.Now;
        public string Item = "";
        public bool Estimate = false;
        public int CostType;
        public string Supplier = "";
        public string SupplierCode = "";
        public int SupplierContactID;
        public string Notes = "";
        public float VATRate;
        public float Quantity = 1;
        public decimal UnitCost;
        public decimal Amount;
    }
}
