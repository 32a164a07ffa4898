/*
 * Wraps an AngleUnit as an altitude that must lie between the Nadir and Zenith angles, both
 * inclusive. A value comes in either as an AngleUnit or as a DMS string parsed by FromString. It
 * is checked once in the public constructor and cannot change afterwards, and ToString gives the
 * short DMS form.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class Altitude
    {
        public static AngleUnit AstronomicalHorizon;
        public static AngleUnit TrueHorizon;
        public static AngleUnit Zenith;
        public static AngleUnit Nadir;

        /// <summary>
        /// Fills the four reference angles before the class is first used, so the bounds compared
        /// in the constructor are already set when any instance is built.
        /// </summary>
        static Altitude()
        {
            AstronomicalHorizon = AngleUnit.FromDMS("+00:00:00");
            TrueHorizon = AngleUnit.FromDMS("+45:00:00");
            Zenith = AngleUnit.FromDMS("+90:00:00");
            Nadir = AngleUnit.FromDMS("-90:00:00");
        }

        public AngleUnit AngleUnit { get; private set; }

        public static Altitude FromString(string value)
        {
            return new Altitude(AngleUnit.FromDMS(value));
        }

        private Altitude() { }

        public Altitude(AngleUnit angleUnit)
        {
            if (angleUnit < Nadir || angleUnit > Zenith)
            {
                throw new Exception("Altitude invalid value:" + angleUnit.DMS.ToShortFormat() + " out of bound, allowed value from "
                                                                 + Nadir.DMS.ToShortFormat() + " to " + Zenith.DMS.ToShortFormat());
            }

            this.AngleUnit = angleUnit;
        }

        public override string ToString()
        {
            return this.AngleUnit.DMS.ToShortFormat();
        }
    }
}
