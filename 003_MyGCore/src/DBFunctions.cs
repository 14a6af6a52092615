/*
 * Extension methods that turn a loosely typed field value, such as a column value read from a data
 * row, into a typed result. Null or empty input gives a default value instead. Each method tests
 * the value's ToString text, so a DBNull, whose text is empty, is handled like null.
 * GetField_Image hands raw bytes to byteArrayToImage.
 */
using System;
using System.Drawing;
using System.IO;

namespace MyGCore
{
    public static class DBFunctions
    {

        /// <summary>
        /// Check for Null, return 1 Jan 1900
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public static DateTime GetField_DateTime(this object dc)
        {
            // Text that cannot be read as a date is caught and gives the same 1 Jan 1900 value as
            // null or empty input, so callers check for that date.
            try
            {
                if (dc != null && dc.ToString() != "")
                    return Convert.ToDateTime(dc);
                else
                    return new DateTime(1900, 1, 1);
            }
            catch { return new DateTime(1900, 1, 1); }
        }

        /// <summary>
        /// Check for Null, return empty string
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public static string GetField_String(this object dc)
        {
            if (dc != null)
                return dc.ToString();
            else
                return "";
        }

        public static long GetField_long(this object dc)
        {
            // The text is parsed as a 32-bit integer and then widened to long; text that is not
            // numeric or is out of Int32 range throws to the caller.
            if (dc != null && dc.ToString() != "")
                return Convert.ToInt32(dc.ToString());
            else
                return 0;

        }

        public static Int32 GetField_Int32(this object dc)
        {
            try
            {
                // Empty text is not filtered here: it makes Convert.ToInt32 throw, and the catch
                // turns that into 0, as it does for any non-numeric text.
                if (dc != null)
                    return Convert.ToInt32(dc.ToString());
                else
                    return 0;
            }
            catch { return 0; }
        }

        public static decimal GetField_Decimal(this object dc)
        {
            if (dc != null && dc.ToString() != "")
                return Convert.ToDecimal(dc.ToString());
            else
                return 0;
        }

        public static float GetField_Single(this object dc)
        {
            if (dc != null && dc.ToString() != "")
                return Convert.ToSingle(dc.ToString());
            else
                return 0;
        }

        public static bool GetField_Bool(this object dc)
        {
            // The && chain stops early, so null or empty gives false; other text must be True or
            // False in any letter case, and text such as 1 throws.
            return ((dc != null) && (dc.ToString() != "") && (Convert.ToBoolean(dc.ToString())));
        }

        public static Image GetField_Image(this object dc)
        {

            if (dc != null && dc.ToString() != "")
            {
                Byte[] b = (Byte[])dc;
                return byteArrayToImage(b);

            }
            else
                return null;
        }

        // turns an array of bytes into an image object
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is not disposed here: Image.FromStream needs its stream to stay open for
            // as long as the returned Image is used.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }
    }
}
