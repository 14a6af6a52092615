using System;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.Controls.Component;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Asks for a vehicle: the current ones (or all), narrowed as a registration is typed.
    /// </summary>
    class SelectVehicle : Popup.BasePopup
    {
        private TextBox txt_Registration;
        private VehicleSelection uc_Selection;

        public SelectVehicle()
        {
            txt_Registration = new TextBox { Dock = DockStyle.Top };
            uc_Selection = new VehicleSelection { Dock = DockStyle.Fill };
            txt_Registration.TextChanged += delegate { uc_Selection.RegistrationFilter = txt_Registration.Text; };
            Controls.Add(uc_Selection);
            Controls.Add(txt_Registration);
            uc_Selection.BringToFront();
            ClientSize = new Size(330, 400);
            Text = "Select a vehicle";
        }

        /// <summary>
        /// The chosen vehicle's ID, or 0 when none was chosen. b_CurrentOnly lists the cached
        /// current vehicles: all but the deleted ones, the sold included.
        /// </summary>
        public int GetSelection(bool b_CurrentOnly)
        {
            if (b_CurrentOnly)
                uc_Selection.FilterList();
            else
                uc_Selection.FilterList(0);
            return ShowDialog() == DialogResult.OK ? uc_Selection.SelectedCarID : 0;
        }
    }
}
