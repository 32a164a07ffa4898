// Stand-in for the NYX-101 telescope mount: listens on 127.0.0.1 port 9998 unless
// NYX101_ADDRESS / NYX101_PORT (or --address / --port) say otherwise, until stopped.
using System;
using System.Net;
using System.Threading;

namespace NYX101Mount
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var address = Environment.GetEnvironmentVariable("NYX101_ADDRESS") ?? "127.0.0.1";
            var port = Environment.GetEnvironmentVariable("NYX101_PORT") ?? "9998";
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--address")
                    address = args[i + 1];
                else if (args[i] == "--port")
                    port = args[i + 1];
            }

            using var server = new MountServer(new Mount(), IPAddress.Parse(address), int.Parse(port));
            server.Start();
            Console.WriteLine($"NYX-101 stand-in listening on {address}:{port}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
