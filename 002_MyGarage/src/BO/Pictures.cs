using System.Collections.Generic;
using System.Data;

namespace MyGarage.BO
{
    /// <summary>
    /// The pictures of a gallery, in their sequence.
    /// </summary>
    public class Pictures : List<Picture>
    {
        private int mi_GalleryID;

        public void Load(int _GalleryID)
        {
            Clear();
            mi_GalleryID = _GalleryID;
            DataTable oTable = new DC.Picture().FetchIDs(_GalleryID, PARENT_TYPES.PARENT_TYPE_GALLERY);
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Picture oPicture = new Picture();
                oPicture.Load(oRow);
                Add(oPicture);
            }
        }

        /// <summary>
        /// A new, unsaved picture of this gallery, placed after the last one.
        /// </summary>
        public Picture Add()
        {
            Picture oPicture = new Picture(mi_GalleryID, PARENT_TYPES.PARENT_TYPE_GALLERY);
            oPicture.Sequence = (Count > 0 ? this[Count - 1].Sequence : 0) + 10;
            return oPicture;
        }
    }
}
