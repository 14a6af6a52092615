namespace MyGarage
{
    /// <summary>
    /// Kinds of lookup list kept in table LUT (column Type); the numbers are stored.
    /// </summary>
    public enum LUT_TYPES
    {
        LUT_TYPE_CATEGORY = 1,
        LUT_TYPE_COST = 2,
        LUT_TYPE_FUEL = 3,
        LUT_TYPE_REMCAT = 4,
        LUT_TYPE_GALLERY_CATEGORY = 5
    }

    /// <summary>
    /// What a saved filter (table Filters, column FilterType) applies to; the numbers are stored.
    /// VEHICLES is the saved vehicle filter profile (type 3) and VEHICLE_TASKS a vehicle's task
    /// filter (type 7).
    /// </summary>
    public enum FILTER_TYPES
    {
        ANY = 0,
        FUELS = 1,
        CONTACTS = 2,
        VEHICLES = 3,
        MILEAGECHART = 4,
        TAXCHART = 5,
        ANNUALDISTANCE = 6,
        VEHICLE_TASKS = 7,
        TASKS = 8,
        GALLERIES = 9,
        INSURANCE = 10
    }

    public enum CONTACT_TYPE
    {
        NONE = 0,
        INSURER = 1
    }

    public enum INSURANCE_TYPE
    {
        NONE = 0,
        COMP = 1,
        TPFT = 2,
        TPO = 3,
        LAIDUP = 4,
        OTHER = 5
    }

    /// <summary>
    /// How a multi-vehicle policy's premium is shared between its vehicles.
    /// </summary>
    public enum INSURANCE_SPLIT_TYPES
    {
        EVEN = 0
    }

    /// <summary>
    /// Where a point of a vehicle's mileage history comes from; 0 is the "zero at new" point.
    /// </summary>
    public enum HISTORY_ENTRY_TYPE
    {
        NONE = 0,
        FUEL = 1,
        TASK = 2,
        VEHICLE = 3,
        OWNER = 4,
        VED = 5
    }

    public enum INSURANCE_POLICY_FILTER
    {
        ACTIVE = 0,
        INSURER = 1,
        SPECIFIC = 2
    }

    public enum ACTIVITY_CONFIG_SETS
    {
        MAIN_TABLE = 0
    }

    /// <summary>
    /// The kinds of line in the activity list; the numbers are stored in its configuration.
    /// </summary>
    public enum ACTIVITY_TYPES
    {
        ACTIVITY_FUEL = 0,
        ACTIVITY_TASK_TODO = 1,
        ACTIVITY_TASK_INPROGRESS = 2,
        ACTIVITY_TASK_COMPLETE = 3,
        ACTIVITY_MOT = 4,
        ACTIVITY_TAX = 5,
        ACTIVITY_INSURANCE = 6,
        ACTIVITY_ANNIV_REG = 7,
        ACTIVITY_ANNIV_PURCHASE = 8,
        ACTIVITY_REMINDER = 9,
        ACTIVITY_REMINDER_WARNING = 10,
        ACTIVITY_CAR_SOLD = 11,
        ACTIVITY_PURCHASE = 12,
        ACTIVITY_INSURANCE_POLICY_WARN = 13,
        ACTIVITY_INSURANCE_POLICY_EXPIRED = 14,
        ACTIVITY_MILEAGE_WARNING = 15,
        ACTIVITY_MILEAGE_WARNING_EXCEEDED = 16,
        ACTIVITY_TODAY = 17,
        ACTIVITY_VED_PURCHASE = 18
    }
}
