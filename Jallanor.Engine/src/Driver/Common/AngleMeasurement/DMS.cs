using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.Common.AngleMeasurement
{
    /// <summary>
    /// It holding an angle in DMS format (Degree, Minute, Second). 
    /// </summary>
    public class DMS
    {
        /// <summary>
        /// Splits a decimal angle into sign, whole degrees, minutes and seconds, with seconds
        /// rounded to two places. Example: -12.5 gives Sign negative, 12 degrees, 30 minutes, 0
        /// seconds.
        /// </summary>
        public DMS(double value)
        {
            // The sign is taken before Math.Abs so the parts below are always non-negative; zero
            // input maps to the Sign value for 0.
            this.Sign = (Sign)Math.Sign(value);
            double absvalue = Math.Abs(value);

            double degrees = Math.Truncate(absvalue);
            double minutes = (absvalue - Math.Truncate(degrees)) * 60;
            // Rounding can lift seconds to 60.00, e.g. 0.99999999 gives 59.99999964, which rounds
            // to 60.
            double seconds = Math.Round((minutes - Math.Truncate(minutes)) * 60, 2);

            this.Degree = (int)degrees;
            this.Minute = (int)minutes;
            // Carries a rounded-up 60 seconds into the minute so Second stays below 60.
            if (seconds >= 60)
            {
                this.Minute++;
                // Seconds here is at least 60, so this keeps the remainder beyond 60 and is 0 for
                // an exact 60.
                this.Second = Math.Abs(60 - seconds);

                // A carried minute can reach 60, which rolls over into the degree; Degree itself
                // is not wrapped at 360.
                if (this.Minute == 60)
                {
                    this.Degree++;
                    this.Minute = 0;
                }
            }
            else
            {
                this.Second = seconds;
            }
        }

        public Sign Sign { get; private set; }
        public int Degree { get; private set; }
        public int Minute { get; private set; }
        public double Second { get; private set; }

        /// <summary>
        /// Default string representation of a DMS (Degree, Minute, Second) coordinate, 
        /// ex: -180*00:00.##
        /// </summary>
        public override string ToString()
        {
            return this.ToCustomFormat("00", "*", "00", ":", "00.##", "");
        }

        /// <summary>
        /// Short string representation of a DMS (Degree, Minute, Second) coordinate,
        /// ex: -180*00:00
        /// </summary>
        public string ToShortFormat()
        {
            return this.ToCustomFormat("00", "*", "00", ":", "00", "");
        }

        /// <summary>
        /// Format a DMS (Degree, Minute, Second) coordinate as your wish.
        /// </summary>
        /// <param name="degreeFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="degreeDelimiter">A string value to delimit degree and minutes, default: "*"</param>
        /// <param name="minuteFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="minuteDelimiter">A string value to delimit minute and seconds, default: ":"</param>
        /// <param name="secondFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="secondDelimiter">A string value to delimit ending of string, default: ""</param>
        public string ToCustomFormat(string degreeFormat, string degreeDelimiter, string minuteFormat, string minuteDelimiter, string secondFormat, string secondDelimiter)
        {
            // The sign symbol is written once in front, since Degree, Minute and Second are all
            // stored as magnitudes. Seconds take a dot whatever the culture, as the mount reads
            // them.
            string sign = this.Sign.ToSymbol();

            return string.Format("{0}{1}{2}{3}{4}{5}{6}", 
                sign, 
                this.Degree.ToString(degreeFormat), degreeDelimiter, 
                this.Minute.ToString(minuteFormat), minuteDelimiter, 
                this.Second.ToString(secondFormat, CultureInfo.InvariantCulture), secondDelimiter
            );
        }

        /// <summary>
        /// Format a DMS (Degree, Minute, Second)
        /// </summary>
        /// <param name="value">a string value that consistently contains all delimiters that are explained in the "ToCustomFormat" function's remaining explanations.</param>
        public string Format(string value)
        {
            // Expects exactly six comma-separated parts in ToCustomFormat order; fewer throws
            // IndexOutOfRangeException, and a delimiter cannot itself contain a comma.
            var arr = value.Split(',');
            return this.ToCustomFormat(arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]);
        }
    }

}
