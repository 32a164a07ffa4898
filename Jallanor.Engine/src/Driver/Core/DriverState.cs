/*
 * Stopped is 0, so it is the default value; Started is 1.
 */
namespace Jallanor.Engine.Driver.Core
{
    public enum DriverState
    {
        Stopped = 0,
        Started = 1,
    }
}
