/*
 * A wizard page that hosts a VehicleSelection control and passes on its chosen car ID and
 * registration; the page counts as valid only when that ID is above zero.
 */
using System.Windows.Forms;
using MyGarage.Controls.Component;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Export
{
    /// <summary>
    /// Page where the vehicle to export is chosen.
    /// </summary>
    public class Step_SelectACar : WizardStep
    {
        private VehicleSelection uc_Selection;

        public Step_SelectACar()
        {
            uc_Selection = new VehicleSelection { Dock = DockStyle.Fill };
            Controls.Add(uc_Selection);
            uc_Selection.FilterList();
        }

        public override bool IsValid
        {
            get
            {
                // The text is set before the check on every read, so InvalidText holds it even
                // when the page is valid.
                mstr_InvalidText = "Please select a car.";
                return SelectedCarID > 0;
            }
        }

        public int SelectedCarID
        {
            get { return uc_Selection.SelectedCarID; }
        }

        public string Registration
        {
            get { return uc_Selection.Registration; }
        }
    }
}
