/*
 * Builds an alignment-start command that carries a count from 1 to 9, and turns the first
 * character of the reply into a boolean status.
 */
namespace Jallanor.Engine.Driver.NYX101
{
	public class AlignInitiator
	{
        public CommandResult<bool> Status { get; private set; }

        public void ParseResponse(string value)
        {
            this.Status = new CommandResult<bool>(value[0].ToBoolean());
        }

        public AlignInitiator(int starsLength)
        {
            // A count outside 1 to 9 throws before any state is set, so 3 gives ":A3#" while 0 or
            // 10 fails.
            if (starsLength <= 0 || starsLength > 9)
            {
                throw new System.Exception(
                    $"{nameof(AlignInitiator)} invalid {nameof(this.StarsLength)}: [{starsLength}], acceptable value: 1~9");
            }

            this.StarsLength = starsLength;
        }

        public int StarsLength { get; private set; }

        public string ToCommand()
        {
            return $"A{this.StarsLength}".ToCmd();
        }
    }
}
