using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using HeadlessHost;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices.Sensors;
using NYX101Mount;
using Xunit;

namespace Jallanor.Tests
{
    /// <summary>
    /// The app as MauiProgram joins it, started by the host stand-in against the mount stand-in,
    /// and read and worked through the host's screen.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private readonly StringWriter transcript = new StringWriter();

        public AppFixture() : this(null)
        {
        }

        internal AppFixture(Location phoneLocation)
        {
            Environment.SetEnvironmentVariable("JALLANOR_MOUNT_ADDRESS", "127.0.0.1");
            Server = new MountServer(new Mount(), IPAddress.Loopback, 9998);
            Server.Start();
            Host = new Host(transcript, phoneLocation);
            Host.Start();
            WaitFor(screen => screen.Contains("== ControlPage") && Value("Mode") != "", 30);
        }

        public MountServer Server { get; }
        public Mount Mount => Server.Mount;
        public Host Host { get; }
        public string Transcript => transcript.ToString();

        /// <summary>
        /// The driver the app started, for setting the mount up before a test.
        /// </summary>
        public INYX101Driver Driver => Host.Services.GetRequiredService<DriverManager>().GetDriversOf<INYX101Driver>().Single();

        public string Screen() => Host.Render();

        public string WaitFor(Func<string, bool> condition, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            string screen;
            while (!condition(screen = Screen()))
            {
                Assert.True(DateTime.UtcNow < until, "Timed out on the screen:\n" + screen);
                Thread.Sleep(100);
            }
            return screen;
        }

        public void WaitForMount(Func<Mount, bool> condition, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition(Mount))
            {
                Assert.True(DateTime.UtcNow < until, "Timed out; the mount received:\n" + string.Join("\n", Mount.Received.TakeLast(20)) + "\n" + Screen());
                Thread.Sleep(100);
            }
        }

        public void Do(string command)
        {
            var reply = Host.Execute(command);
            Assert.False(reply?.StartsWith("[error]") == true, reply);
        }

        /// <summary>
        /// The number of the first control of that kind whose text starts so, e.g. ("button", "Slew"),
        /// or, for a text field, whose placeholder is so, e.g. ("text", "(HHMMSS)").
        /// </summary>
        public int Number(string kind, string text)
        {
            var match = Regex.Matches(Screen(), @"^\s*(\d+) (\w+)\s+(.*)$", RegexOptions.Multiline)
                .FirstOrDefault(m => m.Groups[2].Value == kind && (m.Groups[3].Value.StartsWith(text) || text.StartsWith("(") && m.Groups[3].Value.EndsWith(text)));
            Assert.True(match != null, $"No {kind} {text} on the screen:\n{Screen()}");
            return int.Parse(match.Groups[1].Value);
        }

        public void Do(string command, string kind, string text, string argument = "")
        {
            Do($"{command} {Number(kind, text)} {argument}");
        }

        /// <summary>
        /// The text of the label after the caption label, e.g. "Status".
        /// </summary>
        public string Value(string caption)
        {
            var lines = Screen().Split('\n');
            var at = Array.FindIndex(lines, l => Regex.IsMatch(l, $@"^\s*\d+ label\s+{Regex.Escape(caption)}\s*$"));
            return at < 0 || at + 1 >= lines.Length ? "" : Regex.Replace(lines[at + 1], @"^\s*\d+ \w+\s*", "").Trim();
        }

        public string Alert => Regex.Match(Screen(), @"\[alert\] (.*)").Groups[1].Value;

        public void Answer(string alertStart, bool yes, int seconds = 10)
        {
            WaitFor(screen => screen.Contains("[alert] " + alertStart), seconds);
            Do(yes ? "answer yes" : "answer no");
        }

        public int Count(string command) => Mount.Received.Count(c => c == command);

        public void Dispose()
        {
            Host.Dispose();
            Server.Dispose();
        }
    }
}
