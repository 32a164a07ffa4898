/*
 * Declares how the UI obtains equatorial coordinates for a body, seen from a given observer time
 * and place.
 */
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;

namespace Jallanor.UI.Infrastructure;

public interface IAstronomyService
{
    public EquatorialCoordinates CalculateEquatorialCoordinates(DateTime observerTime,
        Latitude observerLatitude, Longitude observerLongitude, Elevation elevation, Body body);
}
