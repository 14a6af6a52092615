/*
 * Edits a gallery: ShowDialog(int) loads a positive ID or starts a new gallery, and the object
 * overload adds one control per field and shows the form. WriteFields copies the three texts back,
 * and Saved and Deleted report a Gallery change whose last flag tells a deletion from a save.
 */
using System;
using System.Windows.Forms;
using MyGarage.DataChanged;

namespace MyGarage.Forms.Dialogue
{
    /// <summary>
    /// Edits a gallery: its name, categories and notes.
    /// </summary>
    class GalleryDetail : PropsForm
    {
        private TextBox txt_Name;
        private TextBox txt_Categories;
        private TextBox txt_Notes;

        /// <summary>
        /// Typed view of the base's business object; it is set before any control is added, so
        /// WriteFields and the change items see the same gallery.
        /// </summary>
        private BO.Gallery mobj_Gallery
        {
            get { return (BO.Gallery)mobj_BO; }
            set { BO_Object = value; }
        }

        public GalleryDetail()
        {
            Text = "Gallery";
        }

        public DialogResult ShowDialog(int i_ID)
        {
            BO.Gallery oGallery = new BO.Gallery();
            if (i_ID > 0) oGallery.Load(i_ID);
            return ShowDialog(oGallery);
        }

        internal DialogResult ShowDialog(BO.Gallery _Gallery)
        {
            mobj_Gallery = _Gallery;
            txt_Name = AddText("Name", _Gallery.Name);
            txt_Categories = AddText("Categories", _Gallery.Categories);
            txt_Notes = AddNotes("Notes", _Gallery.Notes);
            b_Loaded = true;
            return ShowDialog();
        }

        protected override void WriteFields()
        {
            mobj_Gallery.Name = txt_Name.Text;
            mobj_Gallery.Categories = txt_Categories.Text;
            mobj_Gallery.Notes = txt_Notes.Text;
        }

        protected override void Saved(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Gallery, mobj_Gallery.ID, mobj_Gallery, IsNew, false));
        }

        protected override void Deleted(bool IsNew)
        {
            mobj_ChangedData.Append(new DCItem(DataChangeTypes.Gallery, mobj_Gallery.ID, mobj_Gallery, IsNew, true));
        }
    }
}
