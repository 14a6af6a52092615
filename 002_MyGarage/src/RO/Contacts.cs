/*
 * Builds an in-memory list of contacts from the rows the data layer returns for the current
 * filter. It then drops rows matching none of the selected categories. Changing the filter reloads
 * the list and notifies listeners through On_ListFilterChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyGarage.BO;
using MyGarage.BO.Filter;
using MyGCore;

namespace MyGarage.RO
{
    /// <summary>
    /// Read-only list of contacts, narrowed by its Filter (categories, deleted); a filter change
    /// reloads the list and raises On_ListFilterChanged.
    /// </summary>
    internal class Contacts : List<Contact>
    {
        public event ContactListFilterChanged_EventHandler On_ListFilterChanged;
        private BO.Filter.Filter mobj_Filter = new BO.Filter.Filter(FILTER_TYPES.CONTACTS);

        public Contacts()
        {
            // Wired once here, so any change to this filter calls Load before listeners hear of
            // it.
            mobj_Filter.On_FilterChanged += new FilterChanged_EventHandler(On_FilterChanged);
        }

        private void On_FilterChanged(object sender)
        {
            Load();
            if (On_ListFilterChanged != null) On_ListFilterChanged(this);
        }

        public BO.Filter.Filter Filter
        {
            get { return mobj_Filter; }
            set { mobj_Filter = value; }
        }

        public void Load()
        {
            // Cleared first, so a reload never keeps contacts from an earlier filter.
            Clear();
            // A filter by vehicle lists the contacts that vehicle's records name.
            DataTable oTable = mobj_Filter.FilterByVehicle ? new MyGarage.DC.Contact().FetchIDs(mobj_Filter.VehicleID) : new MyGarage.DC.Contact().FetchIDs(mobj_Filter.IncludeDeleted);
            // A missing table leaves the list empty and leaves ResultCount unchanged.
            if (oTable == null) return;
            // Categories are a semicolon-separated string, and empty entries are dropped, so
            // "A;;B" gives two. With no category filter, the array is empty and every row is kept.
            string[] a_Cats = mobj_Filter.FilterByCarCategories ? mobj_Filter.SelectedCarCategories.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            foreach (DataRow oRow in oTable.Rows)
            {
                Contact o_Contact = new Contact();
                o_Contact.ID = DBFunctions.GetField_Int32(oRow["ContactID"]);
                o_Contact.ListName = DBFunctions.GetField_String(oRow["ListName"]);
                o_Contact.Categories = DBFunctions.GetField_String(oRow["Categories"]);
                // A contact is kept when its Categories text contains any selected category as a
                // substring, ignoring case. For example, selecting "gar" keeps a contact whose
                // categories are "Garage;Parts".
                if (a_Cats.Length > 0 && Array.Find(a_Cats, _Cat => o_Contact.Categories.IndexOf(_Cat, StringComparison.OrdinalIgnoreCase) >= 0) == null)
                    continue;
                Add(o_Contact);
            }
            // Records how many contacts passed, so the filter can report it.
            mobj_Filter.ResultCount = Count;
        }

        /// <summary>
        /// The contact with this ID, or null.
        /// </summary>
        public Contact ContactFromID(int i_ID)
        {
            return Find(_Contact => _Contact.ID == i_ID);
        }
    }
}
