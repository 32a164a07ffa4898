using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.Common.AngleMeasurement
{
    /// <summary>
    /// It holding an angle in HMS format (Hour, Minute, Second). 
    /// </summary>
    public class HMS
    {
        /// <summary>
        /// Same split as DMS but no sign is kept, so -1.5 and 1.5 both give 01:30:00.
        /// </summary>
        public HMS(double value)
        {
            double absvalue = Math.Abs(value);

            double hours = Math.Truncate(absvalue);
            double minutes = (absvalue - Math.Truncate(hours)) * 60;
            // Rounding to two places can give 60 seconds, which the carry below folds into the
            // minute.
            double seconds = Math.Round((minutes - Math.Truncate(minutes)) * 60, 2);

            this.Hour = (int)hours;
            this.Minute = (int)minutes;
            // Carries 60 rounded seconds into Minute, and 60 minutes into Hour; Hour is never
            // wrapped at 24.
            if (seconds >= 60)
            {
                this.Minute++;
                // Seconds is at least 60 here, so this leaves only the part above 60.
                this.Second = Math.Abs(60 - seconds);

                if (this.Minute == 60)
                {
                    this.Hour++;
                    this.Minute = 0;
                }
            }
            else
            {
                this.Second = seconds;
            }
        }

        public int Hour { get; private set; }
        public int Minute { get; private set; }
        public double Second { get; private set; }

        /// <summary>
        /// Default string representation of an HMS (Hour, Minute, Second) value, 
        /// ex: 08:03:00.##
        /// </summary>
        public override string ToString()
        {
            return this.ToCustomFormat("00", ":", "00", ":", "00.##", "");
        }

        /// <summary>
        /// Short string representation of an HMS (Hour, Minute, Second) value,
        /// ex: 08:03:00
        /// </summary>
        public string ToShortFormat()
        {
            return this.ToCustomFormat("00", ":", "00", ":", "00", "");
        }

        /// <summary>
        /// Format an HMS (Hour, Minute, Second) value as your wish.
        /// </summary>
        /// <param name="hourFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="hourDelimiter">A string value to delimit hour and minutes, default: ":"</param>
        /// <param name="minuteFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="minuteDelimiter">A string value to delimit minute and seconds, default: ":"</param>
        /// <param name="secondFormat">C# double-ToString() format default info: https://msdn.microsoft.com/en-us/library/kfsatb94(v=vs.110).aspx </param>
        /// <param name="secondDelimiter">A string value to delimit ending of string, default: ""</param>
        public string ToCustomFormat(string hourFormat, string hourDelimiter, string minuteFormat, string minuteDelimiter, string secondFormat, string secondDelimiter)
        {
            // There is no sign placeholder, so output is always unsigned. Seconds take a dot
            // whatever the culture.
            return string.Format("{0}{1}{2}{3}{4}{5}",
                this.Hour.ToString(hourFormat), hourDelimiter,
                this.Minute.ToString(minuteFormat), minuteDelimiter,
                this.Second.ToString(secondFormat, CultureInfo.InvariantCulture), secondDelimiter
            );
        }

        /// <summary>
        /// Format an HMS (Hour, Minute, Second)
        /// </summary>
        /// <param name="value">a string value that consistently contains all delimiters that are explained in the "ToCustomFormat" function's remaining explanations.</param>
        public string Format(string value)
        {
            // Needs six comma-separated parts in ToCustomFormat order, otherwise indexing throws.
            var arr = value.Split(',');
            return this.ToCustomFormat(arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]);
        }
    }
}
