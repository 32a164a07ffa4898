namespace Jallanor.UI.Model;

/// <summary>
/// A catalogue of the object list, e.g. "M", "Messier".
/// </summary>
public class CelestialObjectBaseGroup
{
    public string CatalogName { get; set; }
    public string CatalogFullName { get; set; }
}
