// Stand-in for the phone: starts the app headless, prints its screen and takes commands from
// standard input, one a line (see Host.Help). JALLANOR_LOCATION="latitude,longitude[,altitude]"
// is the phone's location; without it, location is switched off.
using System.Globalization;
using Microsoft.Maui.Devices.Sensors;

namespace HeadlessHost;

public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out, ParseLocation(Environment.GetEnvironmentVariable("JALLANOR_LOCATION")));
        host.Quitting += () => Environment.Exit(0);
        Console.WriteLine("Commands: " + Host.Help);
        host.Start();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var reply = host.Execute(line);
            if (reply != null)
                Console.WriteLine(reply);
        }

        host.Execute("quit");
    }

    private static Location ParseLocation(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        var parts = value.Split(',').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
        return parts.Length > 2 ? new Location(parts[0], parts[1], parts[2]) : new Location(parts[0], parts[1]);
    }
}
