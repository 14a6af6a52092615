namespace MyGarage.BO.Filter
{
    /// <summary>
    /// A filter has changed parameters
    /// </summary>
    public delegate void FilterChanged_EventHandler(object source);
}
