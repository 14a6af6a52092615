/*
 * Builds the trigger kinds offered for a parent: a date trigger always, and the two distance-based
 * kinds only when the parent is a vehicle.
 */
using System.Collections.Generic;

namespace MyGarage.BO
{
    class TriggerTypes : List<LUT_Item>
    {
        public TriggerTypes(PARENT_TYPES _ParentType)
        {
            Add(new LUT_Item(1, "Date"));
            if (_ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
            {
                Add(new LUT_Item(2, "Distance"));
                Add(new LUT_Item(3, "First Distance or Date"));
            }
        }
    }

}
