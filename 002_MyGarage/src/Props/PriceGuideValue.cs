/*
 * Data holder for three decimal values under a price guide ID, stamped at construction.
 */
using System;

namespace MyGarage.Props
{
    class PriceGuideValue : BaseProps
    {
        public int PriceGuideID;
        public DateTime DateStamp = DateTime.Now;
        public decimal Value1;
        public decimal Value2;
        public decimal Value3;
    }
}
