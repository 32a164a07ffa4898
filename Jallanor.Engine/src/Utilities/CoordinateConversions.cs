/*
 * Converts equatorial coordinates to horizontal ones: from right ascension, declination, local
 * sidereal time and latitude it derives the hour angle and then the altitude, and
 * ConvertRaDecToAltAz also derives the azimuth. All inputs are read as decimal degrees, turned
 * into radians for the System.Math trig calls, and turned back into degrees for the AngleUnit
 * results.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Utilities
{
    public class RaDecToAltAzResult
    {
        public Altitude Alt { get; set; }
        public Azimuth Az { get; set; }
    }

    public static class CoordinateConversions
    {
        /// <summary>
        /// Multiplies by 180/π, so π gives 180; DegreesToRadians below applies the inverse factor.
        /// </summary>
        public static double RadiansToDegrees(this double radians)
        {
            return  (180 / System.Math.PI) * radians;
        }
        public static double DegreesToRadians(this double degrees)
        {
            return (System.Math.PI / 180) * degrees;
        }
        public static Altitude ConvertToAltitude(RightAscension ra, Declination dec, SiderealTime localSiderealTime, Latitude latitude)
        {
            var siderealDegrees = localSiderealTime.AngleUnit.DecimalDegree;
            var rightAscensionDegrees = ra.AngleUnit.DecimalDegree;
            // The hour angle is not normalized, so it may be negative or above 360, which the sine
            // and cosine below accept. Example: sidereal 10 and right ascension 350 give -340,
            // which has the same cosine as 20.
            var hourAngle = siderealDegrees - rightAscensionDegrees;
            var latitudeDegrees = latitude.AngleUnit.DecimalDegree;
            var declinationDegrees = dec.AngleUnit.DecimalDegree;
            var cosHourAngle = System.Math.Cos(DegreesToRadians(hourAngle));
            var sinLatitude = System.Math.Sin(DegreesToRadians(latitudeDegrees));
            var cosLatitude = System.Math.Cos(DegreesToRadians(latitudeDegrees));
            var sinDeclination = System.Math.Sin(DegreesToRadians(declinationDegrees));
            var cosDeclination = System.Math.Cos(DegreesToRadians(declinationDegrees));
            // sin(alt) = sin(dec)sin(lat) + cos(dec)cos(lat)cos(HA); e.g. latitude 45, declination
            // 45 and hour angle 0 give 0.5 + 0.5 = 1, an altitude of 90.
            var altitudeRadians = System.Math.Asin((sinDeclination * sinLatitude) + (cosDeclination * cosLatitude * cosHourAngle));
            var altitudeDegrees = RadiansToDegrees(altitudeRadians);
            return new Driver.Common.CoordinateSystem.Altitude(Driver.Common.AngleMeasurement.AngleUnit.FromDD(altitudeDegrees));
        }

        public static RaDecToAltAzResult ConvertRaDecToAltAz(RightAscension ra, Declination dec, SiderealTime lst, Latitude lat)
        {
            var siderealDegrees = lst.AngleUnit.DecimalDegree;
            var rightAscensionDegrees = ra.AngleUnit.DecimalDegree;

            var hourAngle = siderealDegrees - rightAscensionDegrees;
            var cosHourAngle = System.Math.Cos(DegreesToRadians(hourAngle));
            var sinHourAngle = System.Math.Sin(DegreesToRadians(hourAngle));
            var sinLatitude = System.Math.Sin(DegreesToRadians(lat.AngleUnit.DecimalDegree));
            var cosLatitude = System.Math.Cos(DegreesToRadians(lat.AngleUnit.DecimalDegree));
            var sinDeclination = System.Math.Sin(DegreesToRadians(dec.AngleUnit.DecimalDegree));
            var cosDeclination = System.Math.Cos(DegreesToRadians(dec.AngleUnit.DecimalDegree));

            var sinAltitude = (sinDeclination * sinLatitude) + (cosDeclination * cosLatitude * cosHourAngle);
            var altitudeDegrees = RadiansToDegrees(System.Math.Asin(sinAltitude));

            var cosAltitude = System.Math.Cos(DegreesToRadians(altitudeDegrees));
            // cos(az) = (sin(dec) − sin(alt)sin(lat)) / (cos(alt)cos(lat)), and Acos yields 0 to
            // 180. Example: latitude 0, declination 0 and hour angle 90 give altitude 0 and
            // Acos(0) = 90, which is mirrored below to 270.
            var azimuthFromAcos = RadiansToDegrees(System.Math.Acos((sinDeclination - (sinAltitude * sinLatitude)) / (cosAltitude * cosLatitude)));
            var azimuthDegrees = 0.0d;

            // A positive sin(HA) means the object is west of the meridian, so the azimuth is
            // mirrored to 360 minus the acos result. Example: 100 gives an azimuth of 260.
            if (System.Math.Sign(sinHourAngle) > 0)
            {
                azimuthDegrees = 360 - azimuthFromAcos;
            }
            else
            {
                // A sin(HA) of exactly 0, as at hour angle 0, also lands here and keeps the Acos
                // value.
                azimuthDegrees = azimuthFromAcos;
            }

            var altitude = Driver.Common.AngleMeasurement.AngleUnit.FromDD(altitudeDegrees);
            var azimuth = Driver.Common.AngleMeasurement.AngleUnit.FromDD(azimuthDegrees);

            return new RaDecToAltAzResult
            {
                Alt = new Altitude(altitude),
                Az = new Azimuth(azimuth)
            };
        }
    }
}
