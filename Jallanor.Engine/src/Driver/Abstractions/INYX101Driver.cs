/*
 * Lists the operations of the NYX101 driver on top of IStandardDriver: position and site queries,
 * slewing, parking, tracking, limits, backlash, sensors, alignment and Wi-Fi setup. Every
 * operation returns a DriverResponse wrapping a typed result, and setters mostly return the same
 * type as their getter. Members marked with PublishResponse name a conversion in Messages. Whether
 * a member is marked can differ between a getter and its setter; for example, SetGuideRate is
 * marked and GetGuideRate is not.
 */
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Messages;

namespace Jallanor.Engine.Driver.Abstractions
{
    public interface INYX101Driver: IStandardDriver
    {
        /// <summary>
        /// The altitude, azimuth, declination, right ascension, sidereal time and time getters are
        /// marked; the date, elevation and site getters are not.
        /// </summary>
        [PublishResponse(nameof(Messages.ToAltitudeMessage))]
        DriverResponse<Altitude> GetAltitude();

        [PublishResponse(nameof(Messages.ToAzimuthMessage))]
        DriverResponse<Azimuth> GetAzimuth();

        DriverResponse<Date> GetDate();

        [PublishResponse(nameof(Messages.ToDeclinationMessage))]
        DriverResponse<Declination> GetDeclination();

        DriverResponse<Elevation> GetElevation();

        DriverResponse<GuideRate> GetGuideRate();

        [PublishResponse(nameof(Messages.ToGuideRateMessage))]
        DriverResponse<GuideRate> SetGuideRate(double rate);

        /// <summary>
        /// Home and park positions come back as CelestialCoordinates, as do GoToHomePosition, Halt,
        /// GoToPark, SetHomePosition, SetPark and UnPark.
        /// </summary>
        DriverResponse<CelestialCoordinates> GetHomePosition();
        DriverResponse<Latitude> GetLatitude();
        DriverResponse<Longitude> GetLongitude();
        DriverResponse<CelestialCoordinates> GetPark();

        [PublishResponse(nameof(Messages.ToRightAscensionMessage))]
        DriverResponse<RightAscension> GetRightAscension();

        [PublishResponse(nameof(Messages.ToSiderealTimeMessage))]
        DriverResponse<SiderealTime> GetSiderealTime();

        /// <summary>
        /// GetTime and SetTime name the same ToTimeMessage conversion.
        /// </summary>
        [PublishResponse(nameof(Messages.ToTimeMessage))]
        DriverResponse<Time> GetTime();

        DriverResponse<UTCOffset> GetUTCOffset();
        DriverResponse<UTCOffset> SetUTCOffset(string value);
        /// <summary>
        /// Overloaded on the coordinate type; each overload returns the same coordinate type it was
        /// given.
        /// </summary>
        DriverResponse<HorizontalCoordinates> GoTo(HorizontalCoordinates coordinates);
        DriverResponse<EquatorialCoordinates> GoTo(EquatorialCoordinates coordinates);
        DriverResponse<CelestialCoordinates> GoToHomePosition();
        DriverResponse<CelestialCoordinates> Halt();
        DriverResponse<CardinalDirection> Move(CardinalDirections direction);
        DriverResponse<CelestialCoordinates> GoToPark();
        DriverResponse<Pulse> Pulse(CardinalDirections direction, int value);

        /// <summary>
        /// Returns one NYX101AggregateReport rather than separate values.
        /// </summary>
        [PublishResponse(nameof(Messages.ToNYX101AggregateReportMessage))]
        DriverResponse<NYX101AggregateReport> Report();
        DriverResponse<Date> SetDate(int month, int day, int year);
        DriverResponse<Elevation> SetElevation(int meters);
        DriverResponse<CelestialCoordinates> SetHomePosition();

        /// <summary>
        /// Latitude and longitude are set from strings, and these setters are marked while their
        /// getters are not.
        /// </summary>
        [PublishResponse(nameof(Messages.ToLatitudeMessage))]
        DriverResponse<Latitude> SetLatitude(string value);

        [PublishResponse(nameof(Messages.ToLongitudeMessage))]
        DriverResponse<Longitude> SetLongitude(string value);

        DriverResponse<MoveSpeedRate> GetMoveSpeedRate();

        [PublishResponse(nameof(Messages.ToMoveSpeedRateMessage))]
        DriverResponse<MoveSpeedRate> SetMoveSpeedRate(double degreesPerSecond);

        DriverResponse<CelestialCoordinates> SetPark();

        [PublishResponse(nameof(Messages.ToTimeMessage))]
        DriverResponse<Time> SetTime(int hour, int minute, int second);

        /// <summary>
        /// Tracking and refraction compensation are switched with SwitchState OFF or ON.
        /// </summary>
        DriverResponse<Tracking> SetTracking(SwitchState state);
        DriverResponse<RefractionCompensation> SetRefractionCompensation(SwitchState state);
        DriverResponse<TrackingRate> SetTrackingRate(TrackingRates mode);
        DriverResponse<EquatorialCoordinates> Sync(EquatorialCoordinates coordinates);
        DriverResponse<CelestialCoordinates> UnPark();
        DriverResponse<PierDirections> SwapPierSide();
        DriverResponse<SlewRate> SetSlewRate(int rate);

        /// <summary>
        /// Each limit is set with two ints, east and west or lower and higher, and only the setters
        /// are marked.
        /// </summary>
        [PublishResponse(nameof(Messages.ToMeridianLimitMessage))]
        DriverResponse<MeridianLimit> SetMeridianLimit(int east, int west);
        DriverResponse<MeridianLimit> GetMeridianLimit();

        [PublishResponse(nameof(Messages.ToElevationLimitMessage))]
        DriverResponse<ElevationLimit> SetElevationLimit(int lower, int higher);
        DriverResponse<ElevationLimit> GetElevationLimit();

        /// <summary>
        /// The declination and RA backlash setters both name ToBacklashMessage, so the conversion
        /// name alone does not tell which axis changed.
        /// </summary>
        [PublishResponse(nameof(Messages.ToBacklashMessage))]
        DriverResponse<Backlash> SetDecBacklash(int value);
        DriverResponse<Backlash> GetDecBacklash();
        [PublishResponse(nameof(Messages.ToBacklashMessage))]
        DriverResponse<Backlash> SetRABacklash(int value);
        DriverResponse<Backlash> GetRABacklash();


        [PublishResponse(nameof(Messages.ToEnvironmentTemperatureMessage))]
        DriverResponse<Temperature> GetEnvironmentTemperature();
        /// <summary>
        /// Returns Elevation and is marked with ToElevationMessage, while GetElevation returns the
        /// same type unmarked.
        /// </summary>
        [PublishResponse(nameof(Messages.ToElevationMessage))]
        DriverResponse<Elevation> GetBarometricAltitude();
        [PublishResponse(nameof(Messages.ToPressureMessage))]
        DriverResponse<Pressure> GetPressure();
        DriverResponse<Leveller> GetLeveller();
        DriverResponse<AlignInitiator> BeginAlign(int stars);
        DriverResponse<AlignPoint> AddPoint();
        DriverResponse<AlignStore> StoreAlignment();

        DriverResponse<MountMode> SetMountMode(MountModes mode);
        DriverResponse<MountMode> GetMountMode();

        DriverResponse<MoveSpiral> MoveSpiral();
        DriverResponse<Hotspot> GetHostSpot();

        /// <summary>
        /// Setting the hotspot and reading the current Wi-Fi connection are marked; scanning and
        /// connecting are not.
        /// </summary>
        [PublishResponse(nameof(Messages.ToHotspotMessage))]
        DriverResponse<Hotspot> SetHostSpot(string ssid, string password);
        DriverResponse<AvailableWifiNetworks> ScanForWifiNetworks();
        DriverResponse<WifiInfo> ConnectToWifi(string ssid, string password);

        [PublishResponse(nameof(Messages.ToWifiStatusMessage))]
        DriverResponse<WifiStatus> GetCurrentWifiConnection();
    }
}
