/*
 * Pairs a driver's key and name with a result of any type.
 */
using System;

namespace Jallanor.Engine.Driver.Core
{
    public class DriverResponse<TResult>
    {
        public Guid UniqueKey { get; set; }

        public string Name { get; set; }

        public TResult Result { get; set; }
    }
}
