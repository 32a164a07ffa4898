// Stand-in for the astronomy library that the app carried as source and that no registry serves:
// the members AstronomyService calls, computing the apparent topocentric place of the Sun, the
// Moon and the planets from published low-precision formulas (the Astronomical Almanac's Sun and
// Moon series, the JPL Keplerian elements for 1800-2050), to a few arcminutes (the Moon to a few
// tenths of a degree). It is compiled into Jallanor.UI; its types live in the global namespace,
// where `using static Astronomy;` finds them.
using System;
using Jallanor.UI.Infrastructure;

public enum Body
{
    Sun,
    Moon,
    Mercury,
    Venus,
    Mars,
    Jupiter,
    Saturn,
    Uranus,
    Neptune,
    Pluto,
}

/// <summary>
/// A moment, held as days of Universal Time since 2000-01-01 12:00 UTC.
/// </summary>
public class AstroTime
{
    private static readonly DateTime J2000 = new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc);

    public AstroTime(DateTime dateTime)
    {
        ut = (dateTime.ToUniversalTime() - J2000).TotalDays;
    }

    public readonly double ut;

    /// <summary>
    /// Julian centuries since J2000.
    /// </summary>
    internal double Centuries => ut / 36525;
}

public struct AstroVector
{
    public double x;
    public double y;
    public double z;
    public AstroTime t;

    public AstroVector(double x, double y, double z, AstroTime t)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.t = t;
    }

    public static AstroVector operator -(AstroVector a, AstroVector b) => new AstroVector(a.x - b.x, a.y - b.y, a.z - b.z, a.t);

    public double Length() => Math.Sqrt(x * x + y * y + z * z);
}

public struct StateVector
{
    public double x;
    public double y;
    public double z;
    public double vx;
    public double vy;
    public double vz;
    public AstroTime t;
}

/// <summary>
/// A place on the Earth: latitude and longitude in degrees (north and east positive), elevation in
/// metres.
/// </summary>
public struct Observer
{
    public double latitude;
    public double longitude;
    public double height;

    public Observer(double latitude, double longitude, double elevation)
    {
        this.latitude = latitude;
        this.longitude = longitude;
        height = elevation;
    }
}

/// <summary>
/// Right ascension in sidereal hours, declination in degrees, distance in AU.
/// </summary>
public struct Equatorial
{
    public double ra;
    public double dec;
    public double dist;
}

public static class Astronomy
{
    private const double Deg = Math.PI / 180;
    private const double EarthRadiusAu = 6378.137 / 149597870.7;
    private const double LightDaysPerAu = 499.004784 / 86400;

    // a (AU), e, I, L, longitude of perihelion, longitude of the node (degrees), then their rates
    // per Julian century (JPL, Keplerian elements for approximate positions, 1800-2050).
    private static readonly double[][] Elements =
    {
        new[] { 0.38709927, 0.20563593, 7.00497902, 252.25032350, 77.45779628, 48.33076593, 0.00000037, 0.00001906, -0.00594749, 149472.67411175, 0.16047689, -0.12534081 },
        new[] { 0.72333566, 0.00677672, 3.39467605, 181.97909950, 131.60246718, 76.67984255, 0.00000390, -0.00004107, -0.00078890, 58517.81538729, 0.00268329, -0.27769418 },
        new[] { 1.00000261, 0.01671123, -0.00001531, 100.46457166, 102.93768193, 0.0, 0.00000562, -0.00004392, -0.01294668, 35999.37244981, 0.32327364, 0.0 },
        new[] { 1.52371034, 0.09339410, 1.84969142, -4.55343205, -23.94362959, 49.55953891, 0.00001847, 0.00007882, -0.00813131, 19140.30268499, 0.44441088, -0.29257343 },
        new[] { 5.20288700, 0.04838624, 1.30439695, 34.39644051, 14.72847983, 100.47390909, -0.00011607, -0.00013253, -0.00183714, 3034.74612775, 0.21252668, 0.20469106 },
        new[] { 9.53667594, 0.05386179, 2.48599187, 49.95424423, 92.59887831, 113.66242448, -0.00125060, -0.00050991, 0.00193609, 1222.49362201, -0.41897216, -0.28867794 },
        new[] { 19.18916464, 0.04725744, 0.77263783, 313.23810451, 170.95427630, 74.01692503, -0.00196176, -0.00004397, -0.00242939, 428.48202785, 0.40805281, 0.04240589 },
        new[] { 30.06992276, 0.00859048, 1.77004347, -55.12002969, 44.96476227, 131.78422574, 0.00026291, 0.00005105, 0.00035372, 218.45945325, -0.32241464, -0.00508664 },
        new[] { 39.48211675, 0.24882730, 17.14001206, 238.92903833, 224.06891629, 110.30393684, -0.00031596, 0.00005170, 0.00004818, 145.20780515, -0.04062942, -0.01183482 },
    };

    private static double Sin(double degrees) => Math.Sin(degrees * Deg);
    private static double Cos(double degrees) => Math.Cos(degrees * Deg);

    /// <summary>
    /// Heliocentric position in the J2000 ecliptic, in AU, of the planet whose row is given.
    /// </summary>
    private static AstroVector Heliocentric(int row, AstroTime time, double days)
    {
        var el = Elements[row];
        var t = (time.ut - days) / 36525;
        var a = el[0] + el[6] * t;
        var e = el[1] + el[7] * t;
        var i = el[2] + el[8] * t;
        var l = el[3] + el[9] * t;
        var peri = el[4] + el[10] * t;
        var node = el[5] + el[11] * t;

        var argument = peri - node;
        var mean = ((l - peri) % 360 + 540) % 360 - 180;
        var eccentric = mean + e / Deg * Sin(mean);
        for (var k = 0; k < 10; k++)
            eccentric += (mean - (eccentric - e / Deg * Sin(eccentric))) / (1 - e * Cos(eccentric));

        var xp = a * (Cos(eccentric) - e);
        var yp = a * Math.Sqrt(1 - e * e) * Sin(eccentric);
        return new AstroVector(
            (Cos(argument) * Cos(node) - Sin(argument) * Sin(node) * Cos(i)) * xp + (-Sin(argument) * Cos(node) - Cos(argument) * Sin(node) * Cos(i)) * yp,
            (Cos(argument) * Sin(node) + Sin(argument) * Cos(node) * Cos(i)) * xp + (-Sin(argument) * Sin(node) + Cos(argument) * Cos(node) * Cos(i)) * yp,
            Sin(argument) * Sin(i) * xp + Cos(argument) * Sin(i) * yp,
            time);
    }

    /// <summary>
    /// Geocentric ecliptic longitude and latitude of date (degrees) and distance (AU).
    /// </summary>
    private static (double Lambda, double Beta, double Distance) Geocentric(Body body, AstroTime time)
    {
        var n = time.ut;
        var t = time.Centuries;

        if (body == Body.Sun)
        {
            var g = 357.528 + 0.9856003 * n;
            return (280.460 + 0.9856474 * n + 1.915 * Sin(g) + 0.020 * Sin(2 * g), 0,
                1.00014 - 0.01671 * Cos(g) - 0.00014 * Cos(2 * g));
        }

        if (body == Body.Moon)
        {
            var lambda = 218.32 + 481267.881 * t
                + 6.29 * Sin(135.0 + 477198.87 * t) - 1.27 * Sin(259.3 - 413335.36 * t)
                + 0.66 * Sin(235.7 + 890534.22 * t) + 0.21 * Sin(269.9 + 954397.74 * t)
                - 0.19 * Sin(357.5 + 35999.05 * t) - 0.11 * Sin(186.5 + 966404.03 * t);
            var beta = 5.13 * Sin(93.3 + 483202.02 * t) + 0.28 * Sin(228.2 + 960400.89 * t)
                - 0.28 * Sin(318.3 + 6003.15 * t) - 0.17 * Sin(217.6 - 407332.21 * t);
            var parallax = 0.9508 + 0.0518 * Cos(135.0 + 477198.87 * t) + 0.0095 * Cos(259.3 - 413335.36 * t)
                + 0.0078 * Cos(235.7 + 890534.22 * t) + 0.0028 * Cos(269.9 + 954397.74 * t);
            return (lambda, beta, EarthRadiusAu / Sin(parallax));
        }

        // Planets: the light left the planet one light-time before, which takes two passes to find.
        var row = body - Body.Mercury + (body >= Body.Mars ? 1 : 0);
        var earth = Heliocentric(2, time, 0);
        var lightTime = 0.0;
        AstroVector geocentric = default;
        for (var pass = 0; pass < 2; pass++)
        {
            geocentric = Heliocentric(row, time, lightTime) - earth;
            lightTime = geocentric.Length() * LightDaysPerAu;
        }

        // Precession from the J2000 ecliptic to the ecliptic of date.
        var distance = geocentric.Length();
        return (Math.Atan2(geocentric.y, geocentric.x) / Deg + 1.3970 * t, Math.Asin(geocentric.z / distance) / Deg, distance);
    }

    /// <summary>
    /// The body's apparent topocentric right ascension and declination for the observer, referred
    /// to the equator of date or of J2000.
    /// </summary>
    public static Equatorial Equator(Body body, AstroTime time, Observer observer, EquatorEpoch ofdate, Aberration aberration)
    {
        var t = time.Centuries;
        var (lambda, beta, distance) = Geocentric(body, time);
        if (ofdate == EquatorEpoch.J2000)
            lambda -= 1.3970 * t;
        var obliquity = ofdate == EquatorEpoch.J2000 ? 23.4392911 : 23.4392911 - 0.0130042 * t;

        // Ecliptic to equatorial, as a vector of the body's distance.
        var x = distance * Cos(beta) * Cos(lambda);
        var y = distance * (Cos(beta) * Sin(lambda) * Cos(obliquity) - Sin(beta) * Sin(obliquity));
        var z = distance * (Cos(beta) * Sin(lambda) * Sin(obliquity) + Sin(beta) * Cos(obliquity));

        // Parallax: seen from the observer's place rather than the Earth's centre.
        var siderealTime = 280.46061837 + 360.98564736629 * time.ut + observer.longitude;
        var radius = EarthRadiusAu * (1 + observer.height / 6378137);
        var position = new AstroVector(x, y, z, time) - new AstroVector(
            radius * Cos(observer.latitude) * Cos(siderealTime),
            radius * Cos(observer.latitude) * Sin(siderealTime),
            radius * Sin(observer.latitude),
            time);

        var dist = position.Length();
        return new Equatorial
        {
            ra = ((Math.Atan2(position.y, position.x) / Deg / 15) % 24 + 24) % 24,
            dec = Math.Asin(position.z / dist) / Deg,
            dist = dist,
        };
    }
}
