/*
 * Drives each screen job through the host's text screen and checks two things: what the screen
 * shows and which commands the mount received. All tests in the class share one AppFixture, so the
 * app and the mount carry state from one test to the next. Each test therefore restores what it
 * changes, such as switches, search text, refraction and latitude, and Dispose clears alerts and
 * frees the mount afterwards. The driver is called directly to put the mount in a known pose
 * before a screen step. WaitFor and WaitForMount poll until the screen or the mount reaches the
 * expected state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Messages.RJes.Exceptions;
using Jallanor.UI.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jallanor.Tests
{
    /// <summary>
    /// The screen jobs, through the app as the host stand-in runs it against the mount stand-in.
    /// </summary>
    public class AppTests : IClassFixture<AppFixture>, IDisposable
    {
        private readonly AppFixture app;

        /// <summary>
        /// xUnit hands the same fixture instance to every test of this class.
        /// </summary>
        public AppTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Leaves no alert open and the mount free to move for the next test.
        /// </summary>
        public void Dispose()
        {
            // The pause lets an alert raised by the test's last step appear before the loop looks
            // for it.
            Thread.Sleep(300);
            // Each "answer no" closes one alert; Alert is empty once no "[alert]" line is left on
            // the screen.
            while (app.Alert != "")
                app.Do("answer no");
            // Halting stops any slew or move left running. Unparking undoes a park such as
            // Job14's, so the next test's slews are not refused.
            app.Driver.Halt();
            app.Driver.UnPark();
        }

        /// <summary>
        /// Waits on the driver's report rather than the screen, so the screen checks that follow
        /// start from a settled pose.
        /// </summary>
        private void AtHome()
        {
            app.Driver.GoToHomePosition();
            app.WaitForMount(_ => app.Driver.Report().Result.IsAtHomePosition);
        }

        /// <summary>
        /// An RA equal to local sidereal time lies on the meridian, so this target at +45° is a
        /// known pose away from home, and the wait ends when the slew finishes.
        /// </summary>
        private void AwayFromHome()
        {
            var meridian = new RightAscension(app.Driver.GetSiderealTime().Result.AngleUnit);
            app.Driver.GoTo(new EquatorialCoordinates(meridian, Declination.FromString("+45*00:00")));
            app.WaitForMount(_ => !app.Driver.Report().Result.IsSlewing);
        }

        [Fact]
        public void Job01_StartsSearchingThenConnectsAndShowsTheTabs()
        {
            // Element 1 of the split is the first page the host rendered, which must still be
            // searching.
            var first = app.Transcript.Split("== ")[1];
            Assert.StartsWith("MainPage", first);
            Assert.Contains("Searching...", first);
            Assert.Contains(":GVP#", app.Mount.Received);
            Assert.Contains(":GVN#", app.Mount.Received);
            app.Do("tab Control");
            // The brackets mark the selected tab.
            Assert.Contains("tabs: [Control]  Setup  Catalog  Align", app.Screen());
        }

        [Fact]
        public void Job02_ControlTabKeepsTheStatusCurrent()
        {
            app.Do("tab Control");
            AtHome();
            app.WaitFor(_ => app.Value("Status") == "At Home" && app.Value("Pier") == "-" && app.Value("Tracking") == "Off");
            Assert.Equal("Equatorial", app.Value("Mode"));

            // Rate and refraction are set through the driver, so the status line must combine
            // both, as "Tracking (Refraction)".
            app.Driver.SetTrackingRate(Engine.Driver.NYX101.TrackingRates.Lunar);
            app.Driver.SetRefractionCompensation(SwitchState.ON);
            AwayFromHome();
            app.WaitFor(_ => app.Value("Status") == "Tracking (Refraction)" && app.Value("Tracking") == "Lunar");
            // RA and Alt change while the mount tracks, so each is waited for until the label and
            // a fresh driver read agree.
            app.WaitFor(_ => app.Value("RA") == app.Driver.GetRightAscension().Result.AngleUnit.HMS.ToShortFormat());
            app.WaitFor(_ => app.Value("Alt") == app.Driver.GetAltitude().Result.AngleUnit.DMS.ToShortFormat());
            Assert.Matches(@"^\d\d:\d\d:\d\d$", app.Value("LST"));
            Assert.Matches(@"^(East|West)$", app.Value("Pier"));
            // Refraction is switched off again because the mount is shared and Dispose does not
            // reset it.
            app.Driver.SetRefractionCompensation(SwitchState.OFF);
        }

        /// <summary>
        /// Checks two things: a press sends each listed move command exactly once more, and the
        /// release then sends a halt. Counting first makes the check independent of earlier tests;
        /// for Down-Left both :Ms# and :Mw# must go from n to n+1.
        /// </summary>
        private void PressAndRelease(string button, params string[] moves)
        {
            var counts = moves.Select(app.Count).ToArray();
            var halts = app.Count(":Q#");
            app.Do("press", "button", button);
            app.WaitForMount(_ => moves.Select(app.Count).SequenceEqual(counts.Select(c => c + 1)));
            app.Do("release", "button", button);
            // Only the number of :Q# is compared, so any new halt after the release passes.
            app.WaitForMount(_ => app.Count(":Q#") > halts);
        }

        [Fact]
        public void Job03_DirectionPadMovesWhilePressedAndSwitchesRemapIt()
        {
            app.Do("tab Control");
            PressAndRelease("Up", ":Mn#");
            PressAndRelease("Down-Left", ":Ms#", ":Mw#");
            Assert.Contains("[vibrate 25 ms]", app.Transcript);

            // The switch is taken to be the control numbered right after its caption label.
            var rotate = app.Number("label", "Rotate 90") + 1;
            app.Do($"toggle {rotate}");
            // With Rotate 90 on, Up sends :Mw# instead of :Mn#.
            PressAndRelease("Up", ":Mw#");
            // Toggling again restores the switch for the tests that share this app.
            app.Do($"toggle {rotate}");

            var reverseNorthSouth = app.Number("label", "Reverse N-S") + 1;
            app.Do($"toggle {reverseNorthSouth}");
            // With Reverse N-S on, Up sends :Ms#.
            PressAndRelease("Up", ":Ms#");
            app.Do($"toggle {reverseNorthSouth}");
        }

        [Fact]
        public void Job04_TrackingPickerSetsTheRateThenTracking()
        {
            app.Do("tab Control");
            app.Do("pick", "picker", "Tracking", "Solar");
            // LastIndexOf gives -1 for a missing command, so without the Contains check any :Te#
            // alone would pass. With it, a :Te# must follow the latest :TS#.
            app.WaitForMount(m => m.Received.LastIndexOf(":Te#") > m.Received.LastIndexOf(":TS#") && m.Received.Contains(":TS#"));
            var report = app.Driver.Report().Result;
            Assert.True(report.IsTracking);
            Assert.Equal(Engine.Driver.NYX101.TrackingRates.Solar, report.TrackingRate.Rate);

            app.Do("pick", "picker", "Tracking", "Off");
            app.WaitForMount(_ => !app.Driver.Report().Result.IsTracking);
        }

        [Fact]
        public void Job05_MoveRatePickerSetsBothAxes()
        {
            app.Do("tab Control");
            app.Do("pick", "picker", "Move rate", "0.27°/s");
            // One pick must reach both axes, with one command each.
            app.WaitForMount(m => m.Received.Contains(":RA00.27#") && m.Received.Contains(":RE00.27#"));
            Assert.Equal(0.27, app.Driver.GetMoveSpeedRate().Result.DegreesPerSecond);
        }

        [Fact]
        public void Job08_SetupTabShowsSiteAndSensorsAndPollsTheLevellerOnlyThere()
        {
            app.Do("tab Setup");
            // The leveller values reach the label only through polling, so they are waited for.
            app.WaitFor(_ => app.Value("Pitch") == "0.52" && app.Value("Roll") == "-1.1");
            Assert.Equal("+51*28:38", app.Value("Latitude"));
            Assert.Equal("-00*00:02", app.Value("Longitude"));
            // 120 m × 3.28084 ≈ 393.7 ft.
            Assert.Equal("120m, 393.7ft", app.Value("Elevation"));
            Assert.Equal("1013.2 hPa", app.Value("Pressure"));
            // The mount's value is changed directly, so the label follows only after the next
            // poll.
            app.Mount.Temperature = -3.5;
            // -3.5 °C × 9/5 + 32 = 25.7 °F.
            app.WaitFor(_ => app.Value("Temperature") == "-3.5°C, 25.7°F");

            app.Do("tab Control");
            // The pause lets a leveller poll already under way land before counting. The next 1.5
            // s, spent off the Setup tab, must add no poll.
            Thread.Sleep(700);
            var polls = app.Count(":GXLV#");
            Thread.Sleep(1500);
            Assert.Equal(polls, app.Count(":GXLV#"));
        }

        [Fact]
        public void Job09_ParkUnparkAndHomeAfterConfirmation()
        {
            app.Do("tab Setup");
            // Matching the line end keeps "button Parking..." from counting; either line ending is
            // accepted.
            app.WaitFor(screen => screen.Contains("button Park\n") || screen.Contains("button Park\r"));

            app.Do("tap", "button", "Park");
            app.Answer("Park mount?", false);
            // Half a second gives a park command sent in error time to arrive before the count is
            // checked.
            Thread.Sleep(500);
            Assert.Equal(0, app.Count(":hP#"));

            app.Do("tap", "button", "Park");
            app.Answer("Park mount?", true);
            // The button goes from Park to Parking... to UnPark as the mount parks.
            app.WaitFor(screen => screen.Contains("button Parking..."));
            app.WaitFor(screen => screen.Contains("button UnPark"));
            app.Do("tap", "button", "UnPark");
            app.Answer("UnPark mount?", true);
            app.WaitForMount(m => m.Received.Contains(":hR#"));
            // \s takes either line ending and rules out "Parking...".
            app.WaitFor(screen => Regex.IsMatch(screen, @"button Park\s"));

            // Each button, the start of its confirmation text and the command it must send once
            // confirmed.
            foreach (var (button, alert, command) in new[] { ("Home", "Slew to home", ":hC#"), ("Set Home", "Set home", ":hF#"), ("Set Park", "Set Park?", ":hQ#") })
            {
                app.Do("tap", "button", button);
                app.Answer(alert, true);
                app.WaitForMount(m => m.Received.Contains(command));
            }
        }

        [Fact]
        public void Job10_SlewToTypedCoordinatesAndStop()
        {
            app.Do("tab Setup");
            // The field is found by its placeholder.
            app.Do("clear", "text", "(sDDMMSS)");
            app.Do("type", "text", "(sDDMMSS)", "+");
            app.Do("tap", "button", "Slew");
            // With the declination only a sign, the app refuses to slew and shows this alert.
            app.Answer("Error: RA or DEC cannot be empty", true);
            app.Do("clear", "text", "(sDDMMSS)");

            app.Do("clear", "text", "(HHMMSS)");
            app.Do("type", "text", "(HHMMSS)", "275930");
            // 27h 59m 30s is out of range; the field shows 240000 instead.
            Assert.Contains("text   240000 (HHMMSS)", app.Screen());
            app.Do("clear", "text", "240000");

            // Local sidereal time as the RA puts the target on the meridian; it is typed without
            // colons, e.g. 05:12:30 becomes 051230.
            var ra = app.Driver.GetSiderealTime().Result.AngleUnit.HMS.ToShortFormat();
            app.Do("type", "text", "(HHMMSS)", ra.Replace(":", ""));
            app.Do("type", "text", "(sDDMMSS)", "605");
            // The field adds the plus sign. The mount then gets 605 as +60*50:00, read as DDMMSS
            // with the missing digits as zeros.
            Assert.Contains("text   +605 (sDDMMSS)", app.Screen());
            app.Do("tap", "button", "Slew");
            app.WaitForMount(m => m.Received.Contains($":Sr {ra}#") && m.Received.Contains(":Sd +60*50:00#") && m.Received.Contains(":MS#"));

            app.WaitFor(screen => screen.Contains("button Stop"));
            // Counting halts before the tap lets the wait see the Stop's own :Q#, not an earlier
            // one.
            var halts = app.Count(":Q#");
            app.Do("tap", "button", "Stop");
            app.WaitForMount(_ => app.Count(":Q#") > halts);
            app.WaitFor(screen => screen.Contains("button Slew"));
        }

        [Fact]
        public void Job11_CatalogueGroupsOpenTheirObjectsAndSearchFindsMatches()
        {
            app.Do("tab Catalog");
            var screen = app.WaitFor(s => s.Contains("item   Messier"));
            Assert.Contains("item   Solar System", screen);
            Assert.Contains("item   Bright Stars", screen);

            app.Do("tap", "item", "Messier");
            screen = app.WaitFor(s => s.Contains("label  Messier Objects"));
            // Each list row contains " item " once, so this counts 110 rows.
            Assert.Equal(110, Regex.Matches(screen, @" item ").Count);
            app.Do("tap", "button", "Back");
            app.WaitFor(s => s.Contains("== ObjectCatalogPage"));

            // An empty text matches the first search control whatever it holds.
            app.Do("type", "search", "", "ring");
            // The control is now found by the text typed into it.
            app.Do("search", "search", "ring");
            screen = app.WaitFor(s => s.Contains("Object(s)"));
            Assert.Contains("item   M57 Ring Nebula", screen);
            // The count label must agree with the rows shown.
            Assert.Contains($"label  {Regex.Matches(screen, @" item ").Count} Object(s)", screen);
            app.Do("tap", "button", "Back");
            app.WaitFor(s => s.Contains("== ObjectCatalogPage"));
            // Clearing the search leaves the catalogue unfiltered for later tests.
            app.Do("clear", "search", "ring");
        }

        [Fact]
        public void Job12_SlewsToAConfirmedObjectAndComputesTheMoon()
        {
            app.Do("tab Catalog");
            app.Do("tap", "item", "Bright Stars");
            app.WaitFor(s => s.Contains("item   Polaris"));
            app.Do("tap", "item", "Vega");
            app.Answer("Confirm Slew: Slew to target Vega ?", false);
            app.Do("tap", "item", "Polaris");
            app.Answer("Confirm Slew: Slew to target Polaris ?", true);
            // Polaris's catalogue RA and Dec as the mount's set commands.
            app.WaitForMount(m => m.Received.Contains(":Sr 02:31:49#") && m.Received.Contains(":Sd +89*15:51#"));
            // Vega was declined, so its RA must never have been sent.
            Assert.DoesNotContain(":Sr 18:36:56#", app.Mount.Received);

            app.Do("tap", "button", "Back");
            app.Do("tap", "item", "Solar System");
            app.WaitFor(s => s.Contains("item   Moon"));
            app.Do("tap", "item", "Moon");
            app.Answer("Confirm Slew", true);
            // The Moon moves, so its place is computed here with the app's own service and the
            // mount's site rather than fixed.
            var moon = app.Host.Services.GetRequiredService<IAstronomyService>().CalculateEquatorialCoordinates(DateTime.Now,
                app.Driver.GetLatitude().Result, app.Driver.GetLongitude().Result, app.Driver.GetElevation().Result, Body.Moon);
            // c[4..^1] drops the ":Sr " prefix and the final "#", so ":Sr 12:34:56#" gives
            // "12:34:56". The 0.01 h tolerance (36 s of RA) allows for the time between the app's
            // computation and this one.
            app.WaitForMount(m => m.Received.Any(c => c.StartsWith(":Sr ") && Math.Abs(RightAscension.FromString(c[4..^1]).AngleUnit.DecimalHours - moon.RightAscension.AngleUnit.DecimalHours) < 0.01));
            app.Do("tap", "button", "Back");
        }

        [Fact]
        public void Job13_StarAlignmentFromHomeThroughEveryStar()
        {
            app.Do("tab Align");
            AtHome();
            app.Do("tap", "button", "Begin");
            // Begin with no star count picked is refused.
            app.Answer("Error: Please select a star number.", true);

            app.Do("pick", "picker", "Stars to align", "2");
            AwayFromHome();
            app.Do("tap", "button", "Begin");
            // Begin away from home is refused.
            app.Answer("Info: Mount should be at home position", true);

            AtHome();
            app.Do("tap", "button", "Begin");
            var screen = app.WaitFor(s => s.Contains("Please select the #1 star to align.") && s.Contains(" item "));
            // Each altitude +DD*MM:SS becomes seconds of arc, e.g. +35*10:20 gives 35·3600 + 10·60
            // + 20 = 126620. Only rows with a plus sign are read.
            var altitudes = Regex.Matches(screen, @"item   .+?  \+(\d\d)\*(\d\d):(\d\d)").Select(m => int.Parse(m.Groups[1].Value) * 3600 + int.Parse(m.Groups[2].Value) * 60 + int.Parse(m.Groups[3].Value)).ToList();
            // The list needs more than three stars, each at least 20° (72000″) up, listed highest
            // first.
            Assert.True(altitudes.Count > 3 && altitudes.All(a => a >= 20 * 3600));
            Assert.Equal(altitudes.OrderByDescending(a => a), altitudes);
            // Picking 2 stars sent :A2#.
            Assert.Contains(":A2#", app.Mount.Received);

            // The first star is picked from a searched list; the #2 list is the full one without it.
            static string[] Stars(string screen) => Regex.Matches(screen, @"item   (.+?)  [+-]").Select(m => m.Groups[1].Value).ToArray();
            // Selecting a star must start a slew (a new :MS#) before the page asks to centre it;
            // 15 s allow for the slew.
            void Align(string name)
            {
                var slews = app.Count(":MS#");
                app.Do("select", "item", name);
                app.WaitForMount(_ => app.Count(":MS#") > slews);
                app.WaitFor(s => s.Contains($"Center the {name} in your eyepiece") && s.Contains("button Confirm"), 15);
                app.Do("tap", "button", "Confirm");
            }

            Thread.Sleep(1500);
            var first = Stars(app.Screen())[0];
            // The first star's first two letters narrow the search, so the list then holds only
            // names with that prefix.
            var prefix = first[..2];
            app.Do("type", "search", "(Star name)", prefix);
            app.Do("search", "search", "(Star name)");
            app.WaitFor(s => Stars(s).All(n => n.StartsWith(prefix)));
            Align(first);

            // A name outside the prefix shows the #2 list is the full one, not the filtered list.
            var stars = Stars(app.WaitFor(s => s.Contains("Please select the #2 star") && Stars(s).Any(n => !n.StartsWith(prefix))));
            Assert.DoesNotContain(first, stars);
            Align(stars[0]);

            app.Answer("Success: Alignment Completed.", true);
            // The completed alignment must have sent :AW#.
            Assert.Contains(":AW#", app.Mount.Received);
            app.WaitFor(s => s.Contains("== MainAlignPage"));

            AtHome();
            app.Do("tap", "button", "Begin");
            app.WaitFor(s => s.Contains("== BeginAlignPage"));
            var halts = app.Count(":Q#");
            // Cancel on the begin page must send a halt and return to the main align page.
            app.Do("tap", "label", "Cancel");
            app.WaitForMount(_ => app.Count(":Q#") > halts);
            app.WaitFor(s => s.Contains("== MainAlignPage"));

            // A southern site lists only the stars above its horizon: Polaris is never among them.
            var site = app.Driver.GetLatitude().Result.ToString();
            try
            {
                // A southern latitude changes which stars are above the horizon.
                app.Driver.SetLatitude("-33*52:00");
                AtHome();
                app.Do("tap", "button", "Begin");
                // Polaris lies far north, below a site at -33°, so the list must leave it out.
                app.WaitFor(s => s.Contains("Please select the #1 star") && Stars(s).Length > 3 && !Stars(s).Contains("Polaris"));
                app.Do("tap", "label", "Cancel");
            }
            finally
            {
                // Restoring in finally keeps a failed check above from leaving the shared mount at
                // the southern site.
                app.Driver.SetLatitude(site);
            }
        }

        [Fact]
        public void Job14_RefusalsShowTheErrorAndBadInputIsNotSent()
        {
            // The mount is parked through the driver so that the screen's slew meets a refusal.
            app.Driver.GoToPark();
            app.WaitForMount(_ => app.Driver.Report().Result.IsParked);
            app.Do("tab Setup");
            app.Do("clear", "text", "(HHMMSS)");
            app.Do("type", "text", "(HHMMSS)", "120000");
            app.Do("clear", "text", "(sDDMMSS)");
            app.Do("type", "text", "(sDDMMSS)", "+450000");
            app.Do("tap", "button", "Slew");
            // The mount's refusal reaches the user as an alert.
            app.Answer("Error: The mount refused to slew: it is parked", true);
            Assert.Contains("[vibrate 25 ms]", app.Transcript);

            // Calls on the proxy with bad input must throw, and nothing may be sent to the mount.
            var proxy = app.Host.Services.GetRequiredService<INYX101DriverProxy>();
            var sent = app.Mount.Received.Count;
            // The count taken before these calls lets the check see that neither an elevation
            // limit of -40 nor a latitude of 95° went out as :Sh or :St.
            Assert.ThrowsAny<Exception>(() => proxy.SetElevationLimit(-40, 85));
            Assert.ThrowsAny<Exception>(() => proxy.SetLatitude("+95*00:00"));
            Assert.DoesNotContain(app.Mount.Received.Skip(sent), c => c.StartsWith(":Sh") || c.StartsWith(":St"));
            // A GoTo while parked throws JallanorException; Dispose unparks the mount afterwards.
            Assert.Throws<JallanorException>(() => proxy.GoTo(new EquatorialCoordinates(RightAscension.FromString("12:00:00"), Declination.FromString("+45*00:00"))));
        }
    }
}
