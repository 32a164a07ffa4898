using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.Driver.Core;
using System;

namespace Jallanor.Engine.DeviceLocator.Abstractions
{
    /// <summary>
    /// Connected device
    /// </summary>
    public class Device
    {
        private Device()
        {

        }

        /// <summary>
        /// Revision starts as "A" and Firmware as 0.0 until the device reports real values.
        /// </summary>
        public Device(Guid uniqueKey, string deviceID, string name, string fullName)
        {
            this.UniqueKey = uniqueKey;
            this.DeviceID = deviceID;
            this.Name = name;
            this.FullName = fullName;

            this.Revision = "A";
            this.Firmware = new Version("0.0");
        }

        /// <summary>
        /// UniqueKey
        /// </summary>
        public Guid UniqueKey { get; private set; }

        /// <summary>
        /// DEVICE ID
        /// </summary>
        public string DeviceID { get; private set; }

        /// <summary>
        /// Device name, actual length same as 4 ordinal number of DeviceID
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Device's full name
        /// </summary>
        public string FullName { get; private set; }

        /// <summary>
        /// Device's hardware revision number
        /// </summary>
        public string Revision { get; set; }

        /// <summary>
        /// Device's Firmware's minor, major version.
        /// </summary>
        public Version Firmware { get; set; }

        public ICommunicationChannel Channel { get; set; }

        /// <summary>
        /// Device specific metadata, 
        /// this property will joined by connected driver.
        /// </summary>
        public MetaDataCollection MetaDataCollection { get; set; }

        /// <summary>
        /// Equality and hashing use only UniqueKey, so devices sharing a key compare equal even
        /// with different DeviceID.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is Device))
            {
                return false;
            }

            var dev = (obj as Device);

            return this.UniqueKey.Equals(dev.UniqueKey);
        }

        public override int GetHashCode()
        {
            return this.UniqueKey.GetHashCode();
        }

        public override string ToString()
        {
            return $"UK:{this.UniqueKey}, Name:{this.Name}, Revision:{this.Revision}, Firmware:{this.Firmware}";
        }
    }
}
