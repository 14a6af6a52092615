/*
 * Treats 1 January 1900 as a blank date, returning true only for that exact day.
 */
#region Namespaces
using System;
#endregion

namespace CalvoVex
{
	internal static class GeneralFuncs
	{
        public static bool IsBlankDate(DateTime dt_Date)
        {
            if(dt_Date.Year == 1900 && dt_Date.Month == 1 && dt_Date.Day == 1)
                return true;
            
            return false;
        }
    }
}
