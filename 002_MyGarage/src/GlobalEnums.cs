/*
 * Holds program-wide enums for tree icons, task priorities and statuses, VED types, parent types
 * and report definitions. Each member has its number written out, so reordering members leaves
 * their values unchanged, and a new member needs a number not already taken.
 */
namespace MyGarage
{
    /// <summary>
    /// Numbers run from 0 to 34 with no gaps or repeats.
    /// </summary>
    public enum TreeIcon_Indexes
    {
        Fuel = 0,
        Gallery = 1,
        Car = 2,
        Car_Go = 3,
        Car_Sold = 4,
        Car_Dont = 5,
        Tasks = 6,
        Task_ToDo = 7,
        Task_Complete = 8,
        Task_InProgress = 9, 
        Reminder = 10,
        Insurer = 11,
        InsurancePolicy = 12,
        InsurancePolicyACtive = 13,
        Reminder_NotMonitored = 14,
        PriceGuideSource = 15, 
        PriceGuide = 16,
        Cost = 17, 
        Home = 18, 
        PriceGuidRoot = 19, 
        TaxDisc_Red = 20,
        TaxDisc_Green = 21,
        TaxDisc_Blue = 22, 
        InsurancePolicies = 23,
        Owners = 24, 
        Owner = 25, 
        RecycleBin = 26, 
        Deleted_Vehicle = 27, 
        Deleted_Task = 28, 
        Deleted_Fuel = 29, 
        Deleted_Reminder = 30, 
        Deleted_Tax = 31,
        Deleted_Cost = 32,
        Deleted_Gallery = 33, 
        Deleted_Owner = 34
    }

    public enum TASK_PRIORITIES
    {
        NONE = 0,
        LOW = 1,
        HIGH = 2,
        URGENT = 3
    }

    /// <summary>
    /// NOT_IN_LIST, at 3, sits beside the three progress states NOT_DONE, INPROGRESS and COMPLETE.
    /// </summary>
    public enum TASK_STATUS
    {
        NOT_DONE = 0,
        INPROGRESS = 1,
        COMPLETE = 2,
        NOT_IN_LIST = 3
    }

    public enum VEDTypes
    {
        VED = 0, 
        SORN = 1
    }

    /// <summary>
    /// Values 1 to 16 run without gaps, while PARENT_TYPE_ROOT jumps to 100; CostItemParentType in
    /// the Reps namespace maps Task, Car and NonVehicle onto 1, 2 and 100.
    /// </summary>
    public enum PARENT_TYPES
    {
        NONE = 0,
        PARENT_TYPE_TASK = 1,
        PARENT_TYPE_VEHICLE = 2,
        PARENT_TYPE_GALLERY = 3,
        PARENT_TYPE_FUEL = 4,
        PARENT_TYPE_INSURANCEPOLICY = 5,
        PARENT_TYPE_REMINDER = 6,
        PARENT_TYPE_COST = 7,
        PARENT_TYPE_PRICEGUIDE = 8, 
        PARENT_TYPE_ACTIVITYTABLE_CONFIG = 9,
        PARENT_TYPE_CONTACT = 10,
        PARENT_TYPE_PICTURE = 11, 
        PARENT_TYPE_PRICEGUIDESOURCE = 12,
        PARENT_TYPE_FILTER = 13, 
        PARENT_TYPE_PRICEGUIDEVALUE = 14, 
        PARENT_TYPE_OWNER = 15, 
        PARENT_TYPE_VED = 16,
        PARENT_TYPE_ROOT = 100
    }

    /// <summary>
    /// NONE is 0, and the eight reports take 1 to 8 in order.
    /// </summary>
    public enum REPORT_DEFINITION
    {
        NONE = 0, 
        CAR_LIST = 1, 
        CAR_HISTORY = 2, 
        FUEL_REPORT = 3, 
        TASK_JOBSHEET = 4, 
        REMINDER = 5, 
        CAR_DETAIL = 6, 
        EXPENDITURE_BWTWEEN_DATES = 7, 
        VED_PURCHASES = 8
    }
}
