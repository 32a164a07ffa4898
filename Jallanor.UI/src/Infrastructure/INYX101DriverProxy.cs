/*
 * Declares the NYX101 mount operations the UI calls, each returning a DriverResponse that wraps a
 * typed result such as an Altitude, a Date or a WifiStatus. Some members carry a PublishResponse
 * attribute naming a message and others carry none. Subscribe registers a callback for responses
 * of one result type, and Start and Stop report the driver state. The interface holds no state of
 * its own, so any order needed between calls is left to the implementation.
 */
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.Engine.Driver;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Engine.DomainEvents;

namespace Jallanor.UI.Infrastructure;

public interface INYX101DriverProxy
{
    /// <summary>
    /// The string given to PublishResponse names the message tied to this response; members without
    /// the attribute name no message.
    /// </summary>
    [PublishResponse("ToAltitudeMessage")]
    DriverResponse<Altitude> GetAltitude();
    [PublishResponse("ToAzimuthMessage")]
    DriverResponse<Azimuth> GetAzimuth();
    DriverResponse<Date> GetDate();
    [PublishResponse("ToDeclinationMessage")]
    DriverResponse<Declination> GetDeclination();
    DriverResponse<Elevation> GetElevation();
    DriverResponse<GuideRate> GetGuideRate();
    /// <summary>
    /// Only the setter is marked; GetGuideRate carries no attribute, so reading the rate names no
    /// message.
    /// </summary>
    [PublishResponse("ToGuideRateMessage")]
    DriverResponse<GuideRate> SetGuideRate(double rate);
    DriverResponse<CelestialCoordinates> GetHomePosition();
    DriverResponse<Latitude> GetLatitude();
    DriverResponse<Longitude> GetLongitude();
    DriverResponse<CelestialCoordinates> GetPark();
    [PublishResponse("ToRightAscensionMessage")]
    DriverResponse<RightAscension> GetRightAscension();
    [PublishResponse("ToSiderealTimeMessage")]
    DriverResponse<SiderealTime> GetSiderealTime();
    /// <summary>
    /// GetTime and SetTime both name ToTimeMessage, so a read and a write of the time map to the
    /// same message name.
    /// </summary>
    [PublishResponse("ToTimeMessage")]
    DriverResponse<Time> GetTime();
    DriverResponse<UTCOffset> GetUTCOffset();
    DriverResponse<UTCOffset> SetUTCOffset(string value);
    /// <summary>
    /// The two GoTo overloads differ only by coordinate type, and each response wraps the same
    /// coordinate type it was given.
    /// </summary>
    DriverResponse<HorizontalCoordinates> GoTo(HorizontalCoordinates coordinates);
    DriverResponse<EquatorialCoordinates> GoTo(EquatorialCoordinates coordinates);
    DriverResponse<CelestialCoordinates> GoToHomePosition();
    DriverResponse<CelestialCoordinates> Halt();
    DriverResponse<CardinalDirection> Move(CardinalDirections direction);
    DriverResponse<CelestialCoordinates> GoToPark();
    DriverResponse<Pulse> Pulse(CardinalDirections direction, int value);
    [PublishResponse("ToNYX101AggregateReportMessage")]
    DriverResponse<NYX101AggregateReport> Report();
    /// <summary>
    /// Arguments come in month, day, year order, unlike the year-first order of the DateTime
    /// constructors.
    /// </summary>
    DriverResponse<Date> SetDate(int month, int day, int year);
    DriverResponse<Elevation> SetElevation(int meters);
    DriverResponse<CelestialCoordinates> SetHomePosition();
    /// <summary>
    /// Latitude, longitude and UTC offset are set from strings, while elevation is set from an
    /// integer count of meters.
    /// </summary>
    [PublishResponse("ToLatitudeMessage")]
    DriverResponse<Latitude> SetLatitude(string value);
    [PublishResponse("ToLongitudeMessage")]
    DriverResponse<Longitude> SetLongitude(string value);
    DriverResponse<MoveSpeedRate> GetMoveSpeedRate();
    [PublishResponse("ToMoveSpeedRateMessage")]
    DriverResponse<MoveSpeedRate> SetMoveSpeedRate(double degreesPerSecond);
    DriverResponse<CelestialCoordinates> SetPark();
    [PublishResponse("ToTimeMessage")]
    DriverResponse<Time> SetTime(int hour, int minute, int second);
    DriverResponse<Tracking> SetTracking(SwitchState state);
    DriverResponse<RefractionCompensation> SetRefractionCompensation(SwitchState state);
    DriverResponse<TrackingRate> SetTrackingRate(TrackingRates mode);
    DriverResponse<EquatorialCoordinates> Sync(EquatorialCoordinates coordinates);
    DriverResponse<CelestialCoordinates> UnPark();
    DriverResponse<PierDirections> SwapPierSide();
    DriverResponse<SlewRate> SetSlewRate(int rate);
    /// <summary>
    /// Limits are passed east first, then west; GetMeridianLimit reads them back without naming a
    /// message.
    /// </summary>
    [PublishResponse("ToMeridianLimitMessage")]
    DriverResponse<MeridianLimit> SetMeridianLimit(int east, int west);
    DriverResponse<MeridianLimit> GetMeridianLimit();
    [PublishResponse("ToElevationLimitMessage")]
    DriverResponse<ElevationLimit> SetElevationLimit(int lower, int higher);
    DriverResponse<ElevationLimit> GetElevationLimit();
    /// <summary>
    /// The Dec and RA backlash setters share ToBacklashMessage, so the message name alone does not
    /// tell the two axes apart.
    /// </summary>
    [PublishResponse("ToBacklashMessage")]
    DriverResponse<Backlash> SetDecBacklash(int value);
    DriverResponse<Backlash> GetDecBacklash();
    [PublishResponse("ToBacklashMessage")]
    DriverResponse<Backlash> SetRABacklash(int value);
    DriverResponse<Backlash> GetRABacklash();
    [PublishResponse("ToEnvironmentTemperatureMessage")]
    DriverResponse<Temperature> GetEnvironmentTemperature();
    /// <summary>
    /// This getter names ToElevationMessage, while GetElevation names no message.
    /// </summary>
    [PublishResponse("ToElevationMessage")]
    DriverResponse<Elevation> GetBarometricAltitude();
    [PublishResponse("ToPressureMessage")]
    DriverResponse<Pressure> GetPressure();
    DriverResponse<Leveller> GetLeveller();
    DriverResponse<AlignInitiator> BeginAlign(int stars);
    DriverResponse<AlignPoint> AddPoint();
    DriverResponse<AlignStore> StoreAlignment();
    DriverResponse<MountMode> SetMountMode(MountModes mode);
    DriverResponse<MountMode> GetMountMode();
    DriverResponse<MoveSpiral> MoveSpiral();
    DriverResponse<Hotspot> GetHostSpot();
    [PublishResponse("ToHotspotMessage")]
    DriverResponse<Hotspot> SetHostSpot(string ssid, string password);
    DriverResponse<AvailableWifiNetworks> ScanForWifiNetworks();
    DriverResponse<WifiInfo> ConnectToWifi(string ssid, string password);
    [PublishResponse("ToWifiStatusMessage")]
    DriverResponse<WifiStatus> GetCurrentWifiConnection();
    /// <summary>
    /// Subscribe is generic on the result type T: the callback receives a DriverResponse of T, and
    /// the call returns an EventSubscription over DomainEvent.
    /// </summary>
    EventSubscription<DomainEvent> Subscribe<T>(Action<DriverResponse<T>> action);
    DriverResponse<DriverState> Start();
    DriverResponse<DriverState> Stop();
    DriverResponse<Reboot> RebootDevice();
}
