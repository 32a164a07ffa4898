/*
 * Models a longitude from -180 to +180 degrees inclusive, with the prime meridian as a named zero.
 * FromString parses DMS text into an AngleUnit, and the public constructor rejects anything
 * outside the bounds, so every instance holds an in-range angle.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class Longitude
    {
        public static AngleUnit Max = AngleUnit.FromDMS("+180*00:00");
        public static AngleUnit PrimeMeridian = AngleUnit.FromDMS("000*00:00");
        public static AngleUnit Min = AngleUnit.FromDMS("-180*00:00");

        public AngleUnit AngleUnit { get; private set; }

        public static Longitude FromString(string value)
        {
            return new Longitude(AngleUnit.FromDMS(value));
        }

        private Longitude() { }

        public Longitude(AngleUnit angleUnit)
        {
            if (angleUnit < Min || angleUnit > Max)
            {
                throw new Exception("Longitude invalid value:" + angleUnit.DMS.ToShortFormat() + " out of bound, allowed value from "
                                                                + Min.DMS.ToShortFormat() + " to " + Max.DMS.ToShortFormat());
            }

            this.AngleUnit = angleUnit;
        }

        public override string ToString()
        {
            // Same layout as Latitude's ToString, but with a three-digit degree field, since
            // longitudes reach 180.
            return this.AngleUnit.DMS.ToCustomFormat("000", "*", "00", ":", "00.##", "");
        }
    }
}
