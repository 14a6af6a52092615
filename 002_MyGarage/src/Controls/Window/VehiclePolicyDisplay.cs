using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// One vehicle of an insurance policy: its description, its share of the premium and the
	/// mileage allowed.
	/// </summary>
	internal class VehiclePolicyDisplay : UserControl
	{
		private Label lbl_Vehicle;
		private Label lbl_Premium;

		public VehiclePolicyDisplay()
		{
			lbl_Vehicle = new Label();
			lbl_Vehicle.Location = new Point(4, 4);
			lbl_Vehicle.AutoSize = true;
			lbl_Vehicle.Font = new Font(Font, FontStyle.Bold);
			lbl_Premium = new Label();
			lbl_Premium.Location = new Point(4, 22);
			lbl_Premium.AutoSize = true;
			Controls.Add(lbl_Vehicle);
			Controls.Add(lbl_Premium);
			Size = new Size(380, 42);
		}

		public BO.VehiclePolicy Policy
		{
			set
			{
				lbl_Vehicle.Text = value.ROVehicle.Description;
				lbl_Premium.Text = "Premium " + value.CalculatedPremium.ToString("C")
					+ (value.Mileage > 0 ? "   Mileage allowed " + value.Mileage.ToString() : "");
			}
		}
	}
}
