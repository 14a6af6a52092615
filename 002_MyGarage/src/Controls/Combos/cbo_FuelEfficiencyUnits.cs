/*
 * Fills a drop-down with the five fuel efficiency units and lets callers get or set the chosen
 * unit as an enum value rather than as a list item. The constructor builds the items, pairing each
 * display text from TypeText.FuelEffUnitsTypeText with the unit's integer value and the unit
 * itself. SelectedFuelEffUnits reads the unit back from the selected item's Tag, and selects an
 * item by matching its ID to the unit's integer value.
 */
using System.Windows.Forms;
using MyGarage;
using MyGCore;

namespace MyGarage.Controls.Combos
{
	/// <summary>
	/// Combo listing the fuel efficiency units.
	/// </summary>
	internal class cbo_FuelEfficiencyUnits : cbo_Base
	{
		/// <summary>
		/// Clas Constructor
		/// </summary>
		public cbo_FuelEfficiencyUnits()
		{
			// Empties the list first so that only the five units added below are offered, whatever
			// the list held before.
			Items.Clear();

            // Each item carries the unit twice: as an int, which the setter matches on, and as the
            // enum, which the getter casts back from Tag.
            Items.Add(new ComboItem(TypeText.FuelEffUnitsTypeText(MyGCore.Enums.FuelEfficiencyUnits.KiloPerLitre, true),
                                     (int)MyGCore.Enums.FuelEfficiencyUnits.KiloPerLitre,
                                     MyGCore.Enums.FuelEfficiencyUnits.KiloPerLitre));

            Items.Add(new ComboItem(TypeText.FuelEffUnitsTypeText(MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkGallon, true),
                                     (int)MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkGallon,
                                     MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkGallon));

            Items.Add(new ComboItem(TypeText.FuelEffUnitsTypeText(MyGCore.Enums.FuelEfficiencyUnits.MilesPerUsGallon, true),
                                     (int)MyGCore.Enums.FuelEfficiencyUnits.MilesPerUsGallon,
                                     MyGCore.Enums.FuelEfficiencyUnits.MilesPerUsGallon));

            Items.Add(new ComboItem(TypeText.FuelEffUnitsTypeText(MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkLitre, true),
                                     (int)MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkLitre,
                                     MyGCore.Enums.FuelEfficiencyUnits.MilesPerUkLitre));

            Items.Add(new ComboItem(TypeText.FuelEffUnitsTypeText(MyGCore.Enums.FuelEfficiencyUnits.MpgEquivalent, true),
                                     (int)MyGCore.Enums.FuelEfficiencyUnits.MpgEquivalent,
                                     MyGCore.Enums.FuelEfficiencyUnits.MpgEquivalent));
        }

        public MyGCore.Enums.FuelEfficiencyUnits SelectedFuelEffUnits
        {
            get
            {
                // With nothing selected (index -1) there is no item to read, so the getter falls
                // back to kilometres per litre.
                if (SelectedIndex >= 0)
                {
                    ComboItem item = (ComboItem)SelectedItem;
                    // Tag holds the enum value added in the constructor, so this cast gives back
                    // that exact unit.
                    return (MyGCore.Enums.FuelEfficiencyUnits) item.Tag;
                }
                else
                {
                    return MyGCore.Enums.FuelEfficiencyUnits.KiloPerLitre;
                }
            }
            set
            {
                // If no item's ID equals the unit's integer value, nothing is assigned and the
                // current selection stays as it was.
                foreach (ComboItem cItem in Items)
                {
                    if (cItem.ID == (int) value)
                    {
                        SelectedItem = cItem;
                    }
                }
            }
        }
	}
}
