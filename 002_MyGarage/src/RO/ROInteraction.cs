/*
 * Declares a callback for a car reload; it carries only the sender.
 */
namespace MyGarage.RO
{
    public delegate void CarReloaded_EventHandler(object source);
}
