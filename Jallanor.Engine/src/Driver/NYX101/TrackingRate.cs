/*
 * Converts a chosen tracking rate into its two-letter command, then passes it through ToCmd.
 * Sidereal gives TQ, lunar TL, solar TS and King TK.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class TrackingRate
    {
        public TrackingRates Rate { get; private set; }

        public TrackingRate(TrackingRates rate)
        {
            this.Rate = rate;
        }

        public string ToCommand()
        {
            // Stays empty for any TrackingRates value not matched below, and that empty string
            // still reaches ToCmd.
            string command = string.Empty;

            switch (Rate)
            {
                case TrackingRates.Sidereal:
                    command = "TQ";
                    break;
                case TrackingRates.Lunar:
                    command = "TL";
                    break;
                case TrackingRates.Solar:
                    command = "TS";
                    break;
                case TrackingRates.King:
                    command = "TK";
                    break;
            }

            return command.ToCmd();
        }
    }
}
