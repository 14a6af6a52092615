/*
 * Declares gallery callbacks: one passes the selected Picture, the other signals a sequence change
 * with only the sender.
 */
namespace MyGarage.Controls.Gallery
{
    public delegate void PictureSelectedEventHandler(object source, MyGarage.BO.Picture Picture);
    public delegate void OnSequenceChanged_EventHandler(object source);
}
