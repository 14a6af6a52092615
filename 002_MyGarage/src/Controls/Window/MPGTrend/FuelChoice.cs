namespace MyGarage.Controls.Window.MPGTrend
{
    /// <summary>
    /// An entry of the fill-ups list: its text and the number of fill-ups each point is worked out
    /// over. Properties, so the list can bind Description and ID by name.
    /// </summary>
    public class FuelChoice
    {
        public FuelChoice(string Description, int ID)
        {
            this.Description = Description;
            this.ID = ID;
        }

        public string Description { get; private set; }

        public int ID { get; private set; }
    }
}
