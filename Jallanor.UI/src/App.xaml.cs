/*
 * Starts the device link when the app window is created. Two domain-event handlers are registered
 * first. When a device connects, its unique key is stored on the shared DriverContext, then a
 * driver is obtained from the factory and started. When the device disconnects, the user sees a
 * confirmation alert whose callback quits the application. Only after both subscriptions exist is
 * the AppServer started.
 */
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.DomainEvents;
using Jallanor.Messages.Event;
using System;
using Jallanor.UI.Infrastructure;
using Jallanor.Engine;

namespace Jallanor.UI;

public partial class App : Application
{
	private readonly AppServer appServer;

    private readonly DriverFactory<INYX101Driver> driverFactory;
	private readonly DriverContext driverContext;
	private readonly IDomainEventService domainEventService;

	private readonly IAlertService alertService;
    
	public App(AppServer appServer, DriverFactory<INYX101Driver> driverFactory, DriverContext driverContext, IDomainEventService domainEventService, AppShell main, IAlertService alertService)
	{
		InitializeComponent();
        
		MainPage = main;

		this.appServer = appServer;
		this.driverFactory = driverFactory;
		this.driverContext = driverContext;
        this.domainEventService = domainEventService;
		this.alertService = alertService;
    }

    protected override Window CreateWindow(IActivationState activationState)
    {
		domainEventService.Subscribe<DeviceConnected>((evnt) =>
		{
			// The key is written to the context before the factory is asked for a driver, so that
			// the driver is created after the context holds this device's key.
			driverContext.UniqueKey = evnt.DeviceInfo.UniqueKey;
			var driver = driverFactory.Instance();
			driver.Start();

		});

		domainEventService.Subscribe<DeviceDisconnected>((evnt) =>
		{
			// Quitting happens only through the callback passed here; the alert service decides
			// when that callback runs.
			alertService.ShowConfirmationWithCallbackAsync("Connection Error.", "Connection with mount lost. Closing Application.", "OK", "Cancel", () => {
                Application.Current.Quit();
			});
		});

        // Subscriptions are registered before this call, so the handlers are in place when the
        // server starts.
        appServer.Start();
        
		return base.CreateWindow(activationState);
    }

}
