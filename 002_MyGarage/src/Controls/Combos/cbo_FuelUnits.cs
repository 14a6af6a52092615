/*
 * A combo box whose entries pair a quantity-unit enum value with its display text. Each entry
 * stores the enum both as its integer ID and as its Tag. The getter reads Tag while the setter
 * matches on ID, so both must be given the same value for every entry.
 */
namespace MyGarage.Controls.Combos
{
    /// <summary>
    /// Dropdown for Fuel Units (Litres / Gallons)
    /// </summary>
    class cbo_FuelUnits : cbo_Base
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public cbo_FuelUnits()
            : base()
        {
            // Clears whatever the base constructor may have added, so the list holds only the
            // entries below, in this order.
            this.Items.Clear();
            this.Items.Add(new ComboItem(MyGCore.TypeText.QuantityUnitsTypeText(MyGCore.Enums.QUANTITY_TYPES.LITRES), (int)MyGCore.Enums.QUANTITY_TYPES.LITRES, MyGCore.Enums.QUANTITY_TYPES.LITRES));
            this.Items.Add(new ComboItem(MyGCore.TypeText.QuantityUnitsTypeText(MyGCore.Enums.QUANTITY_TYPES.GALLONS), (int)MyGCore.Enums.QUANTITY_TYPES.GALLONS, MyGCore.Enums.QUANTITY_TYPES.GALLONS));
            this.Items.Add(new ComboItem(MyGCore.TypeText.QuantityUnitsTypeText(MyGCore.Enums.QUANTITY_TYPES.VOLTS), (int)MyGCore.Enums.QUANTITY_TYPES.VOLTS, MyGCore.Enums.QUANTITY_TYPES.VOLTS));
        }//constructor

        /// <summary>
        /// Get / Set the selected fuel units
        /// </summary>
        public MyGCore.Enums.QUANTITY_TYPES SelectedFuelUnits
        {
            get
            {
                // With nothing selected (SelectedIndex -1), the getter returns LITRES rather than
                // failing.
                if (this.SelectedIndex >= 0)
                {
                    ComboItem oItem = (ComboItem)this.SelectedItem;

                    return (MyGCore.Enums.QUANTITY_TYPES)oItem.Tag;
                }
                else
                    return MyGCore.Enums.QUANTITY_TYPES.LITRES;//default
            }
            set
            {
                // The loop does not break, so the last matching entry wins. A value with no entry
                // leaves the current selection unchanged.
                foreach (ComboItem oItem in this.Items)
                {
                    if (oItem.ID == (int)value)
                        this.SelectedItem = oItem;
                }//foreach
            }
        }//SelectedFuelUnits
    }//class
}//namespace
