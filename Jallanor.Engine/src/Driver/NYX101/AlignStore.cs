/*
 * Produces the fixed command ":AW#"; Status stays null until ParseResponse has run, so call that
 * before reading it.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class AlignStore
    {
        public CommandResult<bool> Status { get; private set; }

        public void ParseResponse(string value)
        {
            this.Status = new CommandResult<bool>(value[0].ToBoolean());
        }

        public string ToCommand()
        {
            return "AW".ToCmd();
        }
    }
}
