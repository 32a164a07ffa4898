namespace Jallanor.UI.Model;

/// <summary>
/// One catalogue object. DDRa is in hours and DDDec in degrees; DMSRa and DMSDec are the same place
/// as text ("HH:MM:SS", "sDD*MM:SS"). Solar-system objects have no fixed place.
/// </summary>
public class CelestialObject
{
    public string CatalogName { get; set; }
    public string CommonName { get; set; }
    public string DisplayName { get; set; }
    public double DDRa { get; set; }
    public double DDDec { get; set; }
    public string DMSRa { get; set; }
    public string DMSDec { get; set; }

    /// <summary>
    /// The names a search matches.
    /// </summary>
    public IEnumerable<string> Filters { get; set; }
}
