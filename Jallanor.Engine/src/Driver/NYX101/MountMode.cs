/*
 * Holds a mount mode and builds the command that sets it, sending 1 for equatorial and 3 for
 * alt-az.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class MountMode
    {
        public MountModes Mode { get; private set; }
        /// <summary>
        /// Any value is stored unchecked; only ToCommand filters it.
        /// </summary>
        public MountMode(MountModes mode)
        {
            this.Mode = mode;
        }
        public string ToCommand()
        {
            switch (this.Mode)
            {
                case MountModes.Equatorial:
                    return "SXEM,1".ToCmd();
                case MountModes.AltAz:
                    return "SXEM,3".ToCmd();
                default:
                    // Unlisted modes return an empty string with no ":#" framing.
                    return string.Empty;
            }
        }
    }
}
