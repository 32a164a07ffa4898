/*
 * Maps one of four compass directions to a move command, so North gives ":Mn#".
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Driver.NYX101
{
    public class CardinalDirection
    {
        public CardinalDirections Direction { get; private set; }

        public CardinalDirection(CardinalDirections direction)
        {
            this.Direction = direction;
        }

        public string ToCommand()
        {
            // Because cmd starts empty, a direction outside the four cases produces just ":#" and
            // does not throw.
            string cmd = string.Empty;
            switch (this.Direction)
            {
                case CardinalDirections.North:
                    cmd = "Mn";
                    break;
                case CardinalDirections.South:
                    cmd = "Ms";
                    break;
                case CardinalDirections.East:
                    cmd = "Me";
                    break;
                case CardinalDirections.West:
                    cmd = "Mw";
                    break;
            }
            // The ':…#' framing is applied once here for every branch.
            return cmd.ToCmd();
        }
    }
}
