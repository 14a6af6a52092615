using System;
using System.Linq;

namespace MyGCore
{
    public static class Conversions
    {
        // Conversion Factors Here
        const float GallonsInLitres = 0.21996915F;
        /// <summary>
        /// Kilometres in one mile, so miles times this gives km: 10 miles is about 16.09 km.
        /// </summary>
        const float KmInMile = (float)1.609344;
        /// <summary>
        /// The same constant serves both directions, since mpg times l/100km is 282.48: 40 mpg
        /// gives about 7.06 l/100km, and 7.06 l/100km gives about 40 mpg.
        /// </summary>
        const float MPGInLtrper100Km = (float)282.48;
        /// <summary>
        /// Imperial mpg into km and miles per litre: an Imperial gallon is 4.54609 litres.
        /// </summary>
        const float mpgInkpl = (float)(1.609344 / 4.54609);
        const float mpgInmpl = (float)(1 / 4.54609);
        const float USGallonsInLitres = (float)0.26417205;
        const float mpgInmpgUS = (float)0.8326742;
        const float LbsPerKg = (float)2.2046225;

        #region - Volume -

        // Convert Volume from Litres into Imperial Gallons
        public static float LitresToImpGallons(float _In)
        {
            // The constant is Imperial gallons per litre, so multiplying converts: 10 litres is
            // about 2.2 gallons.
            return _In * GallonsInLitres;
        }

        // Convert Imperial Gallons into Litres
        public static float ImpGallonsToLitres(float _In)
        {
            return _In / GallonsInLitres;
        }

        // Convert Volumes into US Gallons
        public static float LitresToUSGallons(float _In)
        {
            return _In * USGallonsInLitres;
        }

        public static float USGallonsToLitres(float _In)
        {
            return _In / USGallonsInLitres;
        }
        #endregion

        #region - Distance -

        /// <summary>
        /// Convert input Miles into Km
        /// </summary>
        /// <param name="_In"></param>
        /// <returns></returns>
        public static float MilesToKm(float _In)
        {
            return _In * KmInMile;
        }

        /// <summary>
        /// Convert input Km into Miles
        /// </summary>
        /// <param name="_In"></param>
        /// <returns></returns>
        public static float KmToMiles(float _In)
        {
            return _In / KmInMile;
        }
        #endregion

        // Convert an Input MPG into Litres per 100Km
        public static float MPGToLitresper100Km(float _In)
        {
            // Zero or negative input returns 0 instead of dividing by zero.
            if (_In > 0)
                return MPGInLtrper100Km / _In;
            else
                return 0;
        }

        // Convert input Litres per 100k into MPG
        public static float Litresper100KmToMPG(float _In)
        {
            if (_In > 0)
                return MPGInLtrper100Km / _In;
            else
                return 0;
        }

        #region - Efficiency -

        // Convert input MPG into any of the Efficiency Measurements
        public static float MPGtoEfficiency(float _mpg, Enums.FuelEfficiencyUnits _Units)
        {
            // Zero or negative mpg gives 0 for every unit, and so does NOTSELECTED or any unknown
            // unit.
            if (_mpg > 0)
            {
                switch (_Units)
                {
                    case Enums.FuelEfficiencyUnits.KPL: // convert MPG to Km Per Litre
                        return _mpg * mpgInkpl;
                    case Enums.FuelEfficiencyUnits.LitrePer100K:
                        return MPGToLitresper100Km(_mpg);
                    case Enums.FuelEfficiencyUnits.MPL:
                        return _mpg * mpgInmpl;
                    case Enums.FuelEfficiencyUnits.MPG_US:
                        return _mpg * mpgInmpgUS;
                    case Enums.FuelEfficiencyUnits.MPG:
                        return _mpg;
                    default:
                        return 0;
                }
            }
            else
                return 0;
        }

        public static float KgsToLbs(float _In)
        {
            // Zero and negative weights both give 0.
            if (_In > 0f)
                return _In * LbsPerKg;
            else
                return 0;

        }

        /// <summary>
        /// Convert Lbs to Kgs
        /// </summary>
        /// <param name="_In"></param>
        /// <returns></returns>
        public static float LbsToKgs(float _In)
        {
            if (_In > 0)
                return _In / LbsPerKg;
            else
                return 0;
        }
        #endregion

        

    }
}
