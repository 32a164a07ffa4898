/*
 * Pairs an azimuth with an altitude, both checked by their own constructors. The pair is stored as
 * given and cannot be changed after construction.
 */
namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class HorizontalCoordinates
    {
        public Azimuth Azimuth { get; private set; }
        public Altitude Altitude { get; private set; }

        public HorizontalCoordinates(Azimuth azimuth, Altitude altitude)
        {
            this.Altitude = altitude;
            this.Azimuth = azimuth;
        }
    }
}
