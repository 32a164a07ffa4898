/*
 * Models a latitude from SouthPole (-90) to NorthPole (+90), inclusive, with the Equator as a
 * named reference. Construction, directly or through FromString's DMS parsing, rejects
 * out-of-range angles with an Exception. The stored angle never changes afterwards.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class Latitude
    {
        public static AngleUnit NorthPole = AngleUnit.FromDMS("+90*00:00");
        public static AngleUnit Equator = AngleUnit.FromDMS("+00*00:00");
        public static AngleUnit SouthPole = AngleUnit.FromDMS("-90*00:00");

        public AngleUnit AngleUnit { get; private set; }

        public static Latitude FromString(string value)
        {
            return new Latitude(AngleUnit.FromDMS(value));
        }

        private Latitude() { }

        public Latitude(AngleUnit angleUnit)
        {
            if (angleUnit < SouthPole || angleUnit > NorthPole)
            {
                throw new Exception("Latitude invalid value:" + angleUnit.DMS.ToShortFormat() + " out of bound, allowed value from "
                                                                + SouthPole.DMS.ToShortFormat() + " to " + NorthPole.DMS.ToShortFormat());
            }

            this.AngleUnit = angleUnit;
        }

        public override string ToString()
        {
            // Uses a two-digit degree field with '*' and ':' separators and seconds shown to at
            // most two decimals, unlike the short format used in the error message.
            return this.AngleUnit.DMS.ToCustomFormat("00", "*", "00", ":", "00.##", "");
        }
    }
}
