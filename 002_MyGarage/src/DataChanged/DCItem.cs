/*
 * Carries a single data-change notice: what kind of record changed, its ID, the business object
 * itself, and whether it is new or deleted. Its derived properties turn the change kind into
 * PARENT_TYPES values and find the record that owns the changed one, mostly by casting
 * ChangeObject to the matching business class and reading its parent fields. ChangeObject must
 * hold an object of the class matching ChangeType for those casts to succeed.
 */
namespace MyGarage.DataChanged
{
    /// <summary>
    /// The constructors only fill fields; ChangeType defaults to the enum's zero value and the ID
    /// to 0 when not given.
    /// </summary>
    public class DCItem
    {
        private DataChangeTypes m_Type;
        private int mi_MainID;
        private object mo_MainObject;
        private bool mb_IsNew;
        private bool mb_IsDeleted;


        public DCItem()
        {
        }
        public DCItem(DataChangeTypes _Type)
        {
            m_Type = _Type;
        }
        public DCItem(DataChangeTypes _Type, int _ID)
        {
            m_Type = _Type;
            mi_MainID = _ID;
        }
        public DCItem(DataChangeTypes _Type, int _ID, object _Object)
        {
            m_Type = _Type;
            mi_MainID = _ID;
            mo_MainObject = _Object;

        }
        public DCItem(DataChangeTypes _Type, int _ID, object _Object, bool _IsNew, bool _IsDeleted)
        {
            m_Type = _Type;
            mi_MainID = _ID;
            mo_MainObject = _Object;
            mb_IsDeleted = _IsDeleted;
            mb_IsNew = _IsNew;
        }
        public DataChangeTypes ChangeType
        {
            get { return m_Type; }
            set { m_Type = value; }

        }
        public int ChangeID
        {
            get { return mi_MainID; }
            set { mi_MainID = value; }
        }
        public object ChangeObject
        {
            get { return mo_MainObject; }
            set { mo_MainObject = value; }
        }
        public bool IsNew
        {
            get { return mb_IsNew; }
            set { mb_IsNew = value; }
        }
        public bool IsDeleted
        {
            get { return mb_IsDeleted; }
            set { mb_IsDeleted = value; }
        }

        /// <summary>
        /// Maps the change kind to the PARENT_TYPES value for that same kind of record. None maps
        /// to the root type, and any kind not listed, such as Picture, gives PARENT_TYPES.NONE.
        /// </summary>
        public PARENT_TYPES ChangeType_PT
        {
            get
            {
                switch (m_Type)
                {
                    case DataChangeTypes.Car:

                        return PARENT_TYPES.PARENT_TYPE_VEHICLE;
                    case DataChangeTypes.Cost:
                        return PARENT_TYPES.PARENT_TYPE_COST;
                    case DataChangeTypes.Fuel:
                        return PARENT_TYPES.PARENT_TYPE_FUEL;
                    case DataChangeTypes.Gallery:
                        return PARENT_TYPES.PARENT_TYPE_GALLERY;
                    case DataChangeTypes.InsurancePolicy:
                        return PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY;
                    case DataChangeTypes.PriceGuide:
                        return PARENT_TYPES.PARENT_TYPE_PRICEGUIDE;
                    case DataChangeTypes.Reminder:
                        return PARENT_TYPES.PARENT_TYPE_REMINDER;
                    case DataChangeTypes.None:
                        return PARENT_TYPES.PARENT_TYPE_ROOT;
                    case DataChangeTypes.Task:
                        return PARENT_TYPES.PARENT_TYPE_TASK;
                    case DataChangeTypes.PriceGuideSource:
                        return PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE;
                    case DataChangeTypes.Filter:
                        return PARENT_TYPES.PARENT_TYPE_FILTER;
                    case DataChangeTypes.PriceGuideValue:
                        return PARENT_TYPES.PARENT_TYPE_PRICEGUIDEVALUE;
                    case DataChangeTypes.Owner:
                        return PARENT_TYPES.PARENT_TYPE_OWNER;
                    case DataChangeTypes.VED:
                        return PARENT_TYPES.PARENT_TYPE_VED;



                    default:
                        return PARENT_TYPES.NONE;

                }
            }
        }

        /// <summary>
        /// Gives the type of the record that owns the changed one. Cars own themselves at the root,
        /// and Fuel, VED and Owner always belong to a vehicle. Cost, Gallery, Picture, Reminder and
        /// Task read ParentType from ChangeObject, which throws InvalidCastException for an object
        /// of another class and NullReferenceException when it is null. InsurancePolicy and
        /// PriceGuide fall to NONE here even though ParentObjectID returns an ID for them.
        /// </summary>
        public PARENT_TYPES ParentObjectType
        {
            get
            {
                switch (this.ChangeType)
                {
                    case DataChangeTypes.Car:
                        return PARENT_TYPES.PARENT_TYPE_ROOT;
                    case DataChangeTypes.Cost:
                        MyGarage.BO.Cost objCost = (MyGarage.BO.Cost)mo_MainObject;
                        return objCost.ParentType;
                    case DataChangeTypes.Fuel:
                        return PARENT_TYPES.PARENT_TYPE_VEHICLE;

                    case DataChangeTypes.Gallery:
                        MyGarage.BO.Gallery objGallery = (MyGarage.BO.Gallery)mo_MainObject;
                        return objGallery.ParentType;

                    case DataChangeTypes.Picture:
                        MyGarage.BO.Picture objPicture = (MyGarage.BO.Picture)mo_MainObject;
                        return objPicture.ParentType;

                    case DataChangeTypes.Reminder:
                        MyGarage.BO.Reminder objReminder = (MyGarage.BO.Reminder)mo_MainObject;
                        return objReminder.ParentType;

                    case DataChangeTypes.Task:
                        MyGarage.BO.Task objTask = (MyGarage.BO.Task)mo_MainObject;
                        return objTask.ParentType;

                    case DataChangeTypes.VED:
                        return PARENT_TYPES.PARENT_TYPE_VEHICLE;
                    case DataChangeTypes.Owner:
                        return PARENT_TYPES.PARENT_TYPE_VEHICLE;

                    default:
                        return PARENT_TYPES.NONE;
                }
            }
        }

        /// <summary>
        /// Gives the ID of the owning record, read from ChangeObject with the same casting rules as
        /// ParentObjectType. A car change always reports parent ID 1, and unlisted kinds report 0.
        /// </summary>
        public int ParentObjectID
        {
            get
            {
                switch (this.ChangeType)
                {
                    case DataChangeTypes.Car:
                        return 1;

                    case DataChangeTypes.Cost:
                        MyGarage.BO.Cost objCost = (MyGarage.BO.Cost)mo_MainObject;
                        return objCost.ParentID;
                    case DataChangeTypes.Fuel:
                        MyGarage.BO.Fuel objFuel = (MyGarage.BO.Fuel)this.mo_MainObject;
                        return objFuel.CarID;


                    case DataChangeTypes.Gallery:
                        MyGarage.BO.Gallery objGallery = (MyGarage.BO.Gallery)mo_MainObject;
                        return objGallery.ParentID;

                    case DataChangeTypes.Picture:
                        MyGarage.BO.Picture objPicture = (MyGarage.BO.Picture)mo_MainObject;
                        return objPicture.ParentID;

                    case DataChangeTypes.Reminder:
                        MyGarage.BO.Reminder objReminder = (MyGarage.BO.Reminder)mo_MainObject;
                        return objReminder.ParentID;

                    case DataChangeTypes.Task:

                        MyGarage.BO.Task objTask = (MyGarage.BO.Task)mo_MainObject;
                        return objTask.ParentID;

                    // Insurance policies report their insurer, price guides their source and price
                    // guide values their guide, rather than a ParentID field.
                    case DataChangeTypes.InsurancePolicy:
                        MyGarage.BO.InsurancePolicy objInsPolicy = (MyGarage.BO.InsurancePolicy)mo_MainObject;
                        return objInsPolicy.InsurerID;
                    case DataChangeTypes.PriceGuide:
                        MyGarage.BO.PriceGuide objPriceGuide = (MyGarage.BO.PriceGuide)mo_MainObject;
                        return objPriceGuide.PriceGuideSourceID;
                    case DataChangeTypes.PriceGuideValue:
                        MyGarage.BO.PriceGuideValue objPriceGuideValue = (MyGarage.BO.PriceGuideValue)mo_MainObject;
                        return objPriceGuideValue.PriceGuideID;
                        case DataChangeTypes.VED:
                        MyGarage.BO.VEDRecord objVED = (MyGarage.BO.VEDRecord)mo_MainObject;
                        return objVED.CarID;
                    case DataChangeTypes.Owner:
                        MyGarage.BO.Owner objOwner = (MyGarage.BO.Owner)mo_MainObject;
                        return objOwner.CarID;
                    default:
                        return 0;
                }
            }
        }

    }
}
