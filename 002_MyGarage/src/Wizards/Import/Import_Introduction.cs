using System.Windows.Forms;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    /// <summary>
    /// First page of the wizard: what it does.
    /// </summary>
    public class Import_Introduction : WizardStep
    {
        public Import_Introduction()
        {
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "This wizard adds a vehicle, with its records, from a file the export wizard made. Nothing is kept unless the import finishes." });
        }
    }
}
