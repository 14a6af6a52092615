namespace MyGarage.Props
{
    /// <summary>
    /// One vehicle on an insurance policy, with the mileage allowed for it.
    /// </summary>
    class VehiclePolicy : BaseProps
    {
        public int PolicyID;
        public int CarID;
        public int Mileage;
    }
}
