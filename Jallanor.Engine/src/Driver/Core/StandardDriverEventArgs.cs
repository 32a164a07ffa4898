/*
 * Event arguments naming the driver by its unique key, set once in the constructor.
 */
using System;

namespace Jallanor.Engine.Driver.Core
{
    public class StandardDriverEventArgs : EventArgs
    {
        public Guid DriverUniqueKey { get; private set; }
        public StandardDriverEventArgs(Guid driverUniqueKey)
        {
            this.DriverUniqueKey = driverUniqueKey;
        }
    }
}
