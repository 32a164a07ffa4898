/*
 * Stores a UTC offset as a TimeSpan. FromString parses it from text, and FromReversed parses it
 * the same way and then passes its sign through ReverseSign.
 */
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    public class UTCOffset
    {
        public TimeSpan Offset { get; private set; }

        private UTCOffset() { }

        public static UTCOffset FromReversed(string value)
        {
            var offsetTime = FromString(value);
            return new UTCOffset { Offset = offsetTime.Offset.ReverseSign() };
        }

        public static UTCOffset FromString(string value)
        {
            if (TimeSpan.TryParse(value, out var offset))
            {
                return new UTCOffset { Offset = offset };
            }

            throw new Exception("Value : " + value + " can't parsed as UTCOffset.");
        }

        public string ToCommand()
        {
            // Hours go through ReverseSign before formatting, while minutes use their absolute
            // value, so the sign appears only in the hour field.
            return ("SG" + Offset.ReverseSign().Hours.ToString("00") + ":" + Math.Abs(Offset.Minutes).ToString("00")).ToCmd();
        }
    }
}
