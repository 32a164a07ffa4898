/*
 * Records the local time, taken from DateTime.Now, at the moment an instance is created.
 */
using System;

namespace Jallanor.Engine.Driver.Common
{
    public class Reboot
    {
        public Reboot()
        {
            TimeStamp = DateTime.Now;
        }

        public DateTime TimeStamp { get; private set; }
    }
}
