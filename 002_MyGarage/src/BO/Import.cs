/*
 * Records odometer readings at the start and end of a period and gives the distance as their
 * difference; AnnualDistanceData is a plain list of such periods.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using MyGCore;

using MyGarage.DC;

namespace MyGarage.BO
{
    class AnnualDistancePoint
    {
        public DateTime DateFrom;
        public DateTime DateTo;
        public long OdometerFrom;
        public long OdometerTo;
        /// <summary>
        /// For example, readings of 10500 and 12000 give 1500; readings in reverse order give a
        /// negative value.
        /// </summary>
        public long Distance
        {
            get
            {
                return (OdometerTo - OdometerFrom);
            }
        }
    }

    class AnnualDistanceData : List<AnnualDistancePoint>
    {

    }
}
