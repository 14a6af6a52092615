/*
 * Holds caption text as static values shared by the whole process, each with a default, so a
 * change through any setter is seen by every later reader.
 */
namespace MyGCore
{
    public class LabelText
    {
        private static string mstr_Odometer = "Odometer";
        private static string mstr_Tax = "VED";
        private static string mstr_MOT = "MOT";
        private static string mstr_SORN = "SORN";
        private static string mstr_FuelEfficiency = "Efficiency";
        /// <summary>
        /// HasSorn reads and writes this same public field, so setting either one changes both.
        /// </summary>
        public static bool mb_HasSorn = true;

        /// <summary>
        /// Unit name shown for fuel purchases until a caller assigns another.
        /// </summary>
        private static string mstr_DefaultFuelPurchaseUnits = "litres";

        public static string Odometer
        {
            get { return mstr_Odometer; }
            set { mstr_Odometer = value; }
        }

        public static string Tax
        {
            get { return mstr_Tax; }
            set { mstr_Tax = value; }
        }

        public static string MOT
        {
            get { return mstr_MOT; }
            set { mstr_MOT = value; }
        }

        public static string SORN
        {
            get { return mstr_SORN; }
            set { mstr_SORN = value; }
        }

        public static bool HasSorn
        {
            get { return mb_HasSorn; }
            set { mb_HasSorn = value; }
        }

        public static string FuelEfficiency
        {
            get { return mstr_FuelEfficiency; }
            set { mstr_FuelEfficiency = value; }
        }

        /// <summary>
        /// Always returns the fixed Insurance caption; any value assigned to it is discarded.
        /// </summary>
        public static string Insurance
        {
            get { return "Insurance";  }
            set  { }
        }

        public static string DefaultFuelPurchaseUnits
        {
            get { return mstr_DefaultFuelPurchaseUnits; }
            set { mstr_DefaultFuelPurchaseUnits = value; }
        }
    }
}
