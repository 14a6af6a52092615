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
            NOTSELECTED=2,
            Miles = MILES,
            DISTANCE_TYPE_MILES = MILES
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
            NOTSELECTED=5,
            KiloPerLitre = KPL,
            MilesPerUkGallon = MPG,
            MilesPerUKGal = MPG,
            MilesPerUsGallon = MPG_US,
            MilesPerUkLitre = MPL,
            MpgEquivalent = LitrePer100K,
            EUROPEAN_LITRES = LitrePer100K,
            /// <summary>
            /// Not a unit: stands for the unit the vehicle itself is set to.
            /// </summary>
            VehicleDefault = 6

        }

        /// <summary>
        /// Pounds and Kg
        /// </summary>
        public enum WeightUnits
        { 
            KGS = 0,
            LBS = 1,
            NOTSELECTED=2,
            Imperial = LBS,
            Metric = KGS,
            Kilograms = KGS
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
            GALLONS = IMPGALLONS,
            VOLTS = USGALLONS,
            LITRE = LITRES
        }


        public enum INSURANCE_STATUS
        {
            NONE = 0,
            ONRISK = 1,
            EXPIRED = 2,
            CANCELLED = 3,
            RENEWED = 4,
            EXPIRED_NOTRENEWED=5,
            CURRENT = ONRISK,
            ACTIVE = ONRISK,
            INSURANCE_STATUS_CURRENT = ONRISK,
            INSURANCE_STATUS_EXPIRED = EXPIRED,
            // How far a vehicle's insurance has been arranged.
            DOESNT_HAVE_INSURANCE = 6,
            QUOTE_REQUIRED = 7,
            QUOTE_REQUESTED = 8,
            QUOTE_SELECTED = 9,
            ARRANGED = 10,
            HAVE_POLICY = 11
        }

        
    }
}
