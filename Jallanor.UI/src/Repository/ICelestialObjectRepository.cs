/*
 * Reads celestial objects, all asynchronously, and base groups and alignment stars synchronously.
 */
using Jallanor.UI.Model;

namespace Jallanor.UI.Repository;

public interface ICelestialObjectRepository
{
    Task<IEnumerable<CelestialObject>> GetAllAsync();

    IEnumerable<CelestialObjectBaseGroup> GetBaseGroups();
    IEnumerable<CelestialObject> GetAlignStarsList();
}
