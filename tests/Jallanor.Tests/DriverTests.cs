/*
 * Drives each group of NYX101 driver calls against the mount served by a shared MountFixture. Each
 * test checks both the values the driver returns and, through mount.Mount.Received, the exact
 * command text that was sent. IClassFixture gives every test in the class the same fixture, so
 * mount state carries from one test to the next. Some tests therefore put back the site, elevation
 * limit or tracking at the end. Calls return objects whose Result holds the parsed reply, and
 * calls that start motion are followed by WaitUntil until the mount reports the motion done.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Messages.Event;
using Jallanor.Messages.RJes.Exceptions;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jallanor.Tests
{
    /// <summary>
    /// Job 16: every driver member against the mount stand-in, through the driver DriverManager made.
    /// </summary>
    public class DriverTests : IClassFixture<MountFixture>
    {
        private readonly MountFixture mount;
        private readonly INYX101Driver driver;

        public DriverTests(MountFixture mount)
        {
            this.mount = mount;
            this.driver = mount.Driver;
        }

        /// <summary>
        /// Polls the condition every 100 ms and fails with "timed out" once the deadline has
        /// passed. The deadline is checked only after a false result, so a condition that becomes
        /// true in time always passes.
        /// </summary>
        private static void WaitUntil(Func<bool> condition, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < until, "timed out");
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void PositionAndTime()
        {
            // The altitude is computed here from the mount's own RA, Dec, sidereal time and
            // latitude, then compared with the altitude the mount reports, rounded to whole
            // degrees.
            var ra = driver.GetRightAscension().Result.AngleUnit.DecimalDegree;
            var dec = driver.GetDeclination().Result.AngleUnit.DecimalDegree;
            var lst = driver.GetSiderealTime().Result;
            var latitude = driver.GetLatitude().Result;
            var expected = Engine.Utilities.CoordinateConversions.ConvertRaDecToAltAz(
                new RightAscension(AngleUnit.FromDD(ra)), new Declination(AngleUnit.FromDD(dec)), lst, latitude);
            Assert.Equal(expected.Alt.AngleUnit.DecimalDegree, driver.GetAltitude().Result.AngleUnit.DecimalDegree, 0);

            driver.SetUTCOffset("+02:00");
            Assert.Equal(TimeSpan.FromHours(2), driver.GetUTCOffset().Result.Offset);
            // SetDate takes month, day and year, so 3, 5, 2027 reads back as month 3, day 5. It
            // reaches the mount as :SC 03/05/27# with a two-digit year.
            driver.SetDate(3, 5, 2027);
            driver.SetTime(21, 30, 0);
            var date = driver.GetDate().Result;
            Assert.Equal((3, 5, 2027), (date.Month, date.Day, date.Year));
            // Only hours and minutes are compared, because seconds may have moved on since
            // SetTime.
            Assert.Equal("21:30", driver.GetTime().Result.StandardFormat.Substring(0, 5));
            Assert.Contains(":SC 03/05/27#", mount.Mount.Received);
        }

        [Fact]
        public void Site()
        {
            // SetLatitude returns the parsed value. +40*26:46 is 40 + 26/60 + 46/3600 ≈ 40.4461
            // degrees, checked to three places.
            Assert.Equal("+40*26:46", driver.SetLatitude("+40*26:46").Result.AngleUnit.DMS.ToShortFormat());
            Assert.Equal(40.4461, driver.GetLatitude().Result.AngleUnit.DecimalDegree, 3);
            driver.SetLongitude("-079*58:56");
            // West longitude is negative: 79 + 58/60 + 56/3600 ≈ 79.9822, so the expected value is
            // -79.9822.
            Assert.Equal(-79.9822, driver.GetLongitude().Result.AngleUnit.DecimalDegree, 3);
            driver.SetElevation(367);
            Assert.Equal(367, driver.GetElevation().Result.Meters);
            // Leaves the site at fixed values, so tests that run after this one do not depend on
            // the coordinates set above.
            driver.SetLatitude("+51*28:38");
            driver.SetLongitude("-000*00:02");
        }

        [Fact]
        public void MotionAndHalt()
        {
            // 5 degrees per second is inside the range MoveSpeedRate accepts and must read back
            // unchanged.
            driver.SetMoveSpeedRate(5.0);
            Assert.Equal(5.0, driver.GetMoveSpeedRate().Result.DegreesPerSecond);
            driver.SetTracking(SwitchState.ON);
            var before = driver.GetDeclination().Result.AngleUnit.DecimalDegree;
            // Move keeps going until Halt. At 5 degrees per second for 600 ms, Dec should drop by
            // about 3 degrees, so the assertion below asks for more than 1.
            driver.Move(CardinalDirections.South);
            Thread.Sleep(600);
            driver.Halt();
            var after = driver.GetDeclination().Result.AngleUnit.DecimalDegree;
            // Reading again 300 ms after Halt proves the motion stopped: Dec must match the value
            // read right after Halt to three places.
            Thread.Sleep(300);
            Assert.True(after < before - 1);
            Assert.Equal(after, driver.GetDeclination().Result.AngleUnit.DecimalDegree, 3);

            // A 3600 ms north pulse reaches the mount zero-padded as :Mgn03600#, which is checked
            // below.
            driver.Pulse(CardinalDirections.North, 3600);
            driver.MoveSpiral();
            driver.Halt();
            driver.SetSlewRate(3);
            driver.SetGuideRate(1.0);
            Assert.Equal(1.0, driver.GetGuideRate().Result.Rate);
            Assert.Contains(":Mgn03600#", mount.Mount.Received);

            // Keeps the current RA and changes only Dec, to +60. Report shows IsSlewing at once,
            // and WaitUntil waits for it to clear.
            var target = new EquatorialCoordinates(driver.GetRightAscension().Result, Declination.FromString("+60*00:00"));
            driver.GoTo(target);
            Assert.True(driver.Report().Result.IsSlewing);
            WaitUntil(() => !driver.Report().Result.IsSlewing);
            Assert.Equal(60, driver.GetDeclination().Result.AngleUnit.DecimalDegree, 1);
            // Sync makes the mount report the given Dec, so the next read gives 61 even though no
            // slew was waited for.
            driver.Sync(new EquatorialCoordinates(target.RightAscension, Declination.FromString("+61*00:00")));
            Assert.Equal(61, driver.GetDeclination().Result.AngleUnit.DecimalDegree, 1);

            // The alt-az GoTo is checked on altitude only, to whole degrees.
            var horizon = new HorizontalCoordinates(Azimuth.FromString("180*00:00"), Altitude.FromString("+45*00:00"));
            driver.GoTo(horizon);
            WaitUntil(() => !driver.Report().Result.IsSlewing);
            Assert.Equal(45, driver.GetAltitude().Result.AngleUnit.DecimalDegree, 0);

            // SwapPierSide returns the new side, which must differ from the side reported before
            // the swap.
            var pier = driver.Report().Result.PierSide;
            Assert.NotEqual(pier, driver.SwapPierSide().Result);
        }

        [Fact]
        public void ParkAndHome()
        {
            // Parking is first reported as in progress and then as parked, so the test waits for
            // IsParked.
            driver.GoToPark();
            Assert.True(driver.Report().Result.IsParkingInProgress);
            WaitUntil(() => driver.Report().Result.IsParked);
            // A GoTo while parked is refused with a JallanorException whose DataError holds code
            // 2001 and a description mentioning parked.
            var refused = Assert.Throws<JallanorException>(() => driver.GoTo(new EquatorialCoordinates(
                RightAscension.FromString("00:00:00"), Declination.FromString("+80*00:00"))));
            Assert.Contains(refused.DataError, e => e.Code == "2001" && e.Description.Contains("parked"));

            // UnPark takes effect at once: the very next report is not parked.
            driver.UnPark();
            Assert.False(driver.Report().Result.IsParked);
            driver.GoToHomePosition();
            WaitUntil(() => driver.Report().Result.IsAtHomePosition);
            // After SetPark at the home position, the stored park azimuth must match home's
            // azimuth to whole degrees.
            var home = driver.GetHomePosition().Result.HorizontalCoordinates;
            Assert.Equal(home.Altitude.AngleUnit.DecimalDegree, driver.GetAltitude().Result.AngleUnit.DecimalDegree, 0);
            driver.SetHomePosition();
            driver.SetPark();
            Assert.Equal(home.Azimuth.AngleUnit.DecimalDegree, driver.GetPark().Result.HorizontalCoordinates.Azimuth.AngleUnit.DecimalDegree, 0);
        }

        [Fact]
        public void Tracking()
        {
            // King rate, tracking and refraction compensation must all show in one aggregate
            // report. The last lines turn tracking off and return the rate to sidereal for tests
            // that run later.
            driver.SetTrackingRate(TrackingRates.King);
            driver.SetTracking(SwitchState.ON);
            driver.SetRefractionCompensation(SwitchState.ON);
            var report = driver.Report().Result;
            Assert.True(report.IsTracking && report.DoesRefractionComp);
            Assert.Equal(TrackingRates.King, report.TrackingRate.Rate);
            driver.SetTracking(SwitchState.OFF);
            driver.SetRefractionCompensation(SwitchState.OFF);
            driver.SetTrackingRate(TrackingRates.Sidereal);
            Assert.False(driver.Report().Result.IsTracking);
        }

        [Fact]
        public void LimitsAndBacklash()
        {
            // East and West are compared as a pair, each taken from a separate GetMeridianLimit
            // call.
            driver.SetMeridianLimit(-20, 30);
            Assert.Equal((-20, 30), (driver.GetMeridianLimit().Result.East, driver.GetMeridianLimit().Result.West));
            driver.SetElevationLimit(5, 80);
            Assert.Equal((5, 80), (driver.GetElevationLimit().Result.Lower, driver.GetElevationLimit().Result.Higher));
            driver.SetDecBacklash(55);
            driver.SetRABacklash(65);
            Assert.Equal((55, 65), (driver.GetDecBacklash().Result.Value, driver.GetRABacklash().Result.Value));
            // Leaves a wider elevation range than 5 to 80 for tests that run after this one.
            driver.SetElevationLimit(-10, 85);
        }

        [Fact]
        public void Alignment()
        {
            // Each alignment step returns a status whose Result must be true. Storing again right
            // after a store is refused with JallanorException.
            Assert.True(driver.BeginAlign(2).Result.Status.Result);
            Assert.True(driver.AddPoint().Result.Status.Result);
            Assert.True(driver.StoreAlignment().Result.Status.Result);
            Assert.Throws<JallanorException>(() => driver.StoreAlignment());
        }

        [Fact]
        public void MountModeAndReboot()
        {
            // GermanEquatorial reads back as Equatorial, so the mode set and the mode reported are
            // not always the same value.
            driver.SetMountMode(MountModes.AltAz);
            Assert.Equal(MountModes.AltAz, driver.GetMountMode().Result.Mode);
            driver.SetMountMode(MountModes.GermanEquatorial);
            Assert.Equal(MountModes.Equatorial, driver.GetMountMode().Result.Mode);
            // The reset is awaited with WaitUntil, so it may reach the mount after RebootDevice
            // returns.
            driver.RebootDevice();
            Assert.Contains(":SXEM,3#", mount.Mount.Received);
            WaitUntil(() => mount.Mount.Received.Contains(":ERESET#"));
        }

        [Fact]
        public void SensorsAndLeveller()
        {
            // Setting the mount's temperature directly shows that the driver returns the value the
            // mount currently reports.
            mount.Mount.Temperature = -3.5;
            Assert.Equal(-3.5, driver.GetEnvironmentTemperature().Result.Value);
            Assert.Equal(1013.2, driver.GetPressure().Result.hPa);
            Assert.Equal(120, driver.GetBarometricAltitude().Result.Meters);
            var leveller = driver.GetLeveller().Result;
            Assert.Equal((0.52, -1.10), (leveller.Pitch, leveller.Roll));
        }

        [Fact]
        public void HotspotAndWifi()
        {
            // The SSID and password are set together, and only the SSID is read back.
            driver.SetHostSpot("Observatory", "starlight42");
            Assert.Equal("Observatory", driver.GetHostSpot().Result.SSID);
            Assert.False(driver.GetCurrentWifiConnection().Result.Connected);
            // Scan results must keep the order in which the mount lists the networks.
            Assert.Equal(new[] { "Home", "Cafe" }, driver.ScanForWifiNetworks().Result.Networks.Select(n => n.SSID));
            Assert.Equal(-40, driver.ConnectToWifi("Home", "secret123").Result.SignalStrength);
            // An SSID that is not among the scanned networks is refused. Afterwards the Home
            // connection shows as connected and secure.
            Assert.Throws<JallanorException>(() => driver.ConnectToWifi("Nowhere", "secret123"));
            var status = driver.GetCurrentWifiConnection().Result;
            Assert.True(status.Connected && status.WifiInfo.IsSecure);
        }

        [Fact]
        public void FirmwareAcknowledgeCustomCommandAndChannelInfo()
        {
            Assert.Equal(new Version(1, 2, 0), driver.GetFirmwareVersion().Result);
            Assert.True(driver.Ack().Result);
            // SendCustomCommand passes the raw command text through and returns the mount's raw
            // reply, trailing # included.
            Assert.Equal("NYX-101#", driver.SendCustomCommand(":GVP#").Result.Response);
            var channels = driver.GetChannelInfo().Result;
            // Only one channel is listed, and it is the active one, of type TCP_WIFI.
            Assert.Equal("TCP_WIFI", channels.ActiveChannel.ChannelType);
            Assert.Single(channels.Channels);
            Assert.Equal("NYX101", driver.Response(1).Name);
        }

        [Fact]
        public void PolledResponsesReachSubscribers()
        {
            var reports = new BlockingCollection<DriverResponse<NYX101AggregateReport>>();
            // The test requests no report, so an aggregate report arriving within three seconds
            // shows that polled responses reach subscribers. Each response carries the fixture's
            // device key.
            var subscription = driver.Subscribe<NYX101AggregateReport>(reports.Add);
            Assert.True(reports.TryTake(out var report, 3000));
            Assert.Equal(mount.DeviceKey, report.UniqueKey);
            // The subscription is removed through the fixture's event service, not through the
            // driver.
            mount.Events.Unsubscribe(subscription);

            var latitudes = new BlockingCollection<DriverResponse<Latitude>>();
            // Setting the latitude publishes the reply to Latitude subscribers, but GetLatitude
            // does not, so no second response may arrive within 300 ms.
            driver.Subscribe<Latitude>(latitudes.Add);
            driver.SetLatitude("+51*28:38");
            Assert.True(latitudes.TryTake(out var latitude, 3000));
            Assert.Equal(51, latitude.Result.AngleUnit.DMS.Degree);
            driver.GetLatitude();
            Assert.False(latitudes.TryTake(out _, 300));
        }

        [Fact]
        public void RefusalsAndBadInput()
        {
            // Counting first lets the check below look only at commands sent during this test.
            var sent = mount.Mount.Received.Count;
            // Each call carries a value outside the accepted range and must throw before anything
            // is sent. Assert.Throws<Exception> passes only if the thrown type is exactly
            // System.Exception, not a subtype.
            Assert.Throws<Exception>(() => driver.SetElevationLimit(-40, 85));
            Assert.Throws<Exception>(() => driver.SetLatitude("+91*00:00"));
            Assert.Throws<Exception>(() => driver.Pulse(CardinalDirections.East, 100000));
            Assert.Throws<Exception>(() => driver.SetGuideRate(0.3));
            // None of the refused calls' command prefixes may appear among the commands sent since
            // the count was taken.
            Assert.DoesNotContain(mount.Mount.Received.Skip(sent), c => c.StartsWith(":Sh") || c.StartsWith(":St") || c.StartsWith(":Mg") || c.StartsWith(":R"));

            var manager = mount.Services.GetRequiredService<DriverManager>();
            // A key with no driver gives code 1101. Asking for a driver as a type it does not
            // implement gives 1102.
            var unknown = Assert.Throws<JallanorException>(() => manager.GetDriver<INYX101Driver>(Guid.NewGuid()));
            Assert.Equal("1101", unknown.DataError.Single().Code);
            var wrongType = Assert.Throws<JallanorException>(() => manager.GetDriver<string>(mount.DeviceKey));
            Assert.Equal("1102", wrongType.DataError.Single().Code);
        }
    }
}
