/*
 * Health values. Unknown is 0, so it is the default value.
 */
namespace Jallanor.Engine.Driver.Core
{
    public enum HealthState
    {
        Unknown = 0,
        Healthy = 1,
        Unhealthy = 2,
    }
}
