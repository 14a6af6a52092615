/*
 * Two enums name form sets and right-hand panels in different orders, so Home is 0 in formSetTypes
 * but 4 in formSet_RHS, and a value cannot be carried across by its number.
 */
namespace MyGarage.Forms
{
    public enum formSetTypes
    {
        Home = 0,
        Vehicles, 
        Contact,
        Tasks,
        Fuel,
        Insurance,
        Gallery,
        Values,
        Reports
    }

    public enum formSet_RHS
    {
        Vehicle = 0,
        Vehicles,
        Contacts,
        Fuel,
        Home,
        Insurance,
        Reports,
        Task,
        Tasks, 
        Values,
        Gallery, 
        RecycleBin
    }
}
