/*
 * Small helpers shared by the drivers: one parses a move-status reply, one turns an angle sign
 * into its text symbol, and one cuts a double to a given number of decimal places.
 */
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using System;

namespace Jallanor.Engine.Driver.Common
{
    public static class Extensions
    {
        public static Status ToMoveStatus(this string value)
        {
            // Only the exact strings "0" and "1" are accepted. Anything else, including padded
            // text or null, falls to the default case and throws ArgumentException.
            switch (value)
            {
                case "0":
                    return Status.Idle;
                case "1":
                    return Status.Moving;
                default:
                    throw new ArgumentException($"Invalid {nameof(value)}={value} parsing to MoveStatus");
            }
        }

        public static string ToSymbol(this AngleMeasurement.Sign sign)
        {
            switch (sign)
            {
                case AngleMeasurement.Sign.Negative:
                    return "-";
                case AngleMeasurement.Sign.Zero:
                    return "";
                case AngleMeasurement.Sign.Positive:
                    return "+";
                default:
                    return "";
            }
        }

        public static double Truncate(this double value, int digits)
        {
            // Truncates toward zero. With digits 2, 3.149 becomes 314.9, then 314, then 3.14, and
            // -3.149 becomes -3.14.
            double multiplier = System.Math.Pow(10, Convert.ToDouble(digits));
            return System.Math.Truncate(value * multiplier) / multiplier;
        }
    }
}
