/*
 * A pick-only list of the two distance units, built in the constructor; each item carries the unit
 * as its ID (cast to int) and as its Tag. SelectedDistanceType reads the unit back from the
 * selected item's Tag and selects by matching the ID.
 */
namespace MyGarage.Controls.Combos
{
    /// <summary>
    /// Drop-down of the distance units (miles, kilometres); each item's ID is the enum value.
    /// </summary>
    internal class cbo_DistanceTypes : cbo_Base
    {
        public cbo_DistanceTypes()
        {
            this.Items.Clear();
            // The true argument asks DistanceTypeText for the text shown in the list; the enum is
            // stored twice so the getter can cast the Tag back while the setter compares IDs.
            this.Items.Add(new ComboItem(MyGCore.TypeText.DistanceTypeText(MyGCore.Enums.DISTANCE_TYPES.MILES, true), (int)MyGCore.Enums.DISTANCE_TYPES.MILES, MyGCore.Enums.DISTANCE_TYPES.MILES));
            this.Items.Add(new ComboItem(MyGCore.TypeText.DistanceTypeText(MyGCore.Enums.DISTANCE_TYPES.KMS, true), (int)MyGCore.Enums.DISTANCE_TYPES.KMS, MyGCore.Enums.DISTANCE_TYPES.KMS));
        }

        public MyGCore.Enums.DISTANCE_TYPES SelectedDistanceType
        {
            get
            {
                // With nothing selected, miles is returned.
                if (this.SelectedIndex >= 0)
                    return (MyGCore.Enums.DISTANCE_TYPES)((ComboItem)this.SelectedItem).Tag;
                return MyGCore.Enums.DISTANCE_TYPES.MILES;
            }
            set
            {
                foreach (ComboItem lco_Item in this.Items)
                {
                    // A value that matches no item leaves the current selection unchanged.
                    if (lco_Item.ID == (int)value)
                        this.SelectedItem = lco_Item;
                }
            }
        }
    }
}
