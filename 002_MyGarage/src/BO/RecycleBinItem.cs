namespace MyGarage.BO
{
    /// <summary>
    /// One deleted record in the recycle bin: what kind it is, its key and a description.
    /// </summary>
    public class RecycleBinItem
    {
        private PARENT_TYPES m_ParentType;
        public int ID;
        public string Description = "";

        public RecycleBinItem(PARENT_TYPES _ParentType)
        {
            m_ParentType = _ParentType;
        }

        public PARENT_TYPES ParentType
        {
            get { return m_ParentType; }
        }

        /// <summary>
        /// Takes the record out of the bin (clears its deleted flag).
        /// </summary>
        public void Restore()
        {
            switch (m_ParentType)
            {
                case PARENT_TYPES.PARENT_TYPE_VEHICLE: new DC.Vehicle().UnDelete(ID); break;
                case PARENT_TYPES.PARENT_TYPE_FUEL: new DC.Fuel().UnDelete(ID); break;
                case PARENT_TYPES.PARENT_TYPE_TASK: new DC.Task().UnDelete(ID); break;
            }
        }
    }
}
