using Microsoft.Maui.ApplicationModel;

#if ANDROID
using Android;
#endif

namespace Velvelin.PushNotifications;

public class NotificationPermissions : Permissions.BasePlatformPermission
{
#if ANDROID
    public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new List<(string androidPermission, bool isRuntime)>
    {
        (Manifest.Permission.PostNotifications, true)
    }.ToArray();
#else
    // This build has no phone platform to ask; the device stand-in answers.
    public override Task<PermissionStatus> CheckStatusAsync() => Stubs.Device.NotificationPermissionStandIn.CheckStatusAsync();

    public override Task<PermissionStatus> RequestAsync() => Stubs.Device.NotificationPermissionStandIn.RequestAsync();
#endif
}
