using MyGarage.DC;
using MyGCore;
namespace MyGarage.BO
{
    /// <summary>
    /// Lookup-table item of the cost type, as FuelType is of the fuel type.
    /// </summary>
    internal class CostType : LUT_Item
    {
        public CostType()
        {
            this.LUT_Type = MyGarage.LUT_TYPES.LUT_TYPE_COST;
        }
    }
}
