/*
 * Holds the string constants used as domain event types; the event classes pass them to
 * DomainEventAttribute, and GetDomainEventType returns them.
 */
namespace Jallanor.Messages.Event
{
    public class EventType
    {
        /// <summary>
        /// The device and server events carry a dotted prefix; the remaining values are bare names,
        /// so the two groups compare differently when matched as strings.
        /// </summary>
        public const string DeviceConnected = "DeviceLocatorManager.DeviceConnected";
        public const string DeviceDisconnected = "DeviceLocatorManager.DeviceDisconnected";
        public const string ServerStarted = "AppServer.ServerStarted";
        public const string ServerStopped = "AppServer.ServerStopped";
        public const string DriverResponded = "DriverResponded";
        public const string DriverStarted = "DriverStarted";
        public const string DriverStopped = "DriverStopped";
        public const string FirmwareUpdateProgressChanged = "FirmwareUpdateProgressChanged";
        public const string AvailableFirmwareStatusChanged = "AvailableFirmwareStatusChanged";
        public const string UnresponsiveDeviceConnected = "UnresponsiveDeviceConnected";
        public const string UnresponsiveDeviceDisconnected = "UnresponsiveDeviceDisconnected";
    }
}
