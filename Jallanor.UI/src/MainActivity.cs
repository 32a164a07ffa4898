/*
 * The Android entry activity that hosts the MAUI app. It is locked to portrait and handles the
 * listed configuration changes itself instead of being recreated.
 */
using Android.App;
using Android.Content.PM;

namespace Jallanor.UI
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : MauiAppCompatActivity
    {
    }

}
