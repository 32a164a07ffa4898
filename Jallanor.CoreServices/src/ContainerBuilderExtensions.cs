/*
 * Registers the library's service implementations with a Microsoft dependency-injection
 * collection, one extension method per feature area. Each method returns the same collection so
 * calls can be chained. The IoC and logging methods add registrations on every call, while the
 * others use TryAdd so an earlier registration for the same service type is kept.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Jallanor.CoreServices.Abstractions.IoC;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.CoreServices.Abstractions.Polling;
using Jallanor.CoreServices.Abstractions.Serialization;
using Jallanor.CoreServices.Abstractions.Storage;
using Jallanor.CoreServices.Abstractions.Text;
using Jallanor.CoreServices.IoC;
using Jallanor.CoreServices.Logging;
using Jallanor.CoreServices.MessageBus;
using Jallanor.CoreServices.Polling;
using Jallanor.CoreServices.Serialization;
using Jallanor.CoreServices.Storage;
using Jallanor.CoreServices.Text;

namespace Jallanor.CoreServices;

public static class ContainerBuilderExtensions
{
    public static IServiceCollection AddJallanorIoCExtensions(this IServiceCollection services)
    {
        // Transient, so each resolution builds a new container wrapper.
        services.AddTransient<IDependencyContainer, JallanorDependencyContainer>();

        return services;
    }

    /// <summary>
    /// Calling this twice adds duplicate registrations; a single resolution then gets the last one
    /// added.
    /// </summary>
    public static IServiceCollection AddJallanorLogging(this IServiceCollection services)
    {
        services.AddTransient<ILoggerFactory, LoggerFactory>();
        // Open generic mapping: resolving ILogger<Foo> yields one shared NLogLogger<Foo>, with a
        // separate singleton for each distinct type argument.
        services.AddSingleton(typeof(ILogger<>), typeof(NLogLogger<>));
        services.AddTransient<ILogParser, LogParser>();

        return services;
    }

    public static IServiceCollection AddJallanorSerialization(this IServiceCollection services)
    {
        // Registering a custom IJsonConverter before this call keeps it in place.
        services.TryAddSingleton<IJsonConverter, NewtonJsonConverter>();

        return services;
    }

    public static IServiceCollection AddJallanorMessageBus(this IServiceCollection services)
    {
        // One instance serves the whole container, so any state it holds is shared by every
        // consumer.
        services.TryAddSingleton<IMessageBusService, MessageBusService>();

        return services;
    }

    public static IServiceCollection AddJallanorPolling(this IServiceCollection services)
    {
        services.TryAddSingleton<IPollingService, PollingService>();

        return services;
    }

    public static IServiceCollection AddJallanorMemoryStorage(this IServiceCollection services)
    {
        services.TryAddSingleton<IMemoryStorage, MemoryStorage>();

        return services;
    }

    public static IServiceCollection AddJallanorEncoding(this IServiceCollection services)
    {
        // Same TryAdd rule as the other singletons here.
        services.TryAddSingleton<IBase64Encoder, Base64Encoder>();

        return services;
    }
}
