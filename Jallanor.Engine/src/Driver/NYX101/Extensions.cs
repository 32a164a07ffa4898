/*
 * String and char helpers shared by the command classes: lenient number parsing, reply unwrapping,
 * '1'-to-true conversion and the ':…#' command framing.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Messages.Common;
using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.NYX101
{
    public static class Extensions
    {
        /// <summary>
        /// Any text that Int32.TryParse rejects, including null, empty or out-of-range values,
        /// returns 0, so a failure looks the same as a real zero.
        /// </summary>
        public static Int32 ParseSafeToInt(this string value)
        {
            Int32 result;
            if (Int32.TryParse(value, out result))
                return result;
            else
                return 0;
        }

        public static Double ParseSafeToDouble(this string value)
        {
            Double result;
            // The invariant culture makes "0.50" read as 0.5 whatever the machine's locale.
            if (Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                return result;
            else
                return 0;
        }
        public static string ParseResponse(this string value)
        {
            // A reply without a trailing '#' throws; otherwise every '#' is removed, not only the
            // last one.
            if (value.EndsWith("#") == false)
            {
                throw new System.Exception("Invalid response from driver:" + value);
            }
            return value.Replace("#", "");
        }

        /// <summary>
        /// '1' is true; any other character is false.
        /// </summary>
        public static bool ToBoolean(this char value)
        {
            return value == '1';
        }

        public static TimeSpan ReverseSign(this TimeSpan value)
        {
            return value.Negate();
        }

        public static string ToCmd(this string value)
        {
            // For example, "Mn" becomes ":Mn#".
            return $":{value}#";
        }
    }
}
