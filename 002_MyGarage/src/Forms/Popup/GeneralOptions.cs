/*
 * A list of checkboxes for on/off options; AddOption creates one with the given caption and
 * checked state, appends it and returns it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyGarage.Forms.Popup
{
    public class GeneralOptions : List<CheckBox>
    {
       public CheckBox AddOption(string s_Caption, bool b_Value)
        {
            CheckBox o_Option;

            o_Option = new CheckBox();
            o_Option.Text = s_Caption;
            o_Option.Checked = b_Value;
            this.Add(o_Option);
            return o_Option;
        }

    }
}
