/*
 * Declares component callbacks: filter cleared, filter selected by ID, gallery selected by ID,
 * data saved with a DCItems set, and main button clicks identified by a string key.
 */
namespace MyGarage.Controls.Component
{
    public delegate void FilterCleared_EventHandler(object source);
    public delegate void GallerySelectedEventHandler(object source, int GalleryID);
    public delegate void OnFilterSelected_EventHandler(object source, int FilterID);
    public delegate void OnDataSaved_EventHandler(object source, MyGarage.DataChanged.DCItems DCItems);
    public delegate void MainButtonClickEventHandler(object source, string Key);
}
