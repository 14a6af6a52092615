/*
 * Declares a callback for contact list filter changes; it carries only the sender.
 */
namespace MyGarage.BO
{
    public delegate void ContactListFilterChanged_EventHandler(object source);
}
