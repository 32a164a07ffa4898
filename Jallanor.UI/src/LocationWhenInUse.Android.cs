#if ANDROID
using Android;
#endif
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Jallanor.UI;

/// <summary>
/// Every member passes straight through to the base location permission, so behaviour is unchanged;
/// overriding here is the place to adjust which permissions are required.
/// </summary>
internal class MyLocationWhenInUse : LocationWhenInUse
{
	public MyLocationWhenInUse()
	{

	}

#if ANDROID
    public override (string androidPermission, bool isRuntime)[] RequiredPermissions
    {
        get
        {
            return base.RequiredPermissions;
        }
    }
#endif

    public override Task<PermissionStatus> CheckStatusAsync()
    {
        return base.CheckStatusAsync();
    }

    public override void EnsureDeclared()
    {
        base.EnsureDeclared();
    }

    public override Task<PermissionStatus> RequestAsync()
    {
        return base.RequestAsync();
    }

    public override bool ShouldShowRationale()
    {
        return base.ShouldShowRationale();
    }
}
