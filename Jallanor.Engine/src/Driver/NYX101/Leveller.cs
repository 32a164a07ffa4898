/*
 * Stores pitch and roll, clamping each value into the range -90 to 90 rather than rejecting it.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Driver.NYX101
{
    public class Leveller
    {
        public static double Min = -90;
        public static double Max = 90;

        public double Pitch { get; private set; }
        public double Roll { get; private set; }

        public Leveller(double pitch, double roll)
        {
            this.Pitch = Ensure(pitch);
            this.Roll = Ensure(roll);
        }

        /// <summary>
        /// For example, 95 becomes 90 and -120 becomes -90; Min and Max are public static fields,
        /// so changing them changes the clamping for later instances.
        /// </summary>
        private double Ensure(double value)
        {
            if (value < Min)
                return Min;
            if (value > Max)
                return Max;
            return value;
        }
    }
}
