using MyGarage.DC;
using MyGCore;
namespace MyGarage.BO
{
    /// <summary>
    /// Lookup-table item with no members of its own.
    /// </summary>
    internal class CostType : LUT_Item
    {
        public CostType() { }
    }
}
