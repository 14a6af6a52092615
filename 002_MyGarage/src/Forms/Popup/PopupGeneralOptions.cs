/*
 * Lays out the passed option checkboxes in a column on the popup, sets its caption and shows it
 * modally.
 */
using System;
using System.Windows.Forms;

using MyGarage.Controls;

namespace MyGarage.Forms.Popup
{
    public partial class PopupGeneralOptions : BasePopup
    {
        private GeneralOptions mobj_GeneralOptions;

        public PopupGeneralOptions()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(GeneralOptions _Options, String _Caption)
        {
            //Add all checkboxes
            mobj_GeneralOptions = _Options;
            for (int l_Counter = 0; l_Counter < _Options.Count; l_Counter++)
            {
                CheckBox l_CB = _Options[l_Counter];
                // Each box sits 10 pixels below the one before, starting 40 from the top. With a
                // height of 17, the box at index 2 sits at 27*2+40 = 94.
                l_CB.Top = ((l_CB.Height + 10) * l_Counter) + 40;
                l_CB.Left = 35;
                l_CB.AutoSize = true;
                l_CB.Visible = true;
                this.Controls.Add(l_CB);
            }

            //Setup Captin
            this.Text = _Caption;

            return this.ShowDialog();
        }
    }
}
