namespace Jallanor.Engine.Driver.NYX101
{
    public enum TrackingRates
    {
        Sidereal,
        Lunar,
        Solar,
        King,
    }

    public enum MountModes
    {
        Equatorial,
        AltAz,
        /// <summary>
        /// The German equatorial mount is the mount's equatorial mode.
        /// </summary>
        GermanEquatorial = Equatorial,
    }

    public enum PierDirections
    {
        Unknown,
        East,
        West,
    }
}
