/*
 * Maps an on/off tracking setting to a device command, "Te" for ON and "Td" for OFF, and finishes
 * it with ToCmd.
 */
using Jallanor.Engine.Driver.Common;

namespace Jallanor.Engine.Driver.NYX101
{
    public class Tracking
    {
        public SwitchState State { get; private set; }

        public Tracking(SwitchState state)
        {
            this.State = state;
        }

        public string ToCommand()
        {
            var command = string.Empty;

            switch (State)
            {
                case SwitchState.OFF:
                    command = "Td";
                    break;
                case SwitchState.ON:
                    command = "Te";
                    break;
                // Other SwitchState values produce an empty command string, which is still handed
                // to ToCmd.
                default:
                    break;
            }

            return command.ToCmd();
        }
    }
}
