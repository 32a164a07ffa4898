namespace Jallanor.Engine.Driver.NYX101
{
    /// <summary>
    /// A plain settable holder that pairs a connection flag with the network details.
    /// </summary>
    public class WifiStatus
    {
        public bool Connected { get; set; }
        public WifiInfo WifiInfo { get; set; }
    }
}
