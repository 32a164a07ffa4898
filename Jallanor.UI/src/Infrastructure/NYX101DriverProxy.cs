/*
 * Wraps one NYX101 driver so that every call from the UI passes through a single error handler.
 * The constructor takes the first driver instance from the factory, and each public method hands a
 * lambda that calls the driver method of the same name to ExceptionHandler, which returns the
 * driver's response unchanged. When the driver throws a JallanorException, the handler joins the
 * descriptions of the reported errors, vibrates the device briefly, shows them through the alert
 * service, and then rethrows. Every call is synchronous, so the caller's thread waits for the
 * driver to answer.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Jallanor.CoreServices.Abstractions;
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Messages.RJes.Exceptions;
using System;
using System.Text;

namespace Jallanor.UI.Infrastructure
{
    /// <summary>
    /// The proxy's only state is the driver and the alert service, both set in the constructor and
    /// never reassigned.
    /// </summary>
    public class NYX101DriverProxy : INYX101DriverProxy
    {
        /// <summary>
        /// Every forwarding method below calls through this one instance.
        /// </summary>
        private readonly INYX101Driver driver;
        private readonly IAlertService alertService;

        public NYX101DriverProxy(DriverFactory<INYX101Driver> driverFactory, IAlertService alertService)
        {
            // The instance is taken from the factory once, here, so all later calls go to the same
            // driver object.
            driver = driverFactory.FirstInstance();
            this.alertService = alertService;
        }
        private void DisplayAlert(string title, string message, string cancel = "OK")
        {
            // Dispatch queues the work on the main page's dispatcher, so the alert is raised on
            // the UI thread even when this method is called from another thread.
            Application.Current.MainPage.Dispatcher.Dispatch(() =>
            {
                // The Task returned by DisplayAlert is not awaited, so the queued work ends
                // without waiting for the user to close the alert.
                Application.Current.MainPage.DisplayAlert(title, message, cancel);
            });
        }
        /// <summary>
        /// Only JallanorException is intercepted. Any other exception type reaches the caller untouched,
        /// with no alert or vibration. On success the driver's response is returned as is.
        /// </summary>
        private TResult ExceptionHandler<TResult>(Func<TResult> action)
        {
            try
            {
                // Success path: the driver's response goes back to the caller without being
                // inspected.
                return action();
            }
            catch (JallanorException exception)
            {
                try
                {
                    // The alert body is built from the exception's error list before any feedback
                    // is given to the user.
                    StringBuilder sb = new StringBuilder();
                    // If DataError has no entries, or only entries that are skipped, the builder
                    // stays empty and the alert is still shown with an empty message. For example,
                    // entries coded "0000" and another code with descriptions "A" and "B" produce
                    // just "B" followed by a line break.
                    foreach (ExceptionMessage msg in exception.DataError)
                    {
                        // This is exact string equality, so only a code of precisely "0000" is
                        // left out of the message; any other spelling of the code is included.
                        if (msg.Code != "0000")
                        {
                            // AppendLine puts each description on its own line, so the finished
                            // text ends with a line break.
                            sb.AppendLine(msg.Description);
                        }
                    }
                    // A 25 ms vibration comes before the alert, giving haptic feedback as the
                    // error is reported.
                    Vibration.Default.Vibrate(TimeSpan.FromMilliseconds(25));
                    // The alert goes through the injected alert service with a fixed "Error" title
                    // and "OK" button.
                    alertService.ShowAlert("Error", sb.ToString(), "OK");
                }
                catch (Exception)
                {
                    // If vibrating or showing the alert throws, that exception leaves the method
                    // in place of the JallanorException.
                    throw;
                }
                // The original JallanorException is raised again after the alert, so every proxy method
                // still fails for its caller.
                throw exception;
            }
        }
        public DriverResponse<Reboot> RebootDevice()
        {
            // Every public method follows this same pattern: the call is deferred in a lambda so
            // ExceptionHandler can run it inside its try block.
            return ExceptionHandler(() => driver.RebootDevice());
        }

        public DriverResponse<DriverState> Start()
        {
            return ExceptionHandler(() => driver.Start());
        }

        public DriverResponse<DriverState> Stop()
        {
            return ExceptionHandler(() => driver.Stop());
        }

        /// <summary>
        /// The callback is handed to the driver without a wrapper. Only exceptions thrown during
        /// the Subscribe call itself pass through ExceptionHandler, not ones raised by later
        /// invocations of the callback.
        /// </summary>
        public EventSubscription<DomainEvent> Subscribe<T>(Action<DriverResponse<T>> action)
        {
            return ExceptionHandler(() => driver.Subscribe<T>(action));
        }

        public DriverResponse<AlignPoint> AddPoint()
        {
            return ExceptionHandler(() => driver.AddPoint());
        }

        public DriverResponse<AlignInitiator> BeginAlign(int stars)
        {
            // The star count is forwarded without any check here, so any range rule is up to the
            // driver.
            return ExceptionHandler(() => driver.BeginAlign(stars));
        }

        public DriverResponse<WifiInfo> ConnectToWifi(string ssid, string password)
        {
            // The credentials are passed through unchanged; the alert shows only the error
            // descriptions taken from the exception.
            return ExceptionHandler(() => driver.ConnectToWifi(ssid, password));
        }

        public DriverResponse<Altitude> GetAltitude()
        {
            return ExceptionHandler(() => driver.GetAltitude());
        }

        public DriverResponse<Azimuth> GetAzimuth()
        {
            return ExceptionHandler(() => driver.GetAzimuth());
        }

        public DriverResponse<Elevation> GetBarometricAltitude()
        {
            return ExceptionHandler(() => driver.GetBarometricAltitude());
        }

        public DriverResponse<WifiStatus> GetCurrentWifiConnection()
        {
            return ExceptionHandler(() => driver.GetCurrentWifiConnection());
        }

        public DriverResponse<Date> GetDate()
        {
            return ExceptionHandler(() => driver.GetDate());
        }

        public DriverResponse<Backlash> GetDecBacklash()
        {
            return ExceptionHandler(() => driver.GetDecBacklash());
        }

        public DriverResponse<Declination> GetDeclination()
        {
            return ExceptionHandler(() => driver.GetDeclination());
        }

        public DriverResponse<Elevation> GetElevation()
        {
            return ExceptionHandler(() => driver.GetElevation());

        }

        public DriverResponse<ElevationLimit> GetElevationLimit()
        {
            return ExceptionHandler(() => driver.GetElevationLimit());
        }

        public DriverResponse<Temperature> GetEnvironmentTemperature()
        {
            return ExceptionHandler(() => driver.GetEnvironmentTemperature());
        }

        public DriverResponse<GuideRate> GetGuideRate()
        {
            return ExceptionHandler(() => driver.GetGuideRate());
        }

        public DriverResponse<CelestialCoordinates> GetHomePosition()
        {
            return ExceptionHandler(() => driver.GetHomePosition());
        }

        public DriverResponse<Hotspot> GetHostSpot()
        {
            return ExceptionHandler(() => driver.GetHostSpot());
        }

        public DriverResponse<Latitude> GetLatitude()
        {
            return ExceptionHandler(() => driver.GetLatitude());
        }

        public DriverResponse<Leveller> GetLeveller()
        {
            return ExceptionHandler(() => driver.GetLeveller());
        }

        public DriverResponse<Longitude> GetLongitude()
        {
            return ExceptionHandler(() => driver.GetLongitude());
        }

        public DriverResponse<MeridianLimit> GetMeridianLimit()
        {
            return ExceptionHandler(() => driver.GetMeridianLimit());
        }

        public DriverResponse<MountMode> GetMountMode()
        {
            return ExceptionHandler(() => driver.GetMountMode());
        }

        public DriverResponse<MoveSpeedRate> GetMoveSpeedRate()
        {
            return ExceptionHandler(() => driver.GetMoveSpeedRate());
        }

        public DriverResponse<CelestialCoordinates> GetPark()
        {
            return ExceptionHandler(() => driver.GetPark());
        }

        public DriverResponse<Pressure> GetPressure()
        {
            return ExceptionHandler(() => driver.GetPressure());
        }

        public DriverResponse<Backlash> GetRABacklash()
        {
            return ExceptionHandler(() => driver.GetRABacklash());
        }

        public DriverResponse<RightAscension> GetRightAscension()
        {
            return ExceptionHandler(() => driver.GetRightAscension());
        }

        public DriverResponse<SiderealTime> GetSiderealTime()
        {
            return ExceptionHandler(() => driver.GetSiderealTime());
        }

        public DriverResponse<Time> GetTime()
        {
            return ExceptionHandler(() => driver.GetTime());
        }

        public DriverResponse<UTCOffset> GetUTCOffset()
        {
            return ExceptionHandler(() => driver.GetUTCOffset());
        }

        public DriverResponse<HorizontalCoordinates> GoTo(HorizontalCoordinates coordinates)
        {
            // This overload and the next are chosen by the compile-time type of the argument,
            // horizontal or equatorial.
            return ExceptionHandler(() => driver.GoTo(coordinates));
        }

        public DriverResponse<EquatorialCoordinates> GoTo(EquatorialCoordinates coordinates)
        {
            return ExceptionHandler(() => driver.GoTo(coordinates));
        }

        public DriverResponse<CelestialCoordinates> GoToHomePosition()
        {
            return ExceptionHandler(() => driver.GoToHomePosition());
        }

        public DriverResponse<CelestialCoordinates> GoToPark()
        {
            return ExceptionHandler(() => driver.GoToPark());
        }

        public DriverResponse<CelestialCoordinates> Halt()
        {
            // Like every other command, a failed halt shows the alert and then rethrows, so
            // callers must still handle the exception.
            return ExceptionHandler(() => driver.Halt());
        }

        public DriverResponse<CardinalDirection> Move(CardinalDirections direction)
        {
            return ExceptionHandler(() => driver.Move(direction));
        }

        public DriverResponse<MoveSpiral> MoveSpiral()
        {
            return ExceptionHandler(() => driver.MoveSpiral());
        }
        public DriverResponse<Pulse> Pulse(CardinalDirections direction, int value)
        {
            // The pulse value is forwarded as given, with no sign or range check at this layer.
            return ExceptionHandler(() => driver.Pulse(direction, value));
        }
        public DriverResponse<NYX101AggregateReport> Report()
        {
            return ExceptionHandler(() => driver.Report());
        }

        public DriverResponse<AvailableWifiNetworks> ScanForWifiNetworks()
        {
            return ExceptionHandler(() => driver.ScanForWifiNetworks());
        }

        public DriverResponse<Date> SetDate(int month, int day, int year)
        {
            // The arguments are forwarded in month, day, year order, matching the driver call
            // exactly.
            return ExceptionHandler(() => driver.SetDate(month, day, year));
        }

        public DriverResponse<Backlash> SetDecBacklash(int value)
        {
            return ExceptionHandler(() => driver.SetDecBacklash(value));
        }

        public DriverResponse<Elevation> SetElevation(int meters)
        {
            return ExceptionHandler(() => driver.SetElevation(meters));
        }

        public DriverResponse<ElevationLimit> SetElevationLimit(int lower, int higher)
        {
            // No check is made here that lower is below higher; the pair goes to the driver as
            // given.
            return ExceptionHandler(() => driver.SetElevationLimit(lower, higher));
        }

        public DriverResponse<GuideRate> SetGuideRate(double rate)
        {
            return ExceptionHandler(() => driver.SetGuideRate(rate));
        }

        public DriverResponse<CelestialCoordinates> SetHomePosition()
        {
            return ExceptionHandler(() => driver.SetHomePosition());
        }

        public DriverResponse<Hotspot> SetHostSpot(string ssid, string password)
        {
            return ExceptionHandler(() => driver.SetHostSpot(ssid, password));
        }

        public DriverResponse<Latitude> SetLatitude(string value)
        {
            // The latitude stays a string and is not parsed or validated by the proxy.
            return ExceptionHandler(() => driver.SetLatitude(value));
        }

        public DriverResponse<Longitude> SetLongitude(string value)
        {
            return ExceptionHandler(() => driver.SetLongitude(value));
        }

        public DriverResponse<MeridianLimit> SetMeridianLimit(int east, int west)
        {
            return ExceptionHandler(() => driver.SetMeridianLimit(east, west));
        }

        public DriverResponse<MountMode> SetMountMode(MountModes mode)
        {
            return ExceptionHandler(() => driver.SetMountMode(mode));
        }

        public DriverResponse<MoveSpeedRate> SetMoveSpeedRate(double degreesPerSecond)
        {
            // The rate is a double in degrees per second and is passed on without rounding.
            return ExceptionHandler(() => driver.SetMoveSpeedRate(degreesPerSecond));
        }

        public DriverResponse<CelestialCoordinates> SetPark()
        {
            return ExceptionHandler(() => driver.SetPark());
        }

        public DriverResponse<Backlash> SetRABacklash(int value)
        {
            return ExceptionHandler(() => driver.SetRABacklash(value));
        }

        public DriverResponse<RefractionCompensation> SetRefractionCompensation(SwitchState state)
        {
            return ExceptionHandler(() => driver.SetRefractionCompensation(state));
        }

        public DriverResponse<SlewRate> SetSlewRate(int rate)
        {
            return ExceptionHandler(() => driver.SetSlewRate(rate));
        }

        public DriverResponse<Time> SetTime(int hour, int minute, int second)
        {
            // Hour, minute and second are forwarded as separate integers with no range check here.
            return ExceptionHandler(() => driver.SetTime(hour, minute, second));
        }

        public DriverResponse<Tracking> SetTracking(SwitchState state)
        {
            return ExceptionHandler(() => driver.SetTracking(state));
        }

        public DriverResponse<TrackingRate> SetTrackingRate(TrackingRates mode)
        {
            return ExceptionHandler(() => driver.SetTrackingRate(mode));
        }

        public DriverResponse<UTCOffset> SetUTCOffset(string value)
        {
            return ExceptionHandler(() => driver.SetUTCOffset(value));
        }

        public DriverResponse<AlignStore> StoreAlignment()
        {
            return ExceptionHandler(() => driver.StoreAlignment());
        }

        public DriverResponse<PierDirections> SwapPierSide()
        {
            return ExceptionHandler(() => driver.SwapPierSide());
        }

        public DriverResponse<EquatorialCoordinates> Sync(EquatorialCoordinates coordinates)
        {
            // A sync failure follows the same alert-then-rethrow path as a GoTo.
            return ExceptionHandler(() => driver.Sync(coordinates));
        }

        public DriverResponse<CelestialCoordinates> UnPark()
        {
            return ExceptionHandler(() => driver.UnPark());
        }

        /// <summary>
        /// Goes through the same error handling as the device commands, so a JallanorException raised
        /// while the driver builds the response also shows an alert.
        /// </summary>
        public DriverResponse<TResult> Response<TResult>(TResult result)
        {
            // The value is passed to the driver to be wrapped, so a JallanorException raised while
            // building the response still triggers the alert.
            return ExceptionHandler(() => driver.Response(result));
        }

        /// <summary>
        /// The command text is sent verbatim. Any error the device reports comes back as a
        /// JallanorException through ExceptionHandler.
        /// </summary>
        public DriverResponse<CustomCommand> SendCustomCommand(string cmd)
        {
            return ExceptionHandler(() => driver.SendCustomCommand(cmd));
        }

        public DriverResponse<bool> Ack()
        {
            // A failure here shows the alert and rethrows like the other commands.
            return ExceptionHandler(() => driver.Ack());
        }

        public DriverResponse<Version> GetFirmwareVersion()
        {
            // The driver method is passed as a method group rather than a lambda. Because the
            // field is readonly, this binds the same instance the lambda form would.
            return ExceptionHandler(driver.GetFirmwareVersion);
        }
        public DriverResponse<ChannelInfoStatus> GetChannelInfo()
        {
            // Same method-group form as above, so a JallanorException here still ends in the
            // vibration, the alert and the rethrow.
            return ExceptionHandler(driver.GetChannelInfo);
        }
    }
}
