/*
 * Holds a slew rate from 1 to 5 and throws outside that range. It formats the rate as "SX93," plus
 * the number, so rate 3 gives "SX93,3" before ToCmd.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class SlewRate
    {
        public SlewRate(int value)
        {
            if (value < 1 || value > 5)
            {
                throw new System.Exception($"SlewRate invalid value: {value}], acceptable values 1 ~ 5");
            }

            this.Value = value;
        }

        public int Value { get; private set; }

        public string ToCommand()
        {
            return $"SX93,{Value}".ToCmd();
        }
    }
}
