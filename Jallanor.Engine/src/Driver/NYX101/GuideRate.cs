/*
 * Accepts only the guide rates 0.25, 0.5 and 1.0 and maps them to profile numbers 0, 1 and 2 for
 * the rate command.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using System;

namespace Jallanor.Engine.Driver.NYX101
{
    public class GuideRate
    {
        public static GuideRate FromString(string rate)
        {
            return new GuideRate(rate.ParseSafeToDouble());
        }

        public double Rate { get; private set; }

        private int cmdProfile;

        private GuideRate()
        {
        }

        public GuideRate(double rate)
        {
            // The switch compares exact double values, so 0.5 selects profile 1 but 0.499 throws;
            // FromString turns text it cannot parse into 0, which also throws.
            switch (rate)
            {
                case 0.25:
                    cmdProfile = 0;
                    break;
                case 0.50:
                    cmdProfile = 1;
                    break;
                case 1.00:
                    cmdProfile = 2;
                    break;
                default:
                    throw new Exception($"Invalid Guide Rate:{rate}, allowed value 0.25 or 0.50 or 1.00");
            }
            this.Rate =  rate;
        }

        public string ToCommand()
        {
            // A rate of 1.0 yields ":R2#".
            return $"R{cmdProfile}".ToCmd();
        }
    }
}
