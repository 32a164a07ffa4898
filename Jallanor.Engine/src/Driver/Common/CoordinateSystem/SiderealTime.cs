/*
 * Represents a sidereal time as an hour-based AngleUnit limited to 00:00:00 through 24:00:00, both
 * ends included. The static FromString parses HMS text and passes it to the constructor, which
 * throws on out-of-range input. ToString returns the short HMS form.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class SiderealTime
    {
        public static AngleUnit Max = AngleUnit.FromHMS("24:00:00");
        public static AngleUnit Min = AngleUnit.FromHMS("00:00:00");

        public AngleUnit AngleUnit { get; private set; }

        public static SiderealTime FromString(string value)
        {
            return new SiderealTime(AngleUnit.FromHMS(value));
        }

        private SiderealTime() { }

        public SiderealTime(AngleUnit angleUnit)
        {
            // Follows the same inclusive-bound rule as RightAscension, so a value equal to Max is
            // kept rather than wrapped to zero.
            if (angleUnit < Min || angleUnit > Max)
            {
                throw new Exception("SiderealTime invalid value:" + angleUnit.HMS.ToShortFormat() + " out of bound, allowed value from "
                                                                + Min.HMS.ToShortFormat() + " to " + Max.HMS.ToShortFormat());
            }

            this.AngleUnit = angleUnit;
        }

        public override string ToString()
        {
            return this.AngleUnit.HMS.ToShortFormat();
        }
    }
}
