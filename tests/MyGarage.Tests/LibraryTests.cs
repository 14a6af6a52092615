using System.Windows.Forms;
using MyGarage.Forms.Popup;
using MyGCore;
using Xunit;

namespace MyGarage.Tests
{
    public class LibraryTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; a name that doesn't exist throws when indexing [0].
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Calculator_converts_both_ways_and_gives_zero_for_nothing()
        {
            using (Calculator calc = new Calculator())
            {
                calc.Show();
                TextBox a = Find<TextBox>(calc, "txt_A");
                TextBox b = Find<TextBox>(calc, "txt_B");

                // Opens on miles to km.
                a.Text = "10";
                // 10 miles times 1.609344 is 16.09 km; 100 km divided by 1.609344 is 62.14 miles.
                Assert.Equal("16.09", b.Text);
                b.Text = "100";
                Assert.Equal("62.14", a.Text);

                Find<RadioButton>(calc, "opt_LitretoGall").Checked = true;
                a.Text = "10";
                // 10 litres divided by 4.54609 is 2.20 imperial gallons.
                Assert.Equal("2.20", b.Text);

                Find<RadioButton>(calc, "opt_MPGtoLper00").Checked = true;
                a.Text = "40";
                // 282.48 divided by 40 mpg is 7.06 litres per 100 km. An input of 0 gives 0.00
                // rather than a division by zero.
                Assert.Equal("7.06", b.Text);
                a.Text = "0";
                Assert.Equal("0.00", b.Text);
            }
        }

        [Fact]
        public void Fuel_efficiency_from_distance_and_litres()
        {
            // 100 km is 62 whole miles; 10 litres is about 2.2 gallons.
            float mpg = FuelEfficiency.CalcEfficiency(100, 10, (int)Enums.DISTANCE_TYPES.KMS, (int)Enums.FuelEfficiencyUnits.MPG);
            // 62 miles divided by 2.1997 gallons is 28.19.
            Assert.InRange(mpg, 28.1f, 28.3f);

            float l100 = FuelEfficiency.CalcEfficiency(400, 45.46f, (int)Enums.DISTANCE_TYPES.MILES, (int)Enums.FuelEfficiencyUnits.LitrePer100K);
            // 45.46 litres is 10 gallons, which is 40 mpg. 45.46 litres over 643.7 km is 7.06
            // litres per 100 km.
            Assert.InRange(l100, 7.0f, 7.1f);
            // Imperial mpg into km and miles per litre: 400 miles is 643.7 km.
            Assert.InRange(FuelEfficiency.CalcEfficiency(400, 45.46f, (int)Enums.DISTANCE_TYPES.MILES, (int)Enums.FuelEfficiencyUnits.KPL), 14.15f, 14.17f);
            // 643.7 km divided by 45.46 litres is 14.16; 400 miles divided by 45.46 litres is
            // 8.80.
            Assert.InRange(FuelEfficiency.CalcEfficiency(400, 45.46f, (int)Enums.DISTANCE_TYPES.MILES, (int)Enums.FuelEfficiencyUnits.MPL), 8.79f, 8.81f);

            // No fuel, or an unknown distance unit, gives nothing rather than a division by zero.
            Assert.Equal(0, FuelEfficiency.CalcEfficiency(100, 0, (int)Enums.DISTANCE_TYPES.MILES, (int)Enums.FuelEfficiencyUnits.MPG));
            Assert.Equal(0, FuelEfficiency.CalcEfficiency(100, 10, (int)Enums.DISTANCE_TYPES.NOTSELECTED, (int)Enums.FuelEfficiencyUnits.MPG));
        }

        /// <summary>
        /// Exposes the protected OnKeyPress; Handled set to true means the key was refused.
        /// </summary>
        private class TypedNumberBox : CalvoVex.NumberBox.NumberBox
        {
            public bool Refuses(char c, int caret)
            {
                SelectionStart = caret;
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void NumberBox_takes_digits_one_point_and_a_leading_minus()
        {
            using (TypedNumberBox box = new TypedNumberBox())
            {
                box.Text = "£12";
                Assert.False(box.Refuses('5', 3));
                Assert.True(box.Refuses('x', 3));
                // A minus is taken only at the start of the text.
                Assert.False(box.Refuses('-', 0));
                Assert.True(box.Refuses('-', 2));
                Assert.False(box.Refuses('.', 3));

                box.Text = "£12.50";
                // "£12.50" is 6 characters, so caret 6 is the end of the text; a second point is
                // refused there.
                Assert.True(box.Refuses('.', 6));
                // Two decimal places are full: no digit after the point, still one before it.
                Assert.True(box.Refuses('1', 6));
                Assert.False(box.Refuses('1', 1));
                Assert.Equal(12.50m, box.Amount);

                box.Text = "£";
                // A currency sign with no digits reads as zero.
                Assert.Equal(0m, box.Amount);
            }
        }

        [Fact]
        public void A_count_shows_as_a_number_and_a_chart_makes_no_window_before_its_parent()
        {
            // The count shows as plain digits, with no currency sign or decimals.
            Assert.Equal("3", Find<CalvoVex.NumberBox.NumberBox>(new CalvoVex.WMYSelection { Quantity = 3 }, "txt_Quantity").Text);
            CalvoVex.TrendChart.Chart oChart = new CalvoVex.TrendChart.Chart { Y_Max = 50 };
            oChart.Size = new System.Drawing.Size(300, 200);
            // Sizing the chart must not create its window handle before it has a parent.
            Assert.False(oChart.IsHandleCreated);
        }
    }
}
