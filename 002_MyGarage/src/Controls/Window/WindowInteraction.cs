/*
 * Declares window callbacks for price value changes, a selected policy ID, changed data as a
 * DCItems set, and two selection-changed forms that each pass one integer ID.
 */
namespace MyGarage.Controls.Window
{
    public delegate void PriceValueDataChangedEventHandler(object source);
    public delegate void PolicySelectedEventHandler(object source, int PolicyID);
    public delegate void OnDataChanged_EventHandler(object source, MyGarage.DataChanged.DCItems DCItems);
    public delegate void SelectionChanged_EventHandler(object source, int _ID);
    public delegate void SelectionChangedEventHandler(object source, int ContactID);
}
