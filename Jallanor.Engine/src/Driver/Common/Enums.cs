/*
 * Two-state enums with explicit values 0 and 1, for a switch, a rotation direction and a motion
 * status.
 */
namespace Jallanor.Engine.Driver.Common
{
    public enum SwitchState
    {
        OFF = 0,
        ON = 1,
    }

    public enum Direction
    {
        Clockwise =0,
        AntiClockwise =1,
    }

    public enum Status
    {
        Idle = 0,
        Moving =1 ,
    }
}
