/*
 * Parses a comma-separated Wi-Fi report into an SSID, a signal strength and a secure flag. Empty
 * returns a new blank instance on each access.
 */
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    public class WifiInfo
    {
        public static WifiInfo Empty => new WifiInfo { SSID = string.Empty, SignalStrength = 0, IsSecure = false };

        /// <summary>
        /// value = "SSID,   -26,    0" &lt;-- format
        /// </summary>
        public static WifiInfo FromString(string value)
        {
            // The report needs at least three comma-separated parts, or indexing throws. The SSID
            // part keeps its spaces, and any third field other than "0" after trimming counts as
            // secure.
            var parsedListOfString = value.Split(',');
            return new WifiInfo()
            {
                SSID = parsedListOfString[0],
                SignalStrength = parsedListOfString[1].ParseSafeToInt(),
                IsSecure = parsedListOfString[2].Trim() == "0" ? false : true,
            };
        }

        public string SSID { get; private set; }
        public int SignalStrength { get; private set; }
        public bool IsSecure { get; private set; }
    }
}
