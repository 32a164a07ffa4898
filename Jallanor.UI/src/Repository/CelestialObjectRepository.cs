/*
 * Reads the bundled catalogue once, in the constructor, and afterwards only serves the two lists
 * from memory. Each object row becomes a CelestialObject that carries its coordinates both as text
 * and as decimal numbers.
 */
using Jallanor.CoreServices.Abstractions.Serialization;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.UI.Model;

namespace Jallanor.UI.Repository;

/// <summary>
/// Reads the catalogue that ships inside the assembly (catalog.json): its groups, and each object as
/// catalogue, name, common name, RA, Dec and further search names.
/// </summary>
public class CelestialObjectRepository : ICelestialObjectRepository
{
    private class CatalogFile
    {
        public List<CelestialObjectBaseGroup> Groups { get; set; }
        public List<string[]> Objects { get; set; }
    }

    private readonly List<CelestialObjectBaseGroup> groups;
    private readonly List<CelestialObject> objects;

    public CelestialObjectRepository(IJsonConverter jsonConverter)
    {
        // GetManifestResourceStream gives null when no resource has exactly this name, and the
        // StreamReader then throws, so the constructor fails.
        using var stream = typeof(CelestialObjectRepository).Assembly.GetManifestResourceStream("catalog.json");
        using var reader = new StreamReader(stream);
        var catalog = jsonConverter.Deserialize<CatalogFile>(reader.ReadToEnd());

        groups = catalog.Groups;
        objects = catalog.Objects.Select(ToCelestialObject).ToList();
    }

    private static CelestialObject ToCelestialObject(string[] fields)
    {
        var (catalogName, name, commonName, ra, dec) = (fields[0], fields[1], fields[2], fields[3], fields[4]);
        var hasPlace = !string.IsNullOrEmpty(ra);

        // For DisplayName, "M31" with "Andromeda Galaxy" gives "M31 Andromeda Galaxy", equal names
        // give a single copy, and an empty common name gives "M31 ", which Trim cuts to "M31".
        // Filters hold the name, then the common name, then every field from the sixth on, with
        // empty ones dropped.
        return new CelestialObject
        {
            CatalogName = catalogName,
            CommonName = commonName,
            DisplayName = name == commonName ? name : $"{name} {commonName}".Trim(),
            DMSRa = ra,
            DMSDec = dec,
            DDRa = hasPlace ? RightAscension.FromString(ra).AngleUnit.DecimalHours : 0,
            DDDec = hasPlace ? Declination.FromString(dec).AngleUnit.DecimalDegree : 0,
            Filters = fields.Skip(5).Prepend(commonName).Prepend(name).Where(f => !string.IsNullOrEmpty(f)).ToList(),
        };
    }

    public Task<IEnumerable<CelestialObject>> GetAllAsync()
    {
        return Task.FromResult<IEnumerable<CelestialObject>>(objects);
    }

    public IEnumerable<CelestialObjectBaseGroup> GetBaseGroups()
    {
        return groups;
    }

    public IEnumerable<CelestialObject> GetAlignStarsList()
    {
        // Where is lazy, so the filter runs again each time the result is enumerated.
        return objects.Where(o => o.CatalogName == "STR");
    }
}
