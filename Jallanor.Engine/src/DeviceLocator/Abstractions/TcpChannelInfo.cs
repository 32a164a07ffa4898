/*
 * Holds an IP address as text and a port, both set once by the constructor and read-only after.
 */
namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    public class TcpChannelInfo
    {
        public TcpChannelInfo(string ipaddress, int port)
        {
            this.IPAddress = ipaddress;
            this.Port = port;
        }

        public string IPAddress { get; private set; }

        public int Port { get; private set; }
    }
}
