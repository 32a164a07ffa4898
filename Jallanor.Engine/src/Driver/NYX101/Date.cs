/*
 * Holds a calendar date and formats it as MM/dd/yy for a set-date command; FromString parses text
 * with the invariant culture.
 */
using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.NYX101
{
    public class Date
    {
        readonly System.DateTime date;

        public static Date FromString(string value)
        {
            return new Date(System.DateTime.Parse(value, CultureInfo.InvariantCulture));
        }

        public int Month { get; private set; }
        public int Day { get; private set; }
        public int Year { get; private set; }

        private Date()
        {
        }

        public Date(DateTime date)
        {
            this.date = date;
            this.Month = date.Month;
            this.Day = date.Day;
            this.Year = date.Year;
        }

        public string ToCommand()
        {
            return $"SC {this}".ToCmd();
        }

        public override string ToString()
        {
            // Month and day are zero-padded from the stored fields, and the two-digit year comes
            // from the kept DateTime, so month 3 and day 5 give "03/05/" followed by the last two
            // digits of the year.
            return $"{this.Month.ToString("00")}/{this.Day.ToString("00")}/{this.date.ToString("yy")}";
        }
    }
}
