/*
 * Declares filter tab callbacks for a newly selected filter ID and for saved data carrying a
 * DCItems set.
 */
namespace MyGarage.Controls.Filter
{
    public delegate void OnSelectedFilterChanged_EventHandler(object source, int FilterID);
    public delegate void OnDataSaved_EventHandler(object source, DataChanged.DCItems DCItems);
}
