/*
 * Checks engine rules that need no mount: parsing and formatting of angles and coordinates within
 * their bounds, and the command text built by value classes along with the values they refuse. It
 * also covers exception message formatting, aggregate status parsing, coordinate conversion, and
 * the managers that merge device locators, hold drivers by key and route domain events. The
 * locator test uses a private subclass of BaseDeviceLocator whose Connect and Disconnect raise the
 * base events on demand, so the manager can be driven without hardware.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Jallanor.CoreServices.Logging;
using Jallanor.CoreServices.MessageBus;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.Engine.Utilities;
using Jallanor.Messages.Event;
using Jallanor.Messages.RJes.Exceptions;
using Xunit;

namespace Jallanor.Tests
{
    public class EngineRulesTests
    {
        /// <summary>
        /// Degree text may use * or : after the degrees, may omit seconds, may have fractional
        /// seconds and may carry a sign. -00*30:00 gives -0.5, so a minus on zero degrees still
        /// makes the whole angle negative.
        /// </summary>
        [Theory]
        [InlineData("+45*30:00", 45.5)]
        [InlineData("-10*20", -10.0 - 20 / 60.0)]
        [InlineData("-00*30:00", -0.5)]
        [InlineData("45:30:00", 45.5)]
        [InlineData("123*45:30.5", 123 + 45 / 60.0 + 30.5 / 3600)]
        public void AngleUnitReadsDegreeForms(string text, double degrees)
        {
            Assert.Equal(degrees, AngleUnit.FromDMS(text).DecimalDegree, 9);
        }

        [Fact]
        public void AngleUnitReadsAndWritesHours()
        {
            // An hour is 15 degrees, so 05:30:00 is 5.5 h or 82.5 degrees, and 6.5 h is 97.5
            // degrees. The hour reader also accepts the degree form +05*55:08.
            Assert.Equal(82.5, AngleUnit.FromHMS("05:30:00").DecimalDegree, 9);
            Assert.Equal(5 + 55 / 60.0 + 8 / 3600.0, AngleUnit.FromHMS("+05*55:08").DecimalHours, 9);
            Assert.Equal(97.5, AngleUnit.FromDH(6.5).DecimalDegree);
            Assert.Equal("06:30:00", AngleUnit.FromDH(6.5).HMS.ToShortFormat());
            // -12.5 degrees formats as -12*30:00, with the sign in front.
            Assert.Equal("-12*30:00", AngleUnit.FromDD(-12.5).DMS.ToShortFormat());
        }

        /// <summary>
        /// A minutes field of 75 is refused just like text that is not a number, empty or null.
        /// </summary>
        [Theory]
        [InlineData("abc")]
        [InlineData("45*75:00")]
        [InlineData("")]
        [InlineData(null)]
        public void AngleUnitRefusesBadText(string text)
        {
            Assert.Throws<FormatException>(() => AngleUnit.FromDMS(text));
        }

        [Fact]
        public void CoordinatesKeepTheirBounds()
        {
            // Bounds are inclusive: +90 latitude and 24:00:00 RA (360 degrees) are accepted, while
            // values just past a bound throw. A longitude given without a sign is written back
            // with +.
            Assert.Equal(90, Latitude.FromString("+90*00:00").AngleUnit.DecimalDegree);
            Assert.Throws<Exception>(() => Declination.FromString("+91*00:00"));
            Assert.Equal(360, RightAscension.FromString("24:00:00").AngleUnit.DecimalDegree);
            Assert.Throws<Exception>(() => RightAscension.FromString("24:00:01"));
            Assert.Throws<Exception>(() => Longitude.FromString("-180*00:01"));
            Assert.Throws<Exception>(() => Altitude.FromString("-90*00:01"));
            Assert.Equal("+127*00:00", Longitude.FromString("127*00:00").ToString());
        }

        [Fact]
        public void CommandClassesCheckRangesAndFrameCommands()
        {
            // GuideRate accepts only certain values: 0.5 is framed as :R1# and 0.25 parses, while
            // 0.3 throws.
            Assert.Equal(":R1#", new GuideRate(0.5).ToCommand());
            Assert.Equal(0.25, GuideRate.FromString("0.25").Rate);
            Assert.Throws<Exception>(() => new GuideRate(0.3));

            // Pulse durations are written as five zero-padded digits, so 250 becomes 00250. 100000
            // needs six digits and is refused.
            Assert.Equal(":Mgn00250#", new Pulse(CardinalDirections.North, 250).ToCommand());
            Assert.Throws<Exception>(() => new Pulse(CardinalDirections.West, 100000));

            // The trailing * in limit text is accepted. A lower limit of -31 and an upper limit of
            // 59 are both out of range.
            var limit = ElevationLimit.FromString("-10*", "85*");
            Assert.Equal((":Sh-10#", ":So85#"), (limit.ToLowerLimitCommand(), limit.ToHigherLimitCommand()));
            Assert.Throws<Exception>(() => new ElevationLimit(-31, 85));
            Assert.Throws<Exception>(() => new ElevationLimit(0, 59));

            // East -15 is framed as :SXE9,-15#. A West value of x reads as 0 rather than throwing,
            // while 181 is out of range.
            Assert.Equal(":SXE9,-15#", new MeridianLimit(-15, 180).ToEastLimitCommand());
            Assert.Equal(0, MeridianLimit.FromString("15", "x").West);
            Assert.Throws<Exception>(() => new MeridianLimit(181, 0));

            // A speed of 2.5 is written with two integer digits and one decimal for both axes.
            // 0.001 and 10.01 lie outside the accepted range.
            Assert.Equal((":RA02.5#", ":RE02.5#"), (new MoveSpeedRate(2.5).ToRACommand(), new MoveSpeedRate(2.5).ToDecCommand()));
            Assert.Throws<Exception>(() => new MoveSpeedRate(0.001));
            Assert.Throws<Exception>(() => new MoveSpeedRate(10.01));

            // Level 5 is framed as PD:132, and a byte of 255 is held to level 10.
            Assert.Equal("PD:132", new DewAutoAggressivenessLevel(5).ToCommand());
            Assert.Equal(10, new DewAutoAggressivenessLevel((byte)255).Level);
            // Voltage text is in thousandths: 12500 gives 12.5.
            Assert.Equal(12.5, new Voltage("12500").Value);
        }

        [Fact]
        public void HotspotRefusesWhatTheFrameCannotCarry()
        {
            // Hotspot text is split at the colon into SSID and password. An SSID of 21 characters,
            // the password short, a # (which ends every frame) and a non-ASCII é are all refused.
            var hotspot = Hotspot.FromString("NYX_101:password1");
            Assert.Equal((":WANYX_101#", ":WBpassword1#"), (hotspot.ToSSIDCommand(), hotspot.ToPasswordCommand()));
            Assert.Throws<Exception>(() => new Hotspot(new string('a', 21), "password1"));
            Assert.Throws<Exception>(() => new Hotspot("NYX", "short"));
            Assert.Throws<Exception>(() => new Hotspot("NYX#1", "password1"));
            Assert.Throws<Exception>(() => new Hotspot("NYXé", "password1"));
        }

        [Fact]
        public void JallanorExceptionFormatsCopiesOfASharedMessage()
        {
            // The shared message holds a {0} placeholder. Building an exception or calling Format
            // fills a copy, so the shared message can still format B after A.
            var shared = new ExceptionMessage { Code = "1101", Description = "No driver for {0}." };
            Assert.Equal("No driver for A.", new JallanorException(shared, "A").DataError.Single().Description);
            Assert.Equal("No driver for B.", shared.Format("B").Description);
            // With an inner exception, DataError lists it first under code 0000 and then the
            // formatted message. Braces in the inner text are kept as written.
            var wrapped = new JallanorException(shared, new FormatException("bad {reply}"), "C");
            Assert.Equal(new[] { "0000->bad {reply}", "1101->No driver for C." }, wrapped.DataError.Select(e => e.ToString()));
        }

        [Fact]
        public void UtcOffsetIsReversedOnTheWire()
        {
            // The wire form has the opposite sign: -09:00 read from the mount is +9 h, 09:30 is
            // sent as -09:30, and -03:00 is sent without a sign as :SG03:00#.
            Assert.Equal(TimeSpan.FromHours(9), UTCOffset.FromReversed("-09:00").Offset);
            Assert.Equal(":SG-09:30#", UTCOffset.FromString("09:30").ToCommand());
            Assert.Equal(":SG+03:00#".Replace("+", ""), UTCOffset.FromString("-03:00").ToCommand());
            Assert.Throws<Exception>(() => UTCOffset.FromString("x"));
        }

        [Fact]
        public void AggregateReportReadsStatusLetters()
        {
            // The asserts fix what each status text means: nNpHE is not tracking, slewing or
            // parked, is at home and is equatorial. PW(rA is parked, tracking and
            // refraction-compensating, on the west pier side, at lunar rate and in alt-az mode.
            var home = NYX101AggregateReport.Parse("nNpHE");
            Assert.False(home.IsTracking || home.IsSlewing || home.IsParked);
            Assert.True(home.IsAtHomePosition);
            Assert.Equal(MountModes.Equatorial, home.MountMode.Mode);

            var parked = NYX101AggregateReport.Parse("PW(rA");
            Assert.True(parked.IsParked && parked.IsTracking && parked.DoesRefractionComp);
            Assert.Equal((PierDirections.West, TrackingRates.Lunar, MountModes.AltAz),
                (parked.PierSide, parked.TrackingRate.Rate, parked.MountMode.Mode));
        }

        [Fact]
        public void CoordinateConversionsPlaceAStar()
        {
            // At transit, when sidereal time equals RA, altitude is 90 minus latitude less
            // declination: 90 - (51.4772 - 38.7836) ≈ 77.3064 degrees.
            var vega = (RightAscension.FromString("18:36:56"), Declination.FromString("+38*47:01"));
            var greenwich = Latitude.FromString("+51*28:38");

            var transit = CoordinateConversions.ConvertToAltitude(vega.Item1, vega.Item2, SiderealTime.FromString("18:36:56"), greenwich);
            Assert.Equal(90 - (51 + 28 / 60.0 + 38 / 3600.0 - 38 - 47 / 60.0 - 1 / 3600.0), transit.AngleUnit.DecimalDegree, 4);

            // A point on the equator with hour angle 6 h lies on the horizon due west, at altitude
            // 0 and azimuth 270. ConvertToAltitude must agree with ConvertRaDecToAltAz for the
            // same inputs.
            var setting = CoordinateConversions.ConvertRaDecToAltAz(RightAscension.FromString("00:00:00"), Declination.FromString("+00*00:00"),
                SiderealTime.FromString("06:00:00"), Latitude.FromString("+45*00:00"));
            Assert.Equal(0, setting.Alt.AngleUnit.DecimalDegree, 4);
            Assert.Equal(270, setting.Az.AngleUnit.DecimalDegree, 4);
            Assert.Equal(setting.Alt.AngleUnit.DecimalDegree, CoordinateConversions.ConvertToAltitude(RightAscension.FromString("00:00:00"),
                Declination.FromString("+00*00:00"), SiderealTime.FromString("06:00:00"), Latitude.FromString("+45*00:00")).AngleUnit.DecimalDegree, 6);
        }

        /// <summary>
        /// Starts counts calls to Start, so the test can tell whether the manager starts a locator
        /// more than once.
        /// </summary>
        private class FakeLocator : BaseDeviceLocator
        {
            public int Starts;
            public void Connect(Device device) => OnDeviceConnected(new DeviceConnectedEventArgs(device));
            public void Disconnect(Device device) => OnDeviceDisconnected(new DeviceDisconnectedEventArgs(device));
            public override void Start() => Starts++;
            public override void Stop() { }
        }

        [Fact]
        public void DeviceLocatorManagerMergesLocatorsOnce()
        {
            var locator = new FakeLocator();
            var manager = new DeviceLocatorManager(new[] { locator }, new NLogLogger<DeviceLocatorManager>(), null);
            var connected = 0;
            manager.DeviceConnected += (s, e) => connected++;
            manager.Start();
            // A second Start must not start the locator again.
            manager.Start();
            Assert.Equal(1, locator.Starts);

            var device = new Device(Guid.NewGuid(), "NYX1", "NYX101", "Nyx 101");
            locator.Connect(device);
            // A second connect with the same UniqueKey is still announced, making two events, but
            // the device list keeps only the first entry, NYX1.
            locator.Connect(new Device(device.UniqueKey, "NYX2", "NYX101", "Nyx 101"));
            Assert.Equal(2, connected);
            Assert.Equal("NYX1", Assert.Single(manager.ConnectedDevices).DeviceID);

            locator.Disconnect(device);
            Assert.Empty(manager.ConnectedDevices);
            manager.Stop();
            // After Stop, connections from the locator are no longer passed on, so the count stays
            // at 2.
            locator.Connect(device);
            Assert.Equal(2, connected);
        }

        [Fact]
        public void DriverManagerRepositoryHoldsOneDriverPerKey()
        {
            var repository = new DriverManagerRepository();
            var key = Guid.NewGuid();
            // The repository accepts any object, but one that is not a driver is left out of
            // GetStandardDrivers. A second Add under the same key throws, and an unknown key reads
            // as null.
            repository.Add(key, "not a driver");
            Assert.True(repository.Exist(key));
            Assert.Throws<ArgumentException>(() => repository.Add(key, "again"));
            Assert.Empty(repository.GetStandardDrivers());
            Assert.Null(repository.Get(Guid.NewGuid()));
            repository.Remove(key);
            Assert.False(repository.Exist(key));
        }

        [Fact]
        public void DomainEventsReachSubscribersByType()
        {
            // Subscribe<T> receives only events of that type, while the two-argument Subscribe
            // receives every event along with its EventType.
            var events = new DomainEventService(new MessageBusService());
            var connected = new BlockingCollection<DeviceConnected>();
            var all = new BlockingCollection<string>();
            events.Subscribe<DeviceConnected>(connected.Add);
            events.Subscribe((type, data) => all.Add(type));

            events.Publish(new ServerStarted());
            events.Publish(new DeviceConnected { DeviceInfo = new Messages.Core.DeviceInfo { Name = "NYX101" } });

            Assert.True(connected.TryTake(out var evnt, 2000));
            Assert.Equal("NYX101", evnt.DeviceInfo.Name);
            Assert.False(connected.TryTake(out _, 200));
            // The two events may arrive in either order, so the types are sorted before they are
            // compared.
            var types = new[] { all.Take(), all.Take() };
            Assert.Equal(new[] { EventType.ServerStarted, EventType.DeviceConnected }, types.OrderBy(t => t));
            // A plain string is not an event type, and publishing it throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => events.Publish("no attribute"));
        }
    }
}
