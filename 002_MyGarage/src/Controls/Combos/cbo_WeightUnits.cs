/*
 * Fills a combo box with the two weight-unit choices and reads or writes the choice as a
 * WeightUnits value. Each item stores the enum value twice: as its int ID, which the setter
 * compares against, and as its Tag, which the getter casts back to the enum.
 */
namespace MyGarage.Controls.Combos
{
    internal class cbo_WeightUnits : cbo_Base
    {
        public cbo_WeightUnits()
        {
            // Clearing first leaves exactly these two items, whatever the list held after base
            // construction.
            this.Items.Clear();
            this.Items.Add(
                new ComboItem(
                    MyGCore.TypeText.WeightUnitsTypeText(MyGCore.Enums.WeightUnits.Imperial)
                    , (int)MyGCore.Enums.WeightUnits.Imperial
                    , MyGCore.Enums.WeightUnits.Imperial));
            this.Items.Add(
                new ComboItem(
                    MyGCore.TypeText.WeightUnitsTypeText(MyGCore.Enums.WeightUnits.Metric)
                    , (int)MyGCore.Enums.WeightUnits.Metric
                    , MyGCore.Enums.WeightUnits.Metric));
        }

        public MyGCore.Enums.WeightUnits SelectedUnits
        {
            get
            {
                // With nothing selected the index is -1, so the getter returns Imperial instead of
                // reading SelectedItem.
                if (this.SelectedIndex >= 0)
                {
                    ComboItem lco_Item = (ComboItem)this.SelectedItem;
                    return ((MyGCore.Enums.WeightUnits)lco_Item.Tag);
                }
                return MyGCore.Enums.WeightUnits.Imperial;
            }
            set
            {
                // The loop does not stop at a match, so the last matching item is the one
                // selected; a value that matches no item leaves the current selection as it was.
                foreach (ComboItem lco_Item in this.Items)
                {
                    if (lco_Item.ID == (int)value)
                    {
                        this.SelectedItem = lco_Item;
                    }
                }
            }
        }


    }
}
