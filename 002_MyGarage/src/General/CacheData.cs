/*
 * Holds one shared, lazily built copy of the vehicle, contact and lookup lists, and of the owners
 * of a single car. Each property builds its list from the database on first use and keeps it until
 * DataChanged or ResetCache sets the field back to null, so the next read reloads it. Derived
 * lists, such as current vehicles and insurers, are recomputed from the cached lists on every
 * call.
 */
#region

using MyGarage.BO;
using MyGarage.RO;
using MyGarage;
using MyGarage.DataChanged;
using MyGarage.DC;
using MyGCore;


#endregion

namespace MyGarage.General
{
    internal class CacheData
    {
        static CacheData mo_Instance;
        RO.Vehicles mobj_ROVehicles;
        RO.Contacts mobj_ROContacts;
        FuelTypes mobj_FuelTypes;
        CostTypes mobj_CostTypes;
        Categories mobj_TaskCategories;
        Owners mobj_CarOwners;
        /// <summary>
        /// The car ID the cached owner list belongs to. Only one car's owners are kept at a time.
        /// </summary>
        int mi_OwnersLoadedForCarID;

        public static CacheData Instance
        {
            get
            {
                if (mo_Instance == null) mo_Instance = new CacheData();
                return mo_Instance;
            }
        }

        public RO.Vehicle get_ROVehicle(int i_ID)
        {
            return ROAllVehicles.CarFromID(i_ID);
        }

        public RO.Vehicles ROAllVehicles
        {
            get
            {
                if (mobj_ROVehicles == null)
                {
                    mobj_ROVehicles = new RO.Vehicles();
                    // Deleted vehicles are included so that get_ROVehicle can still resolve the
                    // IDs of removed cars. ROCurrentVehicles narrows this full list on each read.
                    mobj_ROVehicles.Filter.IncludeDeleted = true;
                    mobj_ROVehicles.Load();
                }
                return mobj_ROVehicles;
            }
        }

        public RO.Vehicles ROCurrentVehicles
        {
            get
            {
                return ROAllVehicles.CurrentVehicles();
            }
        }


        public RO.Contact get_ROContact(int i_ID)
        {
            return ROContacts.ContactFromID(i_ID);
        }

        public RO.Contacts ROContacts
        {
            get
            {
                if (mobj_ROContacts == null)
                {
                    mobj_ROContacts = new RO.Contacts();
                    mobj_ROContacts.Load();
                    //Add a dummy contact to the list of contacts
                    RO.Contact OContact = new RO.Contact();
                    // The placeholder is added after Load, so it always sits at the end of the
                    // cached list and is part of what ROContacts_Insurers scans.
                    OContact.ListName = "-- Not Selected --";
                    mobj_ROContacts.Add(OContact);
                }
                return mobj_ROContacts;
            }
        }

        public RO.Contacts ROContacts_Insurers
        {
            get
            {
                // A new list is built on every read. It keeps each cached contact whose business
                // object reports at least one insurance policy.
                RO.Contacts insurers = new RO.Contacts();
                foreach (RO.Contact o_Contacts in ROContacts)
                {
                    if (o_Contacts.BOContact.InsurancePolicyCount > 0)
                    {
                        insurers.Add(o_Contacts);
                    }
                }
                return insurers;
            }
        }

        internal FuelTypes FuelTypes
        {
            get
            {
                if (this.mobj_FuelTypes == null) mobj_FuelTypes = new FuelTypes();
                return mobj_FuelTypes;
            }
        }


        internal CostTypes CostTypes
        {
            get
            {
                if (this.mobj_CostTypes == null) mobj_CostTypes = new CostTypes();

                //If there are no cost types then reload
                if (mobj_CostTypes.Count == 0)
                {
                    mobj_CostTypes = new CostTypes();
                }
                return mobj_CostTypes;
            }
        }


        internal Categories TaskCategories
        {
            get
            {
                if (this.mobj_TaskCategories == null) mobj_TaskCategories = new Categories(LUT_TYPES.LUT_TYPE_CATEGORY);
                return mobj_TaskCategories;
            }
        }

        internal Owners CarOwners(int CarID)
        {
            // Asking for a different car replaces the cached list. For example, reading cars 5, 7
            // and then 5 again loads from the database three times.
            if (this.mobj_CarOwners == null || mi_OwnersLoadedForCarID != CarID)
            {
                mobj_CarOwners = new Owners();
                mobj_CarOwners.Load(CarID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
                mi_OwnersLoadedForCarID = CarID;
            }
            return mobj_CarOwners;
        }

        public void DataChanged(DCItems DCItems)
        {
            // Each item drops only the caches that its change type affects. A car change also
            // drops the owners, and other change types leave every cache in place. Reloading waits
            // until the next property read.
            foreach (DCItem o_Item in DCItems)
            {
                switch (o_Item.ChangeType)
                {
                    case DataChangeTypes.Car:
                        this.mobj_ROVehicles = null;
                        this.mobj_CarOwners = null;
                        break;
                    case DataChangeTypes.Owner:
                        this.mobj_CarOwners = null;
                        break;
                    case DataChangeTypes.Contact:
                    // A contact's policy count, read once, picks the insurers.
                    case DataChangeTypes.InsurancePolicy:
                        this.mobj_ROContacts = null;
                        break;
                    case DataChangeTypes.Config:
                        this.mobj_FuelTypes = null;
                        this.mobj_CostTypes = null;
                        this.mobj_TaskCategories = null;
                        break;
                }
            }
        }
        /// <summary>
        /// Only the vehicle and contact parent types clear anything, and both also drop the cached
        /// owners. Any other value leaves the cache unchanged.
        /// </summary>
        public void ResetCache(PARENT_TYPES _What)
        {
            PARENT_TYPES What = _What;

            switch (What)
            {
                case PARENT_TYPES.PARENT_TYPE_VEHICLE:
                    this.mobj_ROVehicles = null;
                    this.mobj_CarOwners = null;
                    break;
                case PARENT_TYPES.PARENT_TYPE_CONTACT:
                    this.mobj_ROContacts = null;
                    this.mobj_CarOwners = null;
                    break;
            }
        }
    }
}
