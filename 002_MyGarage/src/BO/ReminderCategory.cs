namespace MyGarage.BO
{
    /// <summary>
    /// A reminder category, kept in the lookup table.
    /// </summary>
    class ReminderCategory : LUT_Item
    {
        public ReminderCategory()
        {
            this.LUT_Type = MyGarage.LUT_TYPES.LUT_TYPE_REMCAT;
        }
    }
}
