namespace Jallanor.UI.Infrastructure
{

public enum Direction
{
    /// <summary>
    /// Rise is +1 and Set is -1, so a value can serve directly as a sign.
    /// </summary>
    Rise = +1,
    Set  = -1,
}

public enum ApsisKind
{
    Pericenter,
    Apocenter,
}

/// <summary>
/// Corrected is member zero, so a default Aberration means corrected.
/// </summary>
public enum Aberration
{
    Corrected,
    None,
}

/// <summary>
/// None is member zero, so a default Refraction applies no correction.
/// </summary>
public enum Refraction
{
    None,
    Normal,
    JplHor,
}

/// <summary>
/// J2000 is member zero and therefore the default epoch.
/// </summary>
public enum EquatorEpoch
{
    J2000,
    OfDate,
}

public enum NodeEventKind
{
    /// <summary>
    /// Invalid is zero, so a default NodeEventInfo has the kind Invalid rather than either node.
    /// </summary>
    Invalid = 0,
    Ascending  = +1,
    Descending = -1,
}

public enum Visibility
{
    Morning,
    Evening,
}

/// <summary>
/// None is member zero, so a default GlobalSolarEclipseInfo reports no eclipse.
/// </summary>
public enum EclipseKind
{
    None,       // the Earth's shadow does not intercept the specified body
    Penumbral,
    Partial,
    Annular,
    Total,      // when the body is completely immersed in the Earth's central shadow cone
}

public struct GlobalSolarEclipseInfo
{
    public EclipseKind kind;
    public double obscuration;
    public AstroTime peak;
    public double distance;
    public double latitude;
    public double longitude;
}

public struct EclipseEvent
{
    public AstroTime time;
    public double altitude;
}

public struct TransitInfo
{
    public AstroTime start;
    public AstroTime peak;
    public AstroTime finish;
    public double separation;
}

public struct NodeEventInfo
{
    public AstroTime time;
    public NodeEventKind kind;
}

public delegate double DeltaTimeFunc(double ut);

public struct LibrationInfo
{
    public double elat;    // sub-earth libration latitude, in degrees
    public double elon;    // sub-earth libration longitude, in degrees
    public double mlat;    // sub-moon libration latitude, in degrees
    public double mlon;    // sub-moon libration longitude, in degrees
    public double dist_km; // Moon's distance from the Earth's center, in kilometers
    public double diam_deg;// Moon's angular diameter in degrees
}

public struct JupiterMoonsInfo
{
    public StateVector io;
    public StateVector europa;
    public StateVector ganymede;
    public StateVector callisto;
}

public struct AxisInfo
{
    public double ra;       // J2000 right ascension in sidereal hours
    public double dec;      // J2000 declination in degrees
    public double spin;     // synodic rotation angle in degrees
    public AstroVector north;     // unit vector in direction of body's north pole
}

}
