/*
 * Holds an integer code together with a HealthState value, both settable.
 */
namespace Jallanor.Engine.Driver.Core
{
    public class HealthStatus
    {
        public int Code { get; set; }
        public HealthState State { get; set; }
    }
}
