using System.IO;
using System.Windows.Forms;
using MyGCore;
using Xunit;

namespace MyGarage.Tests
{
    public class RegionalTests
    {
        [Fact]
        public void Shipped_regional_file_gives_titles_legal_flags_and_tax_bands()
        {
            RegionalSettings settings = new RegionalSettings();
            settings.LoadList(Path.Combine(Application.StartupPath, Properties.Options.Default.RegionalFileName));

            Assert.Equal("MOT", settings.MOTTitle);
            Assert.Equal("Road Tax", settings.VEDTitle);
            Assert.Equal("SORN", settings.SORNTitle);
            Assert.True(settings.HasSORN);
            Assert.True(settings.VEDRequired && settings.MOT_Required && settings.Insurance_Required);
            Assert.Equal("VAT", settings.VATCaption);

            VEDTaxationClass emissions = settings.TaxationClassFromID(2);
            Assert.StartsWith("Petrol Car", emissions.Description);
            Assert.Equal("Band D", settings.FindVEDBand(2, new System.DateTime(2005, 1, 1), new System.DateTime(2005, 1, 1), 1600, 125).Description);
            Assert.Equal("Engine up to 1549cc", settings.FindVEDBand(1, new System.DateTime(1999, 1, 1), new System.DateTime(1999, 1, 1), 1400, 0).Description);
            // A class without bands answers with its own name; an unknown class is "Not Known".
            Assert.StartsWith("Standard Rate", settings.FindVEDBand(3, new System.DateTime(2018, 1, 1), new System.DateTime(2018, 1, 1), 1600, 120).Description);
            Assert.Equal("Not Known", settings.FindVEDBand(99, new System.DateTime(2018, 1, 1), new System.DateTime(2018, 1, 1), 1600, 120).Description);
        }

        [Fact]
        public void Startup_puts_the_regional_titles_and_options_into_the_labels()
        {
            MyGarage.General.Startup.DoStartup();

            Assert.Equal("Road Tax", LabelText.Tax);
            Assert.Equal("MOT", LabelText.MOT);
            Assert.Equal("SORN", LabelText.SORN);
            Assert.True(LabelText.HasSorn);
            Assert.Equal(Properties.LabelText.Default.Odometer, LabelText.Odometer);
            Assert.Equal(TypeText.QuantityUnitsTypeText((Enums.QUANTITY_TYPES)Properties.Options.Default.FuelDefaultUnits), LabelText.DefaultFuelPurchaseUnits);
        }
    }
}
