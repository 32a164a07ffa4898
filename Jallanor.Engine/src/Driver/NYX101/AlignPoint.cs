/*
 * Produces the fixed command ":A+#" and records in Status whether the reply's first character was
 * '1'.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class AlignPoint
    {
        public CommandResult<bool> Status { get; private set; }
        public CelestialCoordinates CelestialCoordinates { get; set; }

        public void ParseResponse(string value)
        {
            // An empty reply throws here because index 0 does not exist.
            this.Status = new CommandResult<bool>(value[0].ToBoolean());
        }

        public string ToCommand()
        {
            return "A+".ToCmd();
        }
    }
}
