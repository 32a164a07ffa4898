/*
 * Represents a declination angle kept within -90 to +90 degrees inclusive. Parsing a DMS string
 * through FromString and constructing from an AngleUnit both end in the same range check. That
 * check throws a plain Exception naming the bad value and the allowed bounds.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class Declination
    {
        public static AngleUnit Min = AngleUnit.FromDMS("-90*00:00");
        public static AngleUnit Max = AngleUnit.FromDMS("+90*00:00");

        public AngleUnit AngleUnit { get; private set; }

        private Declination() { }

        public static Declination FromString(string value)
        {
            return new Declination(AngleUnit.FromDMS(value));
        }

        public Declination(AngleUnit angleUnit)
        {
            // Values equal to Min or Max pass, and only angles strictly beyond them throw.
            if (angleUnit < Min || angleUnit > Max)
            {
                throw new Exception("Declination invalid value:" + angleUnit.DMS.ToShortFormat() + " out of bound, allowed value from "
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
