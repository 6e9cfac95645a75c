using Microsoft.Maui.ApplicationModel;

#if ANDROID
using Android;
#endif

namespace Velvelin.PushNotifications;

public class NotificationPermissions : Permissions.BasePlatformPermission
{
    public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new List<(string androidPermission, bool isRuntime)>
    {
#if ANDROID
        (Manifest.Permission.PostNotifications, true)
#endif
    }.ToArray();
}
