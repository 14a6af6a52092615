namespace MyGarage.Reps
{
    /// <summary>
    /// None is zero so an unset item type is never taken for a real one.
    /// </summary>
    public enum ExpenItemTypes
    {
        None = 0,
        Fuel,
        Task,
        Insurance,
        VED,
        VehicleCost,
        NonVehicleCost
    }

    /// <summary>
    /// All is the first member and so the default.
    /// </summary>
    public enum ExpenCarSelectionType
    {
        All,
        SpecificCar,
        CarFilter
    }
}
