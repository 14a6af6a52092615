namespace MyGCore
{
     /// <summary>
     /// These numeric values are what the int-taking methods cast from, so renumbering changes how
     /// stored ints are read.
     /// </summary>
     public sealed class Enums
    {
        public enum DISTANCE_TYPES
        {
            MILES = 0,
            KMS = 1,
            NOTSELECTED=2
        }

        /// <summary>
        /// Efficiency Units
        /// </summary>
        public enum FuelEfficiencyUnits
        {
            MPG = 0,
            MPL = 1,
            LitrePer100K = 2,
            KPL = 3,
            MPG_US = 4,
            NOTSELECTED=5

        }

        /// <summary>
        /// Pounds and Kg
        /// </summary>
        public enum WeightUnits
        { 
            KGS = 0,
            LBS = 1,
            NOTSELECTED=2
        }

        /// <summary>
        /// UNits of volume, Gallon Units of H2o etc.
        /// </summary>
        public enum QUANTITY_TYPES
        {
            /// <summary>
            /// Unlike the other enums, this one has no NOTSELECTED member.
            /// </summary>
            LITRES = 0,
            IMPGALLONS = 1,
            USGALLONS = 2,
        }


        public enum INSURANCE_STATUS
        {
            NONE = 0,
            ONRISK = 1,
            EXPIRED = 2,
            CANCELLED = 3,
            RENEWED = 4,
            EXPIRED_NOTRENEWED=5
        }

        
    }
}
