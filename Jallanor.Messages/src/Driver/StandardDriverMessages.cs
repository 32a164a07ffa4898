namespace Jallanor.Messages
{
    // The names under which every driver's reboot and start responses are published.
    public class ToRebootMessage { }
    public class ToProfileEntryDriverMessage { }
}
