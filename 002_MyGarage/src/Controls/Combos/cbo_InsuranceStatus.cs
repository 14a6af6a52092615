/*
 * Offers a fixed list of six insurance statuses. Each is a ComboItem carrying display text, the
 * status as an int ID and the status itself as Tag. The property reads the chosen status back from
 * the selected item's Tag. It selects an item by matching the status's int value against each ID.
 */
using MyGCore;
using System.Windows.Forms;

namespace MyGarage.Controls.Combos
{
    class cbo_InsuranceStatus : cbo_Base
    {
        public cbo_InsuranceStatus()
            : base()
        {
            // Clearing first leaves only these six entries, in this order.
            Items.Clear();
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.DOESNT_HAVE_INSURANCE), (int)Enums.INSURANCE_STATUS.DOESNT_HAVE_INSURANCE, Enums.INSURANCE_STATUS.DOESNT_HAVE_INSURANCE));
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.QUOTE_REQUIRED), (int)Enums.INSURANCE_STATUS.QUOTE_REQUIRED, Enums.INSURANCE_STATUS.QUOTE_REQUIRED));
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.QUOTE_REQUESTED), (int)Enums.INSURANCE_STATUS.QUOTE_REQUESTED, Enums.INSURANCE_STATUS.QUOTE_REQUESTED));
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.QUOTE_SELECTED), (int)Enums.INSURANCE_STATUS.QUOTE_SELECTED, Enums.INSURANCE_STATUS.QUOTE_SELECTED));
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.ARRANGED), (int)Enums.INSURANCE_STATUS.ARRANGED, Enums.INSURANCE_STATUS.ARRANGED));
            Items.Add(new ComboItem(TypeText.InsuranceStatusText(Enums.INSURANCE_STATUS.HAVE_POLICY), (int)Enums.INSURANCE_STATUS.HAVE_POLICY, Enums.INSURANCE_STATUS.HAVE_POLICY));
        }

        public Enums.INSURANCE_STATUS SelectedInsuranceStatus
        {
            get
            {
                // With no selection (index -1), the getter falls back to the
                // doesn't-have-insurance status instead of failing.
                if (this.SelectedIndex >= 0)
                {
                    ComboItem gotItem = (ComboItem)this.SelectedItem;
                    return (Enums.INSURANCE_STATUS)gotItem.Tag;
                }
                else
                {
                    return Enums.INSURANCE_STATUS.DOESNT_HAVE_INSURANCE;
                }
            }
            set
            {
                // A value with no matching ID leaves the current selection unchanged. The loop
                // does not stop at a match, so the last matching item wins.
                foreach (ComboItem gotItem in this.Items)
                {
                    if (gotItem.ID == (int)value)
                    {
                        this.SelectedItem = gotItem;
                    }
                }
            }
        }
    }
}
