/*
 * Describes one switchable port by its type, number and on/off state. The setters are protected,
 * so only derived classes can fill these values.
 */
namespace Jallanor.Engine.Driver.Common
{
    public class SwitchPort
    {
        public string Type { get; protected set; }

        public int PortNumber { get; protected set; }

        /// <summary>
        /// ON or OFF
        /// </summary>
        public SwitchState Switch { get; protected set; }
    }
}
