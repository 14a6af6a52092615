namespace MyGarage.Props
{
    /// <summary>
    /// Simple class to hold variables for a Price Guide (one make and model in a source)
    /// </summary>
    class PriceGuide : BaseProps
    {
        public string MakeModel = "";
        public int PriceGuideSource;
        public string Notes = "";
    }
}
