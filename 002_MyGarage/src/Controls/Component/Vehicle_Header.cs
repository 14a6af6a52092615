/*
 * A fixed-size row that pairs a number-plate control with a label. Assigning Car copies its
 * registration, plate style and make-and-model into them, and CarID reports the car's ID to
 * whatever picks the row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Component
{
	/// <summary>
	/// A short row for one vehicle (number plate and description), for lists to pick a vehicle
	/// from.
	/// </summary>
	public class Vehicle_Header : UserControl
	{
		private CalvoVex.NumberPlate txt_Registration;
		private Label lbl_Description;
		private RO.Vehicle mobj_Car;

		public Vehicle_Header()
		{
			txt_Registration = new CalvoVex.NumberPlate();
			lbl_Description = new Label();
			// Layout is held back while the two children are placed and added.
			SuspendLayout();
			txt_Registration.Location = new Point(4, 4);
			txt_Registration.Size = new Size(100, 22);
			txt_Registration.Font = new Font("Arial Black", 8.25F);
			lbl_Description.Location = new Point(110, 8);
			lbl_Description.AutoSize = true;
			Controls.Add(txt_Registration);
			Controls.Add(lbl_Description);
			Size = new Size(300, 30);
			ResumeLayout(false);
		}

		internal RO.Vehicle Car
		{
			get { return mobj_Car; }
			set
			{
				mobj_Car = value;
				txt_Registration.Registration = mobj_Car.Registration;
				txt_Registration.Style = mobj_Car.NumberPlateStyle;
				lbl_Description.Text = mobj_Car.MakeModel;
			}
		}

		public int CarID
		{
			// Stays 0 until a car has been assigned.
			get { return mobj_Car == null ? 0 : mobj_Car.ID; }
		}
	}
}
