/*
 * A user control that shows one vehicle as a row: plate, make and model, tax, MOT and insurance
 * due dates, odometer, status icon and thumbnail. Setting Car subscribes to the vehicle's reload
 * event and calls Refresh, which copies vehicle fields into the child controls and drops the
 * cached background bitmap. Paint rebuilds that bitmap on demand as a rounded rectangle whose
 * colours SetColours picks from the vehicle's state. OnResize rebuilds the border path and drops
 * the bitmap so the next paint matches the new size. The menus and the edit button open properties
 * dialogs and pass their results to OnDataChanged listeners.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using MyGarage.General;
using MyGarage.RO;
using MyGarage.Controls;
using MyGarage.Controls.Window;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Component
{
	internal partial class VehicleTableRow : UserControl
	{

		/// <summary>
		/// Starts as an empty Vehicle so Refresh and SetColours have an object to read before Car
		/// is assigned.
		/// </summary>
		private Vehicle mobj_Car = new Vehicle();
		
		public VehicleTableRow()
			: base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();

			// Replaces the designer captions with the wording from MyGCore.LabelText.
			lbl_LabelOdometer.Text = "Current " + MyGCore.LabelText.Odometer;
			lbl_LabelMOT.Text = MyGCore.LabelText.MOT + " Due";
			lbl_LabelInsurance.Text = MyGCore.LabelText.Insurance + " Due";

		}

		public Vehicle Car
		{
			get { return mobj_Car; }
			set 
			{ 
				mobj_Car = value;
				// Subscribes the new vehicle's reload event so a later reload redraws this row
				// without the caller setting Car again.
				mobj_Car.On_Reloaded += new CarReloaded_EventHandler(Car_Reloaded); 
				Refresh(); 
			}
		}

		public override void Refresh()
		{
			// Dropped first so the next Paint recomputes colours from the current Sold, SORN and
			// legal state.
			DestroyBackBuffer();

			if (mobj_Car != null)
			{
				//! Thumbnails
				pic_Thumbnail.Image = mobj_Car.Thumbnail;
				pic_Thumbnail.Visible = pic_Thumbnail.Image != null;

				lbl_Detail.Text = mobj_Car.MakeModel;

				lbl_InsuranceDue.Text = mobj_Car.Insurance.ToString();
				lbl_MOTDue.Text = mobj_Car.MOT.ToString();
				lbl_TaxDue.Text = mobj_Car.TAX.ToString();
				
				uc_Odometer.Value = mobj_Car.CurrentMilage;
				uc_Odometer.Units = mobj_Car.DistanceType;

				txt_Registration.Registration = mobj_Car.Registration;
				txt_Registration.Style = mobj_Car.NumberPlateStyle;

				img_Status.Image = mobj_Car.StatusIcon;
				o_Tooltip.SetToolTip(img_Status, mobj_Car.StatusText);
				o_Tooltip.SetToolTip(uc_Odometer, "Current " + MyGCore.LabelText.Odometer + " is " + mobj_Car.CurrentMilage.ToString() + " as at " + mobj_Car.MilageDate.ToShortDateString());
				o_Tooltip.SetToolTip(cmd_Edit, "Edit vehicle details");

				// For sold vehicles the captions and due values are hidden, but lbl_TaxDue stays
				// visible and is reused below for the ownership period.
				lbl_TaxCaption.Visible = ! mobj_Car.Sold;
				lbl_LabelMOT.Visible = ! mobj_Car.Sold;
				lbl_LabelInsurance.Visible = ! mobj_Car.Sold;
				lbl_LabelOdometer.Visible = ! mobj_Car.Sold;
				
				lbl_MOTDue.Visible =  ! mobj_Car.Sold;
				lbl_InsuranceDue.Visible =  ! mobj_Car.Sold;
				uc_Odometer.Visible =  ! mobj_Car.Sold;

				if (mobj_Car.Sold)
				{
					// Example: with purchase and sale dates set this gives "Owned from <purchase>
					// to <sale>". With no sale date the scrapped date is used. With no dates it
					// stays "Owned ".
					StringBuilder o = new StringBuilder("Owned ");
					if (! Common.IsBlankDate(mobj_Car.DatePurchased))
						o.Append("from " + mobj_Car.DatePurchased.ToLongDateString());
					if (! Common.IsBlankDate(mobj_Car.DateSold))
						o.Append(" to " + mobj_Car.DateSold.ToLongDateString());
					else if (! Common.IsBlankDate(mobj_Car.DateScrapped))
						o.Append(" to " + mobj_Car.DateScrapped.ToLongDateString() );
					lbl_TaxDue.Text = o.ToString();

				}
				else
				{

					// Colours are only updated for unsold vehicles; sold rows hide these labels.
					lbl_MOTDue.ForeColor = mobj_Car.MOT.StatusColour;
					lbl_InsuranceDue.ForeColor = mobj_Car.Insurance.StatusColour;

					lbl_TaxCaption.Text = mobj_Car.TAX.Description + " Due";
					lbl_TaxDue.ForeColor = mobj_Car.TAX.StatusColour;
				}
			}

			base.Refresh();
		}

		private void CarTableRow_DoubleClick(object sender, EventArgs e)
		{
			ShowCarDetail();
		}

		private void CarTableRow_Load(object sender, EventArgs e)
		{
			// Sizes the row 20 pixels narrower than its parent, so the control must already be
			// inside a parent when it loads.
			this.Width = this.Parent.Width - 20;
		}

		private void cmd_Edit_Click(object sender, EventArgs e)
		{
			ShowCarDetail();
		}

		private void ShowCarDetail()
		{
			// Whatever the properties dialog returns is forwarded to listeners through
			// DataHasChanged.
			DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Car.ID));
		}

		private void mnu_Properties_Click(object sender, EventArgs e)
		{
			ShowCarDetail();
		}

		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both picture actions do nothing when the vehicle has no main image.
			if (mobj_Car.BO.MainImage != null)
			{
				MyGarage.Forms.Dialogue.PictureDetail f = new Forms.Dialogue.PictureDetail();
				f.ShowDialog(mobj_Car.BO.MainImage);
			}

		}


		public void ViewPicture()
		{
			if (mobj_Car.BO.MainImage != null)
			{
				LargePicture f = new LargePicture();
				f.ShowDialog(mobj_Car.BO.MainImage.MainImage);
			}
		}

		private void mnu_pic_fullscreen_Click(object sender, EventArgs e)
		{
			ViewPicture();
		}

		private void CarTableRow_Paint(object sender, PaintEventArgs e)
		{
			// The bitmap is built once and reused until DestroyBackBuffer clears it; at zero width
			// no Bitmap can be created, so painting is skipped.
			if (_backBuffer == null)
			{

				if (this.ClientSize.Width == 0)
					return;

				_backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(_backBuffer);

				g.Clear(Color.White);

				SetColours();

				Common.PaintRoundedRect(g, mobj_Border_Path, this.DisplayRectangle, mo_BorderPen, mo_BackColor);

				g.Dispose();

			}

			e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
		}

		/// <summary>
		/// Left empty because Paint covers the whole client area with the back buffer.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		private void mnu_AddFuel_Click(object sender, EventArgs e)
		{
			// The new fuel record is pre-linked to this vehicle's ID before the dialog opens.
			BO.Fuel o_Item = new BO.Fuel();
			o_Item.CarID = mobj_Car.ID;
			DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, o_Item));
		}

		private void mnu_AddTask_Click(object sender, EventArgs e)
		{
			BO.Task o_Item = new BO.Task(mobj_Car.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
			DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, o_Item));
		}


		#region Border/Backcolour

		private GraphicsPath mobj_Border_Path;
		private Bitmap _backBuffer = null;
		private Pen mo_BorderPen;
		private Color mo_BackColor;



		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// The path is 2 pixels smaller than the control in each dimension, with a corner
			// radius of 5.
			RectangleF rectangle = new RectangleF(0, 0, this.Width - 2, this.Height - 2);
			mobj_Border_Path = Common.GetRoundedRect(rectangle, 5f);

			DestroyBackBuffer();
		}

		private void DestroyBackBuffer()
		{
			if (_backBuffer != null)
			{
				_backBuffer.Dispose();
				_backBuffer = null;
			}
		}

		/// <summary>
		/// Test order sets priority. An unsold car excluded from monitoring is black on white.
		/// Otherwise sold is grey, SORN is orange, legal is green, and anything else is red. A sold
		/// car that is also excluded still turns grey, because the first test needs it unsold.
		/// </summary>
		private void SetColours()
		{
			mo_BorderPen = Pens.Blue;
			mo_BackColor = Color.LightCyan;

			if (! mobj_Car.Sold && mobj_Car.ExcludeMonitor)
			{
				mo_BorderPen = Pens.Black;
				mo_BackColor = Color.White;
			}
			else if (mobj_Car.Sold)
			{
				mo_BorderPen = Pens.DarkGray;
				mo_BackColor = Color.LightGray;
			}
			else if (mobj_Car.SORN)
			{
				mo_BorderPen = Pens.Orange;
				mo_BackColor = Color.LightGoldenrodYellow;
			}
            else if (mobj_Car.IsLegal)
            {
                mo_BorderPen = Pens.Green;
                mo_BackColor = Color.FromArgb(200,255,200);
            }
            else
            {
                mo_BorderPen = Pens.Red;
                mo_BackColor = Color.FromArgb(255,200, 200);
            }
		}

		#endregion

		#region Event Handlers

		public event OnDataChanged_EventHandler OnDataChanged;
		/// <summary>
		/// Raised only when at least one listener is attached.
		/// </summary>
		internal void DataHasChanged(DCItems DCItems)
		{
			if (OnDataChanged != null)
				OnDataChanged(this, DCItems);
		}

		private void Car_Reloaded(object sender)
		{
			DestroyBackBuffer();
			this.Refresh();
		}

		#endregion

    }
}
