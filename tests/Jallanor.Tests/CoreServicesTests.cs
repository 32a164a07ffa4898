/*
 * Exercises the core services one at a time: the message bus, polling, lifetime scopes,
 * section-keyed memory storage, JSON conversion, Base64 encoding and log file parsing. Each test
 * builds its own provider with Services(), so it resolves its own container. The assembly
 * attribute turns off parallel test runs, which the process thread count and timing checks below
 * rely on.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jallanor.CoreServices;
using Jallanor.CoreServices.Abstractions.IoC;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.CoreServices.Abstractions.Polling;
using Jallanor.CoreServices.Abstractions.Serialization;
using Jallanor.CoreServices.Abstractions.Storage;
using Jallanor.CoreServices.Abstractions.Text;
using Jallanor.CoreServices.Logging;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jallanor.Tests
{
    public class CoreServicesTests
    {
        /// <summary>
        /// Registers every core service the tests resolve. Each call returns a new provider, so
        /// services registered as singletons are not shared between tests.
        /// </summary>
        private static ServiceProvider Services() => new ServiceCollection()
            .AddJallanorIoCExtensions().AddJallanorSerialization().AddJallanorMemoryStorage()
            .AddJallanorMessageBus().AddJallanorPolling().AddJallanorLogging().AddJallanorEncoding()
            .BuildServiceProvider();

        [Fact]
        public void MessageBusDeliversAcrossThreadsUntilUnsubscribed()
        {
            var bus = Services().GetRequiredService<IMessageBusService>();
            var received = new BlockingCollection<int>();
            // The int subscription is kept so it can be removed later. The string subscription on
            // the same queue name must never fire for int messages, because any -1 it adds would
            // break the sorted comparison below.
            var subscription = bus.Subscribe<int>("numbers", received.Add);
            bus.Subscribe<string>("numbers", _ => received.Add(-1));

            // Five publishes race on pool threads, so the arrival order is not fixed and the
            // results are sorted before they are compared.
            Task.WaitAll(Enumerable.Range(1, 5).Select(i => Task.Run(() => bus.Publish("numbers", i))).ToArray());
            // This query is lazy: the takes run only when Assert.Equal enumerates the OrderBy, and
            // each take waits up to two seconds.
            var got = Enumerable.Range(0, 5).Select(_ => { Assert.True(received.TryTake(out var v, 2000)); return v; });
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, got.OrderBy(x => x));

            bus.UnSubscribe(subscription);
            bus.Publish("numbers", 6);
            // Once the int subscription is removed, the 6 must not arrive within 300 ms.
            Assert.False(received.TryTake(out _, 300));

            // Types of one short name keep queues of their own.
            bus.Subscribe<System.Timers.Timer>("numbers", _ => { });
            bus.Subscribe<System.Threading.Timer>("numbers", _ => { });

            // A queue that loses its last subscriber ends its distributor thread.
            var threads = Process.GetCurrentProcess().Threads.Count;
            // Forty subscribe and unsubscribe cycles would leave forty extra threads if the
            // distributors did not end. The margin of 10 allows for unrelated runtime threads, and
            // the half-second sleep gives ending threads time to exit.
            for (var i = 0; i < 40; i++)
                bus.UnSubscribe(bus.Subscribe<int>("cycle", _ => { }));
            Thread.Sleep(500);
            Assert.InRange(Process.GetCurrentProcess().Threads.Count, 0, threads + 10);
        }

        [Fact]
        public void PollingHonoursWaitPolicyAndStops()
        {
            var polling = Services().GetRequiredService<IPollingService>();
            int before = 0, after = 0;
            // WaitThenInvoke makes its first call only after 600 ms, so at 300 ms before is still
            // 0. InvokeThenWait calls at once, so after is 1.
            polling.Add("before", TimeSpan.FromMilliseconds(600), () => Interlocked.Increment(ref before), WaitPolicy.WaitThenInvoke);
            polling.Add("after", TimeSpan.FromMilliseconds(600), () => Interlocked.Increment(ref after), WaitPolicy.InvokeThenWait);
            Thread.Sleep(300);
            Assert.Equal(0, before);
            Assert.Equal(1, after);

            Thread.Sleep(1000);
            polling.Clear();
            var stopped = before + after;
            // By about 1300 ms the schedule gives before two calls (600 and 1200 ms) and after
            // three (0, 600 and 1200 ms). The looser bounds allow for scheduler delay.
            Assert.True(before >= 1 && after >= 2, $"{before} {after}");
            Thread.Sleep(900);
            Assert.Equal(stopped, before + after);

            // A failing operation waits its interval too.
            int failed = 0;
            // The lambda counts each call before it throws, so failed counts invocations even
            // though every one of them fails.
            polling.Add("failing", TimeSpan.FromMilliseconds(600), () => throw new IOException($"{Interlocked.Increment(ref failed)}"), WaitPolicy.InvokeThenWait);
            Assert.True(SpinWait.SpinUntil(() => failed > 0, 2000));
            Thread.Sleep(300);
            polling.Clear();
            // Without the 600 ms wait, retries within the 300 ms would push the count well past 2.
            // The upper bound of 2 allows for a second call landing at the edge.
            Assert.InRange(failed, 1, 2);
        }

        [Fact]
        public void LifetimeScopeDisposesItsScopedServices()
        {
            var root = new ServiceCollection().AddJallanorIoCExtensions().AddScoped<Sample.Scoped>().BuildServiceProvider();
            // BeginLifetimeScope takes a name, and Scoped is resolved from that scope, so
            // disposing the scope must dispose the instance.
            var scope = root.GetRequiredService<IDependencyContainer>().BeginLifetimeScope("test");
            var scoped = scope.Resolve<Sample.Scoped>();
            scope.Dispose();
            Assert.True(scoped.Disposed);
        }

        [Fact]
        public void MemoryStorageKeysBySectionAndRejectsDots()
        {
            var storage = Services().GetRequiredService<IMemoryStorage>();
            storage.AddOrUpdate("mount", "site", 1);
            storage.AddOrUpdate("mount", "site", 2);
            storage.AddOrUpdate("mount", "mode", 3);
            storage.AddOrUpdate("other", "site", 4);
            // The section mountain begins with mount, so it checks that RemoveByKey below matches
            // the section exactly and not as a prefix.
            storage.AddOrUpdate("mountain", "site", 5);
            // The second write to mount/site replaced 1 with 2, and a missing key reads as null
            // rather than throwing.
            Assert.Equal(2, storage.Get("mount", "site"));
            Assert.Null(storage.Get("mount", "none"));
            // A dot in the section name and a blank key are both refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => storage.AddOrUpdate("a.b", "site", 1));
            Assert.Throws<ArgumentException>(() => storage.Get("mount", " "));

            // RemoveByKey takes a section name and drops every key in it, while other and mountain
            // keep their values.
            storage.RemoveByKey("mount");
            Assert.Null(storage.Get("mount", "mode"));
            Assert.Equal(4, storage.Get("other", "site"));
            Assert.Equal(5, storage.Get("mountain", "site"));
        }

        /// <summary>
        /// Name has a private setter, so plain deserialisation leaves it null and only
        /// DeserializeWithPrivateSetters fills it.
        /// </summary>
        public class Sample
        {
            public string Name { get; private set; }
            public int Count { get; set; }

            public class Scoped : IDisposable
            {
                public bool Disposed { get; private set; }
                public void Dispose() => Disposed = true;
            }
        }

        [Fact]
        public void JsonFillsPrivateSettersOnlyWhenAsked()
        {
            var json = Services().GetRequiredService<IJsonConverter>();
            // The JSON uses lower-case names yet fills Name and Count, so property matching
            // ignores case. Serialising writes the C# casing, Count.
            var text = "{\"name\":\"Vega\",\"count\":3}";
            Assert.Null(json.Deserialize<Sample>(text).Name);
            var sample = json.DeserializeWithPrivateSetters<Sample>(text);
            Assert.Equal("Vega", sample.Name);
            Assert.Equal(3, sample.Count);
            Assert.Contains("\"Count\":3", json.Serialize(sample));
        }

        [Fact]
        public void Base64RoundTripsUnicode()
        {
            var encoder = Services().GetRequiredService<IBase64Encoder>();
            // The exact encoded text fixes which text encoding is applied before Base64. Decoding
            // text outside the Base64 alphabet throws FormatException.
            Assert.Equal("w6l0b2lsZQ==", encoder.Encode("étoile"));
            Assert.Equal("étoile", encoder.Decode(encoder.Encode("étoile")));
            Assert.Throws<FormatException>(() => encoder.Decode("not base64!"));
        }

        [Fact]
        public void LogFileIsParsedBackWithContinuationLinesJoined()
        {
            var path = Path.Combine(Path.GetTempPath(), $"jallanor-{Guid.NewGuid()}.log");
            // Points NLog's global configuration at a unique temp file, so entries from other runs
            // cannot be in the file that is parsed.
            NLog.LogManager.Configuration = LoggerManager.InitializeConfig(false, path);
            var services = Services();
            var logger = services.GetRequiredService<ILogger<CoreServicesTests>>();

            // The debug entry must not be written, since the expected levels hold only INFO and
            // ERROR.
            logger.Debug("hidden without verbose");
            // The message contains a pipe, and it must come back whole as one message.
            logger.Info("mount found | port 9998");
            // Throwing gives the exception a stack trace, so its logged text spans several lines
            // that the parser must join into one entry.
            try { throw new InvalidOperationException("line one"); }
            catch (Exception e) { logger.Error(e, "command failed"); }
            // Flushing writes any buffered entries before the file is parsed.
            NLog.LogManager.Flush();

            var logs = services.GetRequiredService<ILogParser>().Parse().ToList();
            Assert.Equal(new[] { "INFO", "ERROR" }, logs.Select(l => l.Level));
            Assert.Equal(nameof(CoreServicesTests), logs[0].LoggerName);
            Assert.Equal("mount found | port 9998", logs[0].Message);
            Assert.Contains("line one", logs[1].Exception.ToString());
            Assert.Contains(nameof(LogFileIsParsedBackWithContinuationLinesJoined), logs[1].Exception.ToString());
        }
    }
}
