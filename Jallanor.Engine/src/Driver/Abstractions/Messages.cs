/*
 * Declares empty classes, one per kind of response from the NYX-101 driver. They carry no fields
 * or methods, so they hold no data and each one differs from the others only by its type.
 */
namespace Jallanor.Engine.Driver.Abstractions.Messages
{
    // The names under which the NYX-101 driver's responses are published.
    public class ToAltitudeMessage { }
    public class ToAzimuthMessage { }
    public class ToDeclinationMessage { }
    public class ToGuideRateMessage { }
    public class ToRightAscensionMessage { }
    public class ToSiderealTimeMessage { }
    public class ToTimeMessage { }
    /// <summary>
    /// Covers the aggregate report as a whole, alongside the per-value classes for altitude, time
    /// and the other readings.
    /// </summary>
    public class ToNYX101AggregateReportMessage { }
    public class ToLatitudeMessage { }
    public class ToLongitudeMessage { }
    public class ToMoveSpeedRateMessage { }
    public class ToMeridianLimitMessage { }
    public class ToElevationLimitMessage { }
    public class ToBacklashMessage { }
    public class ToEnvironmentTemperatureMessage { }
    public class ToElevationMessage { }
    public class ToPressureMessage { }
    public class ToHotspotMessage { }
    public class ToWifiStatusMessage { }
}
