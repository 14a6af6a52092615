using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Asks for a gallery (to move a picture to). SelectedIndex is the chosen gallery's ID.
    /// </summary>
    class SelectGallery : Popup.BasePopup
    {
        private ListBox lst_Galleries;

        public SelectGallery()
        {
            lst_Galleries = new ListBox { Dock = DockStyle.Fill };
            BO.Galleries oGalleries = new BO.Galleries();
            oGalleries.Load();
            foreach (BO.Gallery oGallery in oGalleries)
                lst_Galleries.Items.Add(new Controls.Combos.ComboItem(oGallery.Name + " (" + oGallery.ParentDescription + ")", oGallery.ID, oGallery));
            lst_Galleries.DoubleClick += delegate { if (lst_Galleries.SelectedItem != null) OKPressed(); };
            Controls.Add(lst_Galleries);
            lst_Galleries.BringToFront();
            ClientSize = new Size(330, 360);
            Text = "Select a gallery";
        }

        /// <summary>
        /// The chosen gallery's ID (0 when none).
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                Controls.Combos.ComboItem oItem = lst_Galleries.SelectedItem as Controls.Combos.ComboItem;
                return oItem == null ? 0 : oItem.ID;
            }
        }
    }
}
