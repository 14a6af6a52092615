/*
 * Shows a gallery object in a maximized modal popup: the ShowDialog overload hands the object to
 * the embedded gallery control, then opens the form modally.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Forms.Popup {
    internal partial class GalleryDisplay : Form {
        public GalleryDisplay() {
            InitializeComponent();
        }

        private void GalleryDisplay_Load(object sender, EventArgs e) {
        }
        #region ShowDialog Support
        public DialogResult ShowDialog(BO.Gallery _Gallery) {
            // The object is set before the modal call so the control already holds it when the
            // form loads.
            o_Gallery.GalleryObject = _Gallery;
            return ShowDialog();
        }
        #endregion
    }
}
