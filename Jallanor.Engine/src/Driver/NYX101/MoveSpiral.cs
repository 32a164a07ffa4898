/*
 * Produces the fixed spiral-move command ":Mp#", with no parameters and no reply handling.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class MoveSpiral
    {
        public string ToCommand()
        {
            return "Mp".ToCmd();
        }
    }
}
