// Part of the phone stand-in: the phone's network check, vibration and location, which MAUI's
// Essentials cannot give on plain net10.0.
using System.Reflection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;

namespace HeadlessHost;

public static class PhoneServices
{
    /// <summary>
    /// Hands the stand-ins to Essentials through its internal setters.
    /// </summary>
    public static void Install(TextWriter output, Func<Location> location)
    {
        Set(typeof(Connectivity), "SetCurrent", new NetworkAvailable());
        Set(typeof(Vibration), "SetDefault", new PrintedVibration(output));
        Set(typeof(Geolocation), "SetDefault", new SetLocation(location));
    }

    private static void Set(Type essential, string setter, object standIn)
    {
        essential.GetMethod(setter, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { standIn });
    }

    /// <summary>
    /// A Wi-Fi network is available.
    /// </summary>
    private class NetworkAvailable : IConnectivity
    {
        public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
    }

    private class PrintedVibration : IVibration
    {
        private readonly TextWriter output;

        public PrintedVibration(TextWriter output) => this.output = output;

        public bool IsSupported => true;
        public void Vibrate() => Vibrate(TimeSpan.FromMilliseconds(500));
        public void Vibrate(TimeSpan duration) => output.WriteLine($"[vibrate {duration.TotalMilliseconds} ms]");
        public void Cancel() { }
    }

    /// <summary>
    /// The phone's location as a setting gives it; with none, location is switched off.
    /// </summary>
    private class SetLocation : IGeolocation
    {
        private readonly Func<Location> location;

        public SetLocation(Func<Location> location) => this.location = location;

        private Location Current => location() ?? throw new FeatureNotEnabledException("Location is switched off.");

        public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(location());
        public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Current);
        public bool IsListeningForeground => false;
        public bool IsEnabled => location() != null;
        public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
        public void StopListeningForeground() { }
        public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
        public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
    }
}
