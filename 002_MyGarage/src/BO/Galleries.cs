/*
 * Keeps a list of Gallery objects, filled either from the saved GALLERIES filter or from one
 * parent. The constructor subscribes to the filter's change event, so changing a setting reloads
 * the list through the filter and then raises On_FilterChanged with this list as sender. Populate
 * turns each returned ID into a fully loaded Gallery.
 */
using System.Collections.Generic;
using System.Data;
using MyGarage.BO.Filter;
using MyGCore;

namespace MyGarage.BO
{
    /// <summary>
    /// A list of galleries: those of one parent, or those the saved filter lets through. A filter
    /// change reloads the list and raises On_FilterChanged.
    /// </summary>
    public class Galleries : List<Gallery>
    {
        public event FilterChanged_EventHandler On_FilterChanged;
        private Filter.Filter mobj_Filter = new Filter.Filter(FILTER_TYPES.GALLERIES);

        public Galleries()
        {
            mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_GalleryFilterChanged);
        }

        private void On_GalleryFilterChanged(object sender)
        {
            Load();
            // Raised after the reload, so listeners see the new contents.
            if (On_FilterChanged != null) On_FilterChanged(this);
        }

        internal Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }

        public void Load()
        {
            Populate(new DC.Gallery().FetchIDs(mobj_Filter));
            // Only the filtered load records the result count on the filter; loading by parent
            // leaves it as it was.
            mobj_Filter.ResultCount = Count;
        }

        public void Load(PARENT_TYPES _ParentType, int _ParentID)
        {
            Populate(new DC.Gallery().FetchIDs(_ParentID, _ParentType));
        }

        private void Populate(DataTable oTable)
        {
            Clear();
            if (oTable == null) return;
            foreach (DataRow oRow in oTable.Rows)
            {
                Gallery oGallery = new Gallery();
                oGallery.Load(DBFunctions.GetField_Int32(oRow["GalleryID"]));
                Add(oGallery);
            }
        }
    }
}
