/*
 * Holds the settings of one saved list filter as named values in the BaseFilter store. Each
 * property reads its value through GetValueBool, GetValueInt, GetValueLong or GetValue and writes
 * it back as text through SetValue, so a property's name is also its storage key. The FILTER_TYPES
 * given to the constructor marks which list the filter belongs to. CarCategoryIDs is the one
 * member that does more than read a stored value: it runs a vehicle query whose own filter is set
 * from this one, and turns the result into an ID list.
 */
using System;
using System.Linq;
using MyGCore;

namespace MyGarage.BO.Filter
{
    /// <summary>
    /// The general saved filter of a list (vehicles, fuel, tasks, galleries, contacts, policies):
    /// each setting is a node of the filter's XML, read back with its type's default when absent.
    /// </summary>
    internal class Filter : BaseFilter
    {
        /// <summary>
        /// Sets no filter type; Filters.Load and the list classes use the typed constructor below
        /// instead.
        /// </summary>
        public Filter() { }

        public Filter(FILTER_TYPES _FilterType)
        {
            // The type is fixed before anything is loaded, so Filters.Load can call Load with a
            // filter ID on an object that already knows its list.
            FilterType = _FilterType;
        }

        /// <summary>
        /// Its name, as the lists that offer saved filters show it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Flags are stored as the text bool.ToString gives. Each flag is kept on its own, and
        /// nothing in this class ties a flag to the value property with a similar name, so a caller
        /// that turns a flag on sets the matching value separately.
        /// </summary>
        public bool FilterByVehicle
        {
            get { return GetValueBool("FilterByVehicle"); }
            set { SetValue("FilterByVehicle", value.ToString()); }
        }

        public bool FilterByFuelType
        {
            get { return GetValueBool("FilterByFuelType"); }
            set { SetValue("FilterByFuelType", value.ToString()); }
        }

        /// <summary>
        /// Stored apart from LastInterval and LastIntervalUnits below; reading it does not check
        /// that an interval was ever set.
        /// </summary>
        public bool ByLastInterval
        {
            get { return GetValueBool("ByLastInterval"); }
            set { SetValue("ByLastInterval", value.ToString()); }
        }

        public bool FilterByDates
        {
            get { return GetValueBool("FilterByDates"); }
            set { SetValue("FilterByDates", value.ToString()); }
        }

        public bool FilterByDateRange
        {
            get { return GetValueBool("FilterByDateRange"); }
            set { SetValue("FilterByDateRange", value.ToString()); }
        }

        public bool IncludeDeleted
        {
            get { return GetValueBool("IncludeDeleted"); }
            set { SetValue("IncludeDeleted", value.ToString()); }
        }

        public bool BySoldStatus
        {
            get { return GetValueBool("BySoldStatus"); }
            set { SetValue("BySoldStatus", value.ToString()); }
        }

        public bool BySORNStatus
        {
            get { return GetValueBool("BySORNStatus"); }
            set { SetValue("BySORNStatus", value.ToString()); }
        }

        public bool ByMake
        {
            get { return GetValueBool("ByMake"); }
            set { SetValue("ByMake", value.ToString()); }
        }

        public bool FilterByCarCategories
        {
            get { return GetValueBool("FilterByCarCategories"); }
            set { SetValue("FilterByCarCategories", value.ToString()); }
        }

        public bool ByIsLegalStatus
        {
            get { return GetValueBool("ByIsLegalStatus"); }
            set { SetValue("ByIsLegalStatus", value.ToString()); }
        }

        public bool ByParentType
        {
            get { return GetValueBool("ByParentType"); }
            set { SetValue("ByParentType", value.ToString()); }
        }

        public bool FilterByGalleryCategories
        {
            get { return GetValueBool("FilterByGalleryCategories"); }
            set { SetValue("FilterByGalleryCategories", value.ToString()); }
        }

        public bool ByActionBy
        {
            get { return GetValueBool("ByActionBy"); }
            set { SetValue("ByActionBy", value.ToString()); }
        }

        public bool ByTaskSummary
        {
            get { return GetValueBool("ByTaskSummary"); }
            set { SetValue("ByTaskSummary", value.ToString()); }
        }

        public bool TaskSummary_In
        {
            get { return GetValueBool("TaskSummary_In"); }
            set { SetValue("TaskSummary_In", value.ToString()); }
        }

        /// <summary>
        /// The three status flags that follow are separate values, so any mix of them can be
        /// stored, including none or all three.
        /// </summary>
        public bool FilterByStatus
        {
            get { return GetValueBool("FilterByStatus"); }
            set { SetValue("FilterByStatus", value.ToString()); }
        }

        public bool StatusNotDone
        {
            get { return GetValueBool("StatusNotDone"); }
            set { SetValue("StatusNotDone", value.ToString()); }
        }

        public bool StatusInProgress
        {
            get { return GetValueBool("StatusInProgress"); }
            set { SetValue("StatusInProgress", value.ToString()); }
        }

        public bool StatusComplete
        {
            get { return GetValueBool("StatusComplete"); }
            set { SetValue("StatusComplete", value.ToString()); }
        }

        public bool FilterByTaskCategories
        {
            get { return GetValueBool("FilterByTaskCategories"); }
            set { SetValue("FilterByTaskCategories", value.ToString()); }
        }

        public bool FilterByOwner
        {
            get { return GetValueBool("FilterByOwner"); }
            set { SetValue("FilterByOwner", value.ToString()); }
        }

        /// <summary>
        /// Integers are stored as decimal text and read back through GetValueInt, so a saved 0
        /// cannot be told apart from a setting never saved.
        /// </summary>
        public int VehicleID
        {
            get { return GetValueInt("VehicleID"); }
            set { SetValue("VehicleID", value.ToString()); }
        }

        public int FuelType
        {
            get { return GetValueInt("FuelType"); }
            set { SetValue("FuelType", value.ToString()); }
        }

        /// <summary>
        /// The interval's number and its unit code are two separate integers; neither is checked
        /// against the other here.
        /// </summary>
        public int LastInterval
        {
            get { return GetValueInt("LastInterval"); }
            set { SetValue("LastInterval", value.ToString()); }
        }

        public int LastIntervalUnits
        {
            get { return GetValueInt("LastIntervalUnits"); }
            set { SetValue("LastIntervalUnits", value.ToString()); }
        }

        public int SoldStatus
        {
            get { return GetValueInt("SoldStatus"); }
            set { SetValue("SoldStatus", value.ToString()); }
        }

        public int SORNStatus
        {
            get { return GetValueInt("SORNStatus"); }
            set { SetValue("SORNStatus", value.ToString()); }
        }

        public int IsLegalStatus
        {
            get { return GetValueInt("IsLegalStatus"); }
            set { SetValue("IsLegalStatus", value.ToString()); }
        }

        public int ParentType
        {
            get { return GetValueInt("ParentType"); }
            set { SetValue("ParentType", value.ToString()); }
        }

        public int ActionByID
        {
            get { return GetValueInt("ActionByID"); }
            set { SetValue("ActionByID", value.ToString()); }
        }

        public int OwnerID
        {
            get { return GetValueInt("OwnerID"); }
            set { SetValue("OwnerID", value.ToString()); }
        }

        public int TaskLevel
        {
            get { return GetValueInt("TaskLevel"); }
            set { SetValue("TaskLevel", value.ToString()); }
        }

        /// <summary>
        /// The IDs of the vehicles in the chosen car categories, as "1,2" ("0" when no vehicle is
        /// in them), or "" when the filter does not go by car categories.
        /// </summary>
        public string CarCategoryIDs
        {
            get
            {
                // With the flag off the empty string comes back without any database work, even if
                // categories are still selected.
                if (!FilterByCarCategories) return "";
                // Every read with the flag on builds and loads a fresh vehicle list, so each
                // access runs the query again.
                RO.Vehicles oCars = new RO.Vehicles();
                // The inner list's filter is put into category mode and given this filter's
                // selection, so the vehicle query applies the same categories.
                oCars.Filter.FilterByCarCategories = true;
                oCars.Filter.SelectedCarCategories = SelectedCarCategories;
                oCars.Load();
                // If vehicles 3 and 7 are in the chosen categories the result is "3,7". If none
                // are, "0" comes back instead of an empty string, so the list always has one
                // entry.
                return oCars.Count == 0 ? "0" : string.Join(",", oCars.Select(_C => _C.ID));
            }
        }

        public string Make
        {
            get { return GetValue("Make"); }
            set { SetValue("Make", value); }
        }

        /// <summary>
        /// The selected category lists are stored and returned as given; no parsing happens in this
        /// class.
        /// </summary>
        public string SelectedCarCategories
        {
            get { return GetValue("SelectedCarCategories"); }
            set { SetValue("SelectedCarCategories", value); }
        }

        public string SelectedGalleryCategories
        {
            get { return GetValue("SelectedGalleryCategories"); }
            set { SetValue("SelectedGalleryCategories", value); }
        }

        public string SelectedTaskCategories
        {
            get { return GetValue("SelectedTaskCategories"); }
            set { SetValue("SelectedTaskCategories", value); }
        }

        /// <summary>
        /// Kept as ticks, so the date reads back whatever the culture.
        /// </summary>
        public DateTime DateRange_Start
        {
            // Ticks are stored as decimal text. Zero, which is what a setting never saved reads
            // as, maps to 1 January 1900 instead of the year-one date new DateTime(0) would give.
            // Only the ticks are kept, so the date's Kind comes back Unspecified.
            get { long l_Ticks = GetValueLong("DateRange_Start"); return l_Ticks == 0 ? new DateTime(1900, 1, 1) : new DateTime(l_Ticks); }
            set { SetValue("DateRange_Start", value.Ticks.ToString()); }
        }

        /// <summary>
        /// Kept as ticks, so the date reads back whatever the culture.
        /// </summary>
        public DateTime DateRange_End
        {
            // Same rule as the start date, so a range with neither end saved reads with start
            // equal to end.
            get { long l_Ticks = GetValueLong("DateRange_End"); return l_Ticks == 0 ? new DateTime(1900, 1, 1) : new DateTime(l_Ticks); }
            set { SetValue("DateRange_End", value.Ticks.ToString()); }
        }
    }
}
