/*
 * Switches the shared Configuration's LevellerState on each Shell navigation. It is true only when
 * the destination is the Setup tab and false for every other destination.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.UI.Infrastructure;
using Jallanor.Engine.DeviceLocator.Abstractions;

namespace Jallanor.UI;

public partial class AppShell : Shell
{
    private readonly Configuration configuration;

    public AppShell(Configuration configuration)
	{
		InitializeComponent();

		// Page Navigation Routing

		Routing.RegisterRoute("Align/Begin", typeof(BeginAlignPage));

		Navigating += AppShell_Navigating;
        this.configuration = configuration;
	}

	private void AppShell_Navigating(object sender, ShellNavigatingEventArgs e)
	{
		// This is an exact string match, so any other route under the Setup tab, such as
		// "//tab/Setup/x", sets the state to false.
		if (e.Target.Location.ToString().Equals("//tab/Setup"))
		{
            configuration.LevellerState = true;
		}
		else
		{
            configuration.LevellerState = false;
        }
	}
}
