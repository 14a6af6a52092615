using System;

namespace MyGarage.BO
{
    /// <summary>
    /// One point of an MPG trend: the efficiency over a run of fill-ups, dated by the last of them.
    /// </summary>
    class MPGData
    {
        public DateTime DateStamp;
        public float MPG;
        public int MPG_Miles;
        public float MPG_Litres;
        public MyGCore.Enums.FuelEfficiencyUnits Units;
    }
}
