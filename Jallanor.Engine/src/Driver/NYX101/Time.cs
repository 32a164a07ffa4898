/*
 * Captures only the hour, minute and second of a DateTime, dropping the date and any fraction of a
 * second. FromString parses with the invariant culture and throws on unreadable text.
 * StandardFormat and ToCommand both pad each part to two digits, so 8:05:09 becomes "08:05:09" or
 * "SL 08:05:09".
 */
using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.NYX101
{
    public class Time
    {
        public static Time FromString(string value)
        {
            return new Time(DateTime.Parse(value, CultureInfo.InvariantCulture));
        }

        public int Hour { get; private set; }
        public int Minute { get; private set; }
        public int Second { get; private set; }

        public string StandardFormat
        {
            get
            {
                return $"{Hour.ToString("00")}:{Minute.ToString("00")}:{Second.ToString("00")}";
            }
        }

        public Time(DateTime time)
        {
            Hour = time.Hour;
            Minute = time.Minute;
            Second = time.Second;
        }

        public string ToCommand()
        {
            return $"SL {Hour.ToString("00")}:{Minute.ToString("00")}:{Second.ToString("00")}".ToCmd();
        }
    }
}
