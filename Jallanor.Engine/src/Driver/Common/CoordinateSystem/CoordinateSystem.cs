/*
 * Direction enums numbered from zero: eight in-between points running clockwise from
 * west-north-west, and four cardinals in the order North, South, East, West.
 */
namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public enum OrdinalDirections
    {
        WestNorthWest,
        NorthNorthWest,
        NorthNorthEast,
        EastNorthEast,
        EastSouthEast,
        SouthSouthEast,
        SouthSouthWest,
        WestSouthWest
    }

    public enum CardinalDirections
    {
        North,
        South,
        East,
        West
    }
}
