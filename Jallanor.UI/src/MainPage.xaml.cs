/*
 * A start-up page that, without blocking its constructor, requests location-when-in-use permission
 * if it has not been granted. It then waits until the driver factory has its first driver and
 * navigates to the tab route.
 */
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Abstractions.Messages;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.UI.Infrastructure;

namespace Jallanor.UI;

public partial class MainPage : ContentPage
{
    public MainPage(DriverFactory<INYX101Driver> driverFactory, IAlertService alertService)
    {
        InitializeComponent();

        _ = Task.Run(async () =>
        {
            try
            {
                // Permission prompts must run on the UI thread, so the check is dispatched.
                Dispatcher.Dispatch(async () =>
                {
                    if (await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<MyLocationWhenInUse>() != PermissionStatus.Granted)
                    {
                        await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<MyLocationWhenInUse>();
                    }
                });
            }
            catch (Exception ex)
            {
            }
        });


        _ = Task.Run(async () =>
        {
            // Polls once per second with no timeout, so if no driver ever appears, navigation
            // never happens.
            while(driverFactory.FirstInstance() == null)
                await Task.Delay(1000);

            Dispatcher.Dispatch(async () =>
            {
                // The absolute route replaces the current navigation stack.
                await Shell.Current.GoToAsync("//tab");
            });

        });
    }
}
