namespace MyGarage.Props
{
    /// <summary>
    /// Base Properties
    /// </summary>
    public class BaseProps
    {
        /// <summary>
        /// ID of object
        /// </summary>
        public int ID;

        /// <summary>
        /// Is it deleted yes/no
        /// </summary>
        public bool IsDeleted;


    }
}
