namespace MyGarage
{
    /// <summary>
    /// Where a gallery's thumbnail strip runs.
    /// </summary>
    public enum Orientations
    {
        Horizontal,
        Vertical
    }
}
