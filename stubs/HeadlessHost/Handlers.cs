// Part of the phone stand-in: handlers with no platform view behind them, so that the app, its
// window and the pages it shows have a MauiContext, alerts and a way to quit.
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace HeadlessHost;

public class AppHandler : ElementHandler<IApplication, object>
{
    private readonly Action quit;

    public AppHandler(Action quit) : base(ElementMapper)
    {
        this.quit = quit;
    }

    protected override object CreatePlatformElement() => new object();

    public override void Invoke(string command, object args = null)
    {
        // Application.Quit asks its handler to "Terminate".
        if (command == "Terminate")
            quit();
        else
            base.Invoke(command, args);
    }
}

public class WindowHandler : ElementHandler<IWindow, object>
{
    public WindowHandler() : base(ElementMapper)
    {
    }

    protected override object CreatePlatformElement() => new object();
}

public class PageHandler : ViewHandler<IView, object>
{
    public PageHandler() : base(ViewMapper)
    {
    }

    protected override object CreatePlatformView() => new object();
}

/// <summary>
/// Answers MAUI's internal alert subscription: every alert a page asks for reaches the host.
/// </summary>
public class AlertSubscription : DispatchProxy
{
    public static readonly Type Interface = typeof(Page).Assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription");

    public Action<Page, AlertArguments> OnAlert { get; set; }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        if (targetMethod.Name == "OnAlertRequested")
            OnAlert((Page)args[0], (AlertArguments)args[1]);
        return null;
    }

    public static object Create(Action<Page, AlertArguments> onAlert)
    {
        var subscription = DispatchProxy.Create(Interface, typeof(AlertSubscription));
        ((AlertSubscription)subscription).OnAlert = onAlert;
        return subscription;
    }
}

/// <summary>
/// The app's services, and the alert subscription that MAUI looks for among them.
/// </summary>
public class HostServices : IServiceProvider
{
    private readonly IServiceProvider services;
    private readonly object alertSubscription;

    public HostServices(IServiceProvider services, object alertSubscription)
    {
        this.services = services;
        this.alertSubscription = alertSubscription;
    }

    public object GetService(Type serviceType)
    {
        return serviceType == AlertSubscription.Interface ? alertSubscription : services.GetService(serviceType);
    }
}

/// <summary>
/// The phone's sizes for the named font sizes (Small, Medium...), in device-independent units.
/// </summary>
#pragma warning disable CS0612, CS0618
public class FontSizes : IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
    {
        return size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 12,
            NamedSize.Large => 20,
            NamedSize.Title => 24,
            _ => 16,
        };
    }
}
#pragma warning restore CS0612, CS0618
