/*
 * Builds a guide-pulse command for one compass direction and a size in arc seconds. The
 * constructor limits the size to 0–99999, so it always fits the five-digit field that ToCommand
 * pads to. ToCommand then joins the "Mg" prefix, a direction letter and the padded size, and
 * passes the result to ToCmd.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Driver.NYX101
{
    public class Pulse
    {
        public CardinalDirections PulseDirection { get; private set; }
        public int SizeInArcSec { get; private set; }

        public Pulse(CardinalDirections pulseDirection, int sizeInArcsec)
        {
            if (sizeInArcsec < 0 || sizeInArcsec > 99999)
            {
                throw new System.Exception($"Pulse size invalid value:{sizeInArcsec}, acceptable values 0 ~ 99999");
            }

            SizeInArcSec = sizeInArcsec;
            this.PulseDirection = pulseDirection;
        }

        public string ToCommand()
        {
            var command = "Mg";

            switch (PulseDirection)
            {
                case CardinalDirections.North:
                    command += "n";
                    break;
                case CardinalDirections.South:
                    command += "s";
                    break;
                case CardinalDirections.East:
                    command += "e";
                    break;
                case CardinalDirections.West:
                    command += "w";
                    break;
            }

            // For example, East with 250 gives "Mge00250". A direction not listed in the switch
            // adds no letter.
            command += SizeInArcSec.ToString().PadLeft(5, '0');

            return command.ToCmd();
        }
    }
}
