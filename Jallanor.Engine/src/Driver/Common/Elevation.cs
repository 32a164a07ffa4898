namespace Jallanor.Engine.Driver.Common
{
    /// <summary>
    /// Height above sea level in whole metres.
    /// </summary>
    public class Elevation
    {
        public Elevation(int meters)
        {
            this.Meters = meters;
        }

        public int Meters { get; private set; }
    }
}
