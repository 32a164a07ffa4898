/*
 * Validates a lower and an upper elevation limit in whole degrees and formats each one as its own
 * set command.
 */
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    public class ElevationLimit
    {
        public int Lower { get; private set; }
        public int Higher { get; private set; }

        public ElevationLimit(int lower, int higher)
        {
            // Lower must lie in -30..30 and higher in 60..90; the checks run in that order, so a
            // bad lower value throws before higher is examined.
            if (lower < -30 || lower > 30)
                throw new Exception($"Lower elevation limit invalid degrees:{lower}. Acceptable values -30 ~ 30.");
            if (higher < 60 || higher > 90)
                throw new Exception($"Higher elevation limit invalid degrees:{higher}. Acceptable values 60 ~ 90.");
            Lower = lower;
            Higher = higher;
        }

        public static ElevationLimit FromString(string lowerElevation, string higherElevation)
        {
            // Asterisks are stripped first, and text that still fails to parse becomes 0, which
            // passes the lower check but makes the higher check throw.
            return new ElevationLimit(lowerElevation.Replace("*","").ParseSafeToInt(), higherElevation.Replace("*","").ParseSafeToInt());
        }

        public string ToLowerLimitCommand()
        {
            return $"Sh{Lower}".ToCmd();
        }

        public string ToHigherLimitCommand()
        {
            return $"So{Higher}".ToCmd();
        }
    }
}
