/*
 * Holds a settable sequence of WifiInfo entries and has no behaviour of its own.
 */
using System.Collections.Generic;

namespace Jallanor.Engine.Driver.NYX101
{
    public class AvailableWifiNetworks
    {
        public System.Collections.Generic.IEnumerable<WifiInfo> Networks { get; set; }
    }
}
