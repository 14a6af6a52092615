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

    /// <summary>
    /// What a cost belongs to, as Costs.ParentType stores it (the PARENT_TYPES numbers).
    /// </summary>
    public enum CostItemParentType
    {
        Task = PARENT_TYPES.PARENT_TYPE_TASK,
        Car = PARENT_TYPES.PARENT_TYPE_VEHICLE,
        NonVehicle = PARENT_TYPES.PARENT_TYPE_ROOT
    }

    /// <summary>
    /// One line of a report's heading.
    /// </summary>
    public class Heading
    {
        public Heading(string _Text)
        {
            Text = _Text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// The heading lines of a report, in order.
    /// </summary>
    public class Headings : System.Collections.Generic.List<Heading>
    {
    }
}
