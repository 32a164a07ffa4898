using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Utilities
{
    /// <summary>
    /// Result pair produced by ConvertRaDecToAltAz; both angles are in decimal degrees.
    /// </summary>
    public class RaDecToAltAzResult
    {
        public Altitude Alt { get; set; }
        public Azimuth Az { get; set; }
    }

    public static class CoordinateConversions
    {
        /// <summary>
        /// Extension helper for angle conversion. Example: PI radians gives 180 degrees.
        /// </summary>
        public static double RadiansToDegrees(this double radians)
        {
            return  (180 / System.Math.PI) * radians;
        }
        /// <summary>
        /// Inverse of RadiansToDegrees. Example: 90 degrees gives PI/2 radians.
        /// </summary>
        public static double DegreesToRadians(this double degrees)
        {
            return (System.Math.PI / 180) * degrees;
        }
        /// <summary>
        /// Computes only the altitude: asin(sin dec * sin lat + cos dec * cos lat * cos HA). All
        /// inputs are read as decimal degrees.
        /// </summary>
        public static Altitude ConvertToAltitude(RightAscension ra, Declination dec, SiderealTime localSiderealTime, Latitude latitude)
        {
            var L = localSiderealTime.AngleUnit.DecimalDegree;
            var T = ra.AngleUnit.DecimalDegree;
            // Hour angle in degrees is local sidereal time minus right ascension. Values below
            // zero or above 360 are fine because only its cosine is used.
            var e = L - T;
            var Lat = latitude.AngleUnit.DecimalDegree;
            var d = dec.AngleUnit.DecimalDegree;
            var X = System.Math.Cos(DegreesToRadians(e));
            var Y = System.Math.Sin(DegreesToRadians(Lat));
            var Z = System.Math.Cos(DegreesToRadians(Lat));
            var A = System.Math.Sin(DegreesToRadians(d));
            var B = System.Math.Cos(DegreesToRadians(d));
            // The Asin result stays within -90..+90 degrees, so the altitude can never leave that
            // range.
            var altR = System.Math.Asin((A * Y) + (B * Z * X));
            var altD = RadiansToDegrees(altR);
            return new Driver.Common.CoordinateSystem.Altitude(Driver.Common.AngleMeasurement.AngleUnit.FromDD(altD));
        }

        /// <summary>
        /// Computes altitude and azimuth together. The azimuth comes from acos, so it is first
        /// found in 0..180 and then folded into 0..360 using the sign of sin(HA).
        /// </summary>
        public static RaDecToAltAzResult ConvertRaDecToAltAz(RightAscension ra, Declination dec, SiderealTime lst, Latitude lat)
        {
            var f = lst.AngleUnit.DecimalDegree;
            var t = ra.AngleUnit.DecimalDegree;

            var e = f - t;
            var Y = System.Math.Cos(DegreesToRadians(e));
            var X = System.Math.Sin(DegreesToRadians(e));
            var M = System.Math.Sin(DegreesToRadians(lat.AngleUnit.DecimalDegree));
            var Z = System.Math.Cos(DegreesToRadians(lat.AngleUnit.DecimalDegree));
            var C = System.Math.Sin(DegreesToRadians(dec.AngleUnit.DecimalDegree));
            var A = System.Math.Cos(DegreesToRadians(dec.AngleUnit.DecimalDegree));

            // Sine of the altitude. Example: with dec 90 and lat 90 this gives 1, so the altitude
            // is 90.
            var SIN_A = (C * M) + (A * Z * Y);
            var r = RadiansToDegrees(System.Math.Asin(SIN_A));

            var COS_A = System.Math.Cos(DegreesToRadians(r));
            // The divisor is cos(alt) * cos(lat). It becomes zero at the zenith or at a pole,
            // which turns the result into infinity or NaN. Rounding can also push the ratio
            // slightly past ±1, and then Acos returns NaN.
            var a = RadiansToDegrees(System.Math.Acos((C - (SIN_A * M)) / (COS_A * Z)));
            var Az = 0.0d;

            // A positive sin(HA) means the object is west of the meridian, so the azimuth is
            // mirrored to 360 - a. Example: a = 100 gives an azimuth of 260.
            if (System.Math.Sign(X) > 0)
            {
                Az = 360 - a;
            }
            else
            {
                Az = a;
            }

            var Alt = Driver.Common.AngleMeasurement.AngleUnit.FromDD(r);
            var Az360 = Driver.Common.AngleMeasurement.AngleUnit.FromDD(Az);

            return new RaDecToAltAzResult
            {
                Alt = new Altitude(Alt),
                Az = new Azimuth(Az360)
            };
        }
    }
}
