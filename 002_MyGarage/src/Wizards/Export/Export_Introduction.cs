using System.Windows.Forms;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Export
{
    /// <summary>
    /// First page of the wizard: what it does.
    /// </summary>
    public class Export_Introduction : WizardStep
    {
        public Export_Introduction()
        {
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "This wizard saves one vehicle, with the records you choose, to a file that the import wizard of another copy of the program can read." });
        }
    }
}
