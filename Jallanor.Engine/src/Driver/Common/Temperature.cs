namespace Jallanor.Engine.Driver.Common
{
    /// <summary>
    /// Temperature in degrees Celsius.
    /// </summary>
    public class Temperature
    {
        public Temperature(double value)
        {
            this.Value = value;
        }

        public double Value { get; private set; }
    }
}
