/*
 * Prepares application-wide state at startup. DoStartup loads the regional settings list from a
 * file in the application folder and then fills the LabelText captions. The order matters, because
 * InitialiseLabels reads several captions and the SORN flag from RegionalSettings, and ROVehicle
 * reads LabelText in its constructor.
 */
using MyGCore;
using MyGarage.General;

namespace MyGarage.General
{
    class Startup
    {
        public Startup()
        {

        }
        public static void DoStartup()
        {
            RegionalSettings.Instance.LoadList(System.Windows.Forms.Application.StartupPath + @"\" + Properties.Options.Default.RegionalFileName);
            InitialiseLabels();
        }
        private static void InitialiseLabels()
        {
            LabelText.Odometer = Properties.LabelText.Default.Odometer;
            LabelText.MOT = RegionalSettings.Instance.MOTTitle;
            LabelText.FuelEfficiency = Properties.LabelText.Default.FuelEfficiency;
            LabelText.SORN = RegionalSettings.Instance.SORNTitle;
            LabelText.Tax = RegionalSettings.Instance.VEDTitle;
            LabelText.HasSorn = RegionalSettings.Instance.HasSORN;

            // The stored option is an integer that is cast to QUANTITY_TYPES and then turned into
            // its display text.
            LabelText.DefaultFuelPurchaseUnits = TypeText.QuantityUnitsTypeText((Enums.QUANTITY_TYPES)MyGarage.Properties.Options.Default.FuelDefaultUnits);
        }
    }
}
