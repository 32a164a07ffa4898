/*
 * Checks a slew speed in degrees per second against the range 0.01 to 10 and formats it for the
 * Dec ("RE") or RA ("RA") rate command.
 */
using System;
using System.Globalization;

namespace Jallanor.Engine.Driver.NYX101
{
    public class MoveSpeedRate
    {
        public static double Min = 0.01;
        public static double Max = 10.00;

        public static double Centering = 0.03;
        public static double Fast = 0.2;

        public double DegreesPerSecond { get; private set; }

        public MoveSpeedRate(double degreesPerSecond)
        {
            // The value is assigned before the range check, but a failed check throws out of the
            // constructor, so no instance is returned.
            this.DegreesPerSecond = degreesPerSecond;
            if (degreesPerSecond < Min || degreesPerSecond > Max)
                throw new Exception($"{nameof(MoveSpeedRate)} invalid [degrees per second:{degreesPerSecond}], acceptable values 0.01 ~ 10.00");
        }

        string Formatted()
        {
            // The "00.##" format pads to two integer digits and keeps up to two decimals, so 0.2
            // becomes "00.2" and 10 becomes "10".
            return this.DegreesPerSecond.ToString("00.##", CultureInfo.InvariantCulture);
        }

        public string ToDecCommand()
        {
            return $"RE{this.Formatted()}".ToCmd();
        }

        public string ToRACommand()
        {
            return $"RA{this.Formatted()}".ToCmd();
        }
    }
}
