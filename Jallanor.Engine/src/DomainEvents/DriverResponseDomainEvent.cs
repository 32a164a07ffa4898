namespace Jallanor.Engine.DomainEvents
{
    /// <summary>
    /// Subscribers to DriverResponseDomainEvent match on the "DriverResponded" name.
    /// </summary>
    [Messages.Event.DomainEventAttribute("DriverResponded")]
    public class DriverResponseDomainEvent
    {
        /// <summary>
        /// Implement follow by Driver.DriverName
        /// </summary>
        public string DriverName { get; private set; }

        /// <summary>
        /// identify a caller/server name ex: POLAR/MOUNT
        /// </summary>
        public string CallerKey { get; set; }

        /// <summary>
        /// driver's response
        /// </summary>
        public object DriverResponse { get; private set; }

        /// <summary>
        /// CallerKey is settable after creation, while DriverName and DriverResponse are fixed
        /// here.
        /// </summary>
        public DriverResponseDomainEvent(string driverName, string callerKey, object driverResponse)
        {
            this.CallerKey = callerKey;
            this.DriverName = driverName;
            this.DriverResponse = driverResponse;
        }
    }
}
