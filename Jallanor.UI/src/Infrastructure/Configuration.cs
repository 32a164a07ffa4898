/*
 * Holds UI settings; the leveller state starts enabled when constructed.
 */
namespace Jallanor.UI.Infrastructure;

public class Configuration
{
    public Configuration()
    {
        LevellerState = true;
    }

    public bool LevellerState { get; set; }
}
