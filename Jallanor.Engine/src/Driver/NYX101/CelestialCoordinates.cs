/*
 * Pairs a horizontal and an equatorial coordinate set in one value whose parts only the
 * constructor sets; neither part is derived from the other.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.Engine.Driver.NYX101
{
	public class CelestialCoordinates
	{
        /// <summary>
        /// Empty builds a new instance on every access from each component's minimum, with altitude
        /// at nadir, so two reads never return the same reference.
        /// </summary>
        public static CelestialCoordinates Empty => new CelestialCoordinates(
            new HorizontalCoordinates(new Azimuth(Azimuth.Min), new Altitude(Altitude.Nadir)), 
            new EquatorialCoordinates(new RightAscension(RightAscension.Min), new Declination(Declination.Min)));

        public HorizontalCoordinates HorizontalCoordinates { get; private set; }
        public EquatorialCoordinates EquatorialCoordinates { get; private set; }

        public CelestialCoordinates(HorizontalCoordinates horizontalCoordinates, EquatorialCoordinates equatorialCoordinates)
        {
            EquatorialCoordinates = equatorialCoordinates;
            HorizontalCoordinates = horizontalCoordinates;
        }
	}
}
