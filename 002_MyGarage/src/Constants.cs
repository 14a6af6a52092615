/*
 * Holds shared date and currency format strings, web addresses and the two sentinel values of an
 * import choice.
 */
using System;

namespace MyGarage
{
    public sealed class Constants
    {
        public const string FORMAT_DATE = "dd-MMM-yyyy";
        /// <summary>
        /// Two decimal places and no grouping: 12.5 shows as "12.50" and 1234 as "1234.00".
        /// </summary>
        public const string FORMAT_CURRENCY = "0.00";

        public const string WEBSITE_URL = "http://www.autorecords.example";
        public const string DONATION_URL = "http://www.autorecords.example/DonateMain.html";
        public const string HELPSITE_CONTENTS = "http://help.autorecords.example";
        public const string HELPSITE_INDEX = "http://help.autorecords.example";

        /// <summary>
        /// -1 marks that no choice was made, and 0 marks adding to the database.
        /// </summary>
        public const Int32 IMPORT_PLEASE_SELECT = -1;
        public const Int32 IMPORT_ADD_TO_DATABSE = 0;
    }
}
