/*
 * Validates east and west meridian limits given in minutes and formats each one as a set command
 * with its own prefix.
 */
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    public class MeridianLimit
    {
        public MeridianLimit(int east, int west)
        {
            // Only the magnitude is checked against 180, so both -120 and 120 pass, and the signed
            // value is stored as given.
            var spanEast = Math.Abs(east);
            if(spanEast <0 || spanEast > 180)
                throw new Exception($"East {nameof(MeridianLimit)} invalid minutes [value:{east}], acceptable values 0~180 minutes.");

            var spanWest = Math.Abs(west);
            if(spanWest < 0 || spanWest > 180)
                throw new Exception($"West {nameof(MeridianLimit)} invalid minutes [value:{west}], acceptable values 0~180 minutes.");

            this.East = east;
            this.West = west;
        }

        public static MeridianLimit FromString(string east, string west)
        {
            // Text that cannot be parsed becomes 0, which passes validation.
            return new MeridianLimit(east.ParseSafeToInt(), west.ParseSafeToInt());
        }

        public int East { get; private set; }
        public int West { get; private set; }

        public string ToEastLimitCommand()
        {
            // An east limit of 30 produces ":SXE9,30#"; the west command uses the prefix "SXEA,"
            // instead.
            return $"SXE9,{this.East}".ToCmd();
        }

        public string ToWestLimitCommand()
        {
            return $"SXEA,{this.West}".ToCmd();
        }
    }
}
