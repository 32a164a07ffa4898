/*
 * Turns an on/off refraction-compensation setting into a device command. ON maps to "Tr" and OFF
 * to "Tn", and the text then goes through ToCmd.
 */
using Jallanor.Engine.Driver.Common;

namespace Jallanor.Engine.Driver.NYX101
{
    public class RefractionCompensation
    {
        public SwitchState State { get; private set; }

        public RefractionCompensation(SwitchState state)
        {
            this.State = state;
        }

        public string ToCommand()
        {
            var command = string.Empty;

            switch (State)
            {
                case SwitchState.OFF:
                    command = "Tn";
                    break;
                case SwitchState.ON:
                    command = "Tr";
                    break;
                // Any other SwitchState value leaves the command empty, and that empty string is
                // still passed to ToCmd.
                default:
                    break;
            }

            return command.ToCmd();
        }
    }
}
