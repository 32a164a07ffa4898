/*
 * Holds a right ascension measured in hours rather than degrees. FromString parses HMS text, and
 * the constructor accepts 00:00:00 through 24:00:00 inclusive. Both the error message and ToString
 * use the short HMS format.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class RightAscension
    {
        public static AngleUnit Max = AngleUnit.FromHMS("24:00:00");
        public static AngleUnit Min = AngleUnit.FromHMS("00:00:00");

        public static RightAscension FromString(string value)
        {
            return new RightAscension(AngleUnit.FromHMS(value));
        }

        public AngleUnit AngleUnit { get; private set; }

        private RightAscension() { }

        public RightAscension(AngleUnit angleUnit)
        {
            // The upper bound 24:00:00 itself is allowed because the comparison is strict.
            if (angleUnit < Min || angleUnit > Max)
            {
                throw new Exception("RightAscension invalid value:" + angleUnit.HMS.ToShortFormat() + " out of bound, allowed value from "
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
