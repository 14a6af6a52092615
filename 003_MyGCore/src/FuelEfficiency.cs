using System;
using System.Linq;

namespace MyGCore
{
    public class FuelEfficiency
    {
        /// <summary>
        /// Calculate Efficiency in the requested output units
        /// </summary>
        /// <param name="TotalDistance"></param>
        /// <param name="TotalLitres"></param>
        /// <param name="_DistanceType"></param>
        /// <param name="_OutputUnits"></param>
        /// <returns></returns>
        public static float CalcEfficiency(long TotalDistance, float TotalLitres, int _DistanceType, int _OutputUnits)
        {
            // The ints are cast straight to enums, so out-of-range values reach the default
            // branches and yield 0.
            Enums.DISTANCE_TYPES d_Units = (Enums.DISTANCE_TYPES)_DistanceType;
            Enums.FuelEfficiencyUnits Units = (Enums.FuelEfficiencyUnits)_OutputUnits;

            float f_Gallons = Conversions.LitresToImpGallons(TotalLitres);
            if (f_Gallons > 0)
            {

                // The km-to-miles step truncates to a whole mile before dividing: 100 km gives 62
                // miles, and with 10 litres (about 2.2 gallons) that is about 28.2 mpg.
                float f_mpg = (float)(DistanceInMiles(TotalDistance, d_Units) / f_Gallons);

                return Conversions.MPGtoEfficiency(f_mpg, Units);
            }
            else
                return 0;
        }

        /// <summary>
        /// Convert from KMs to Miles - for mpg calculations
        /// Return a long
        /// </summary>
        /// <param name="_Miles"></param>
        /// <param name="CurrentType"></param>
        /// <returns></returns>
        public static long DistanceInMiles(long _Miles, Enums.DISTANCE_TYPES CurrentType)
        {
            switch (CurrentType)
            {
                // NOTSELECTED or any other value gives 0 miles, and so 0 efficiency.
                case Enums.DISTANCE_TYPES.MILES: return _Miles;
                case Enums.DISTANCE_TYPES.KMS: return (long)Conversions.KmToMiles(_Miles);
            }
            return 0;
        }

        public static string test
        {
            get { return "test"; }
        }


        
    }
}
