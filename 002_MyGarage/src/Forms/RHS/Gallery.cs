/*
 * A right-hand panel that hosts a Gallery control: Show(int) loads a gallery by ID into the
 * control, and data changes are passed down to the control and up to the main form.
 */
using System.Windows.Forms;
using MyGarage.BO;
using MyGarage.Controls.Window;
using MyGarage.DataChanged;

namespace MyGarage.Forms.RHS
{
    public partial class Gallery : MyGarage.Forms.RHS.RHSPanel
	{

		private int mi_ID;
		
		public Gallery(FormSet _Parent) {
			this.FormSet = _Parent;
			InitializeComponent();
			Caption = "Gallery";
		}
		
		public void Show(int _ID) {
			try {
				mi_ID = _ID;
                MyGarage.BO.Gallery obj_Gallery = new MyGarage.BO.Gallery();
				obj_Gallery.Load(_ID);
				uc_Gallery.Visible = true;
				uc_Gallery.GalleryObject = obj_Gallery;
			} finally {
				this.Show();
			}
		}
		
		public override void DataChanged(DCItems DCItems){
			uc_Gallery.UpdateFromDataChanged(DCItems);
		}
		
		private void Control_OnDataChanged(object source, DCItems DCItems){
			this.FormSet.MainForm.DataChanged(DCItems);
		}
	}
}
