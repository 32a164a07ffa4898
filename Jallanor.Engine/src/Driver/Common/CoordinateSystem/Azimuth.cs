/*
 * Holds an azimuth angle that must lie from Min to Max, +0 to +360 degrees with both ends allowed,
 * and names the four compass points. FromString parses a DMS string and hands it to the public
 * constructor, which throws for anything outside the range. ToString renders the short DMS form.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class Azimuth
    {
        public static AngleUnit Min = AngleUnit.FromDMS("+00*00:00");
        public static AngleUnit Max = AngleUnit.FromDMS("+360*00:00");
        public static AngleUnit North = AngleUnit.FromDMS("+00*00:00");
        public static AngleUnit East = AngleUnit.FromDMS("+90*00:00");
        public static AngleUnit South = AngleUnit.FromDMS("+180*00:00");
        public static AngleUnit West = AngleUnit.FromDMS("+270*00:00");

        private Azimuth() { }

        public AngleUnit AngleUnit { get; private set; }

        public static Azimuth FromString(string value)
        {
            return new Azimuth(AngleUnit.FromDMS(value));
        }

        public Azimuth(AngleUnit angleUnit)
        {
            // Both comparisons are strict, so exactly 360 degrees is accepted along with 0.
            if (angleUnit < Min || angleUnit > Max)
            {
                throw new Exception("Azimuth invalid value:" + angleUnit.DMS.ToShortFormat() + " out of bound, allowed value from "
                                                               + Min.DMS.ToShortFormat() + " to " + Max.DMS.ToShortFormat());
            }

            this.AngleUnit = angleUnit;
        }

        public override string ToString()
        {
            return this.AngleUnit.DMS.ToShortFormat();
        }
    }
}
