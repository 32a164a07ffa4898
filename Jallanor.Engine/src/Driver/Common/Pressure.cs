namespace Jallanor.Engine.Driver.Common
{
    /// <summary>
    /// Air pressure in hectopascals.
    /// </summary>
    public class Pressure
    {
        public Pressure(double hPa)
        {
            this.hPa = hPa;
        }

        public double hPa { get; private set; }
    }
}
