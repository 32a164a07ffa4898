/*
 * Converts an observer's location, a time and a body into topocentric equatorial coordinates: it
 * builds an Astronomy Engine observer and time, calls Equator, then wraps the resulting right
 * ascension and declination in the engine's angle types.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Common;
using static Astronomy;

namespace Jallanor.UI.Infrastructure;

public class AstronomyService : IAstronomyService
{
    public EquatorialCoordinates CalculateEquatorialCoordinates(DateTime observerTime, Latitude observerLatitude, Longitude observerLongitude, Elevation elevation, Body body)
    {
        Observer observer = new(
                latitude: observerLatitude.AngleUnit.DecimalDegree,
                longitude: observerLongitude.AngleUnit.DecimalDegree,
                elevation: elevation.Meters);
        var time = new AstroTime(observerTime);
        // Coordinates use the equator and equinox of that date rather than J2000, with aberration
        // corrected.
        Equatorial equator = Astronomy.Equator(
                                                    body: body,
                                                    time: time,
                                                    observer: observer,
                                                    ofdate: EquatorEpoch.OfDate,
                                                    aberration: Aberration.Corrected);

        // Equator gives right ascension in sidereal hours but declination in degrees, hence the
        // different converters.
        var ra = Jallanor.Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDH(equator.ra);
        var dec = Jallanor.Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDD(equator.dec);

        return new EquatorialCoordinates(new RightAscension(ra), new Declination(dec));
    }
}
