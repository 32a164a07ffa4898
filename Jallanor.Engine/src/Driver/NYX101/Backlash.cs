/*
 * Holds a backlash value with an axis label and formats the value as a Dec or an RA command.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class Backlash
    {
        public const string DecAxis = "Dec";
        public const string RAAxis = "RA";

        public string Axis { get; private set; }
        public int Value { get; private set; }
        public Backlash(int value, string axis)
        {
            this.Axis = axis;
            this.Value = value;
        }

        /// <summary>
        /// Either method can be called whatever Axis holds: a value of 20 gives ":$BD20#" here and
        /// ":$BR20#" from ToRACommand.
        /// </summary>
        public string ToDecCommand()
        {
            return $"$BD{Value}".ToCmd();
        }

        public string ToRACommand()
        {
            return $"$BR{Value}".ToCmd();
        }
    }
}
