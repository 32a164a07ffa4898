/*
 * Holds an angle as a single double in decimal degrees and converts only at the edges. Factory
 * methods take degrees, hours, or sexagesimal strings, and properties give the value back as
 * hours, DMS or HMS. FromDH and FromHMS multiply hours by 15 before storing, so every instance
 * compares in degrees. Both string factories share one parser, which matches the pattern, checks
 * that minutes and seconds are below 60, and throws FormatException otherwise.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Jallanor.Engine.Driver.Common.AngleMeasurement
{
    /// <summary>
    /// An angle held in decimal degrees, read from and written as degrees (DMS) or hours (HMS).
    /// </summary>
    public class AngleUnit
    {
        /// <summary>
        /// Sign, whole degrees or hours, then minutes after '*', ':' or '°', then optional seconds,
        /// e.g. "+45*30:00", "-10*20", "05:30:00".
        /// </summary>
        private static readonly Regex SexagesimalPattern =
            new Regex(@"^\s*([+-]?)(\d{1,3})[*:°](\d{1,2})(?::(\d{1,2}(?:[.,]\d+)?))?\s*$");

        private AngleUnit(double decimalDegree)
        {
            this.DecimalDegree = decimalDegree;
        }

        public double DecimalDegree { get; private set; }

        /// <summary>
        /// One hour is 15 degrees, so 97.5 degrees are 6.5 hours.
        /// </summary>
        public double DecimalHours => this.DecimalDegree / 15;

        public DMS DMS => new DMS(this.DecimalDegree);

        public HMS HMS => new HMS(this.DecimalHours);

        public static AngleUnit FromDD(double decimalDegree)
        {
            return new AngleUnit(decimalDegree);
        }

        public static AngleUnit FromDH(double decimalHours)
        {
            return new AngleUnit(decimalHours * 15);
        }

        public static AngleUnit FromDMS(string value)
        {
            return FromDD(ParseSexagesimal(value));
        }

        public static AngleUnit FromHMS(string value)
        {
            return FromDH(ParseSexagesimal(value));
        }

        private static double ParseSexagesimal(string value)
        {
            // A null input becomes the empty string, which fails the match, so null throws
            // FormatException and not NullReferenceException.
            var match = SexagesimalPattern.Match(value ?? string.Empty);
            if (!match.Success)
                throw new FormatException($"Invalid angle: [{value}]");

            var minutes = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
            // Seconds may use ',' as the decimal separator. It is replaced with '.' so the
            // invariant-culture parse accepts it.
            var seconds = match.Groups[4].Success
                ? double.Parse(match.Groups[4].Value.Replace(',', '.'), CultureInfo.InvariantCulture)
                : 0;
            // Only minutes and seconds are range-checked. The leading part may be any one to three
            // digits, so "400*00" is accepted.
            if (minutes >= 60 || seconds >= 60)
                throw new FormatException($"Invalid angle: [{value}]");

            // For example, "-10*20:30" gives 10 + 20/60 + 30/3600 = 10.3417, and the sign is then
            // applied to give -10.3417. Because the sign applies to the whole magnitude, "-00*30"
            // yields -0.5 and not +0.5.
            var magnitude = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) + minutes / 60.0 + seconds / 3600.0;
            return match.Groups[1].Value == "-" ? -magnitude : magnitude;
        }

        /// <summary>
        /// Both operators compare only DecimalDegree, and a null operand throws
        /// NullReferenceException.
        /// </summary>
        public static bool operator <(AngleUnit left, AngleUnit right)
        {
            return left.DecimalDegree < right.DecimalDegree;
        }

        public static bool operator >(AngleUnit left, AngleUnit right)
        {
            return left.DecimalDegree > right.DecimalDegree;
        }
    }
}
