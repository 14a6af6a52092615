/*
 * Names the kinds of changed data; values count up from None at 0, so Task is 1 and VED is 19, and
 * inserting a member shifts every later value.
 */
namespace MyGarage.DataChanged
{
    public enum DataChangeTypes
    {
        None = 0,
        Task, 
        Car,
        Gallery,
        Fuel,
        InsurancePolicy,
        InsuranceCarPolicy,
        Reminder,
        Cost,
        PriceGuide, 
        Contact, 
        Config,
        Insurer,
        PriceGuideSource,
        Filter,
        PriceGuideValue, 
        GroupByYear,
        Picture,
        Owner,
        VED
    }
}
