using System.Globalization;
using System.Threading;
using Microsoft.Maui.Devices.Sensors;
using Xunit;

namespace Jallanor.Tests
{
    /// <summary>
    /// The screen jobs that end the app or need a phone location, each with an app of its own.
    /// </summary>
    public class AppLifecycleTests
    {
        [Fact]
        public void Job06_MountModeAfterConfirmationRebootsAndQuits()
        {
            using var app = new AppFixture();
            app.Do("pick", "picker", "Mount mode", "Alt-Az");
            app.Answer("Mount Mode", false);
            Thread.Sleep(500);
            Assert.DoesNotContain(app.Mount.Received, c => c.StartsWith(":SXEM"));

            app.Do("pick", "picker", "Mount mode", "German Equatorial");
            app.Answer("Mount Mode", true);
            app.WaitForMount(m => m.Received.Contains(":SXEM,1#") && m.Received.Contains(":ERESET#"));
            app.WaitFor(_ => app.Host.HasQuit);
        }

        [Fact]
        public void Job07_OffersToPushAPhoneLocationThatDiffersFromTheMount()
        {
            // A phone whose culture writes decimals with a comma.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                using var app = new AppFixture(new Location(40.4461, -79.9822, 367));
                app.Answer("Location mismatch", true);
                app.WaitForMount(m => m.Received.Exists(c => c.StartsWith(":St+40*26:4")) && m.Received.Exists(c => c.StartsWith(":Sg-079*58:5")) && m.Received.Contains(":Sv367#"));
                Assert.Equal(40.446, app.Driver.GetLatitude().Result.AngleUnit.DecimalDegree, 2);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void Job15_LosingTheMountIsShownAndQuitsOnConfirmation()
        {
            using var app = new AppFixture();
            app.Server.Dispose();
            // The channel gives up after its fifteenth lost exchange, one a second of polling.
            app.Answer("Connection Error.: Connection with mount lost. Closing Application.", true, 30);
            app.WaitFor(_ => app.Host.HasQuit);
        }
    }
}
