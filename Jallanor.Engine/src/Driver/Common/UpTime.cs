/*
 * Wraps a TimeSpan as an uptime value that is set once in the constructor and read through Value.
 */
using System;

namespace Jallanor.Engine.Driver.Common
{
    public class UpTime
    {

        public TimeSpan Value { get; private set; }

        public UpTime(TimeSpan timeSpan)
        {
            this.Value = timeSpan;
        }

    }
}
