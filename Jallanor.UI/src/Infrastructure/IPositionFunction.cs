/*
 * Maps an AstroTime to an AstroVector giving a position at that time.
 */
namespace Jallanor.UI.Infrastructure;

public interface IPositionFunction
{
    public AstroVector Position(AstroTime time);
}
