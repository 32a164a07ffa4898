/*
 * Builds the MAUI app and its dependency-injection container. The shared Jallanor services are
 * added first. Next come the engine types: the driver context, the communication channels, the
 * device locators, the domain events and the NYX101 driver. Pages and view models follow, then the
 * MAUI, DevExpress and CommunityToolkit setup. Lifetimes decide sharing: singletons such as
 * Configuration, AlignViewModel and IDomainEventService are one instance across the app, while
 * transients yield a new instance on each resolution.
 */
using CommunityToolkit.Maui;
using DevExpress.Maui;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using Jallanor.CoreServices;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Logging;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DeviceLocator.Tcp;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Core;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.UI.Infrastructure;
using Jallanor.UI.Repository;
using Jallanor.UI.ViewModel;
using Jallanor.Messages.Event;
using System.Runtime.CompilerServices;
using Jallanor.Engine;

namespace Jallanor.UI;

public static class MauiProgram
{
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();
        
        // The Jallanor registration helpers run before any engine or UI type is added, since those
        // types may depend on the serialization, storage, bus, polling, logging and encoding
        // services they register.
        builder.Services.AddJallanorIoCExtensions();
        builder.Services.AddJallanorSerialization();
		builder.Services.AddJallanorMemoryStorage();
		builder.Services.AddJallanorMessageBus();
		builder.Services.AddJallanorPolling();
		builder.Services.AddJallanorLogging();
		builder.Services.AddJallanorEncoding();
		
		// Logging

		NLog.LogManager.Configuration = LoggerManager
			.InitializeConfig(verbose: false, logFilePath: "jallanor.Log");
		
		// Engine
		builder.Services.AddScoped<DriverContext>();
        // Scoped services give one instance per DI scope. DriverContext and DriverFactory are
        // therefore shared only among services resolved in the same scope.
        builder.Services.AddScoped<ICommunicationChannelRouter, CommunicationChannelRouter>();
        builder.Services.AddScoped<ICommunicationChannelProxy, CommunicationChannelProxy>();

        builder.Services.AddSingleton<DeviceLocatorManager>(); 
		builder.Services.AddSingleton<DriverManagerRepository>();

		// These are transient, so a new channel and a new metadata collection are created on each
		// resolution.
		builder.Services.AddTransient<TcpCommunicationChannel>();
		builder.Services.AddTransient<MetaDataCollection>();

		// There is one event service, so App's subscriptions and every publisher use the same
		// instance.
		builder.Services.AddSingleton<IDomainEventService, DomainEventService>();

		builder.Services.AddTransient<INYX101Driver, NYX101Driver>();
		builder.Services.AddTransient<INYX101DriverProxy, NYX101DriverProxy>();
		// This is an open generic registration. It supplies DriverFactory<INYX101Driver> to App
		// without a separate registration per driver type.
		builder.Services.AddScoped(typeof(DriverFactory<>));
		builder.Services.AddSingleton<DriverManager>();

		// UI

		builder.Services.AddSingleton(typeof(IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule>),
			typeof(TcpDeviceLocatorMatchingRuleRepository));

		// Because the locator is a singleton, this lambda runs once, on the first request for
		// BaseDeviceLocator.
		builder.Services.AddSingleton<BaseDeviceLocator, TcpDeviceLocator>(sp =>
			{
				var repository = sp.GetService<IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule>>();

				// The IP and port are not services, so this delegate creates each channel itself
				// and only takes the logger from the container.
				TcpCommunicationChannel.Factory tcpCommunicationChannelFactory = (ip, port) =>
				{
					return new TcpCommunicationChannel(ip, port, sp.GetService<ILogger<TcpCommunicationChannel>>());
				};

                // The arguments passed here fill matching constructor parameters, and
                // ActivatorUtilities resolves any remaining parameters from the container.
                return ActivatorUtilities.CreateInstance<TcpDeviceLocator>(sp, repository, tcpCommunicationChannelFactory,
                    sp.GetService<ILogger<TcpDeviceLocator>>());
            }
		);

		builder.Services.AddSingleton<IAstronomyService, AstronomyService>();

        builder.Services.AddSingleton<ICelestialObjectRepository, CelestialObjectRepository>();
		builder.Services.AddSingleton<IAlertService, AlertService>();

        // App resolves this single AppServer and starts it in CreateWindow.
        builder.Services.AddSingleton<AppServer>();

		builder.Services.AddSingleton<MainPage>();
		// App receives this singleton shell and sets it as MainPage.
		builder.Services.AddSingleton<AppShell>();

        // Views

        builder.Services.AddSingleton<ControlPage>();

		builder.Services.AddSingleton<SetupPage>();
		builder.Services.AddSingleton<SetupViewModel>();

		builder.Services.AddSingleton<ControlViewModel>();

		builder.Services.AddSingleton<ObjectCatalogPage>();
		builder.Services.AddSingleton<ObjectCatalogViewModel>();

		builder.Services.AddSingleton<SearchPage>();
		builder.Services.AddSingleton<SearchViewModel>();

        builder.Services.AddSingleton<MainAlignPage>();
		// There is one AlignViewModel for the app's lifetime, which is why BeginAlignPage resets
		// it explicitly.
		builder.Services.AddSingleton<AlignViewModel>();

		builder.Services.AddSingleton<BeginAlignPage>();

		// AppShell writes LevellerState to this single shared Configuration.
		builder.Services.AddSingleton<Configuration>();

        // UseMauiApp<App> lets the container build App with the constructor arguments registered
        // above.
        builder
            .UseMauiApp<App>()
            .UseDevExpress()
            .ConfigureMauiHandlers(handlers =>
            {
                // DevExpress TextEdit controls are rendered through this handler.
                handlers.AddHandler<TextEdit, TextEditHandler>();
            })
            .UseMauiCommunityToolkit()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias used in XAML to refer to the font file.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            });

		// The registrations are fixed once the container is built here.
		return builder.Build();
	}
}
