// Stand-in for Plugin.Firebase (not served here): the cloud messaging (push) members the app calls.
namespace Plugin.Firebase.CloudMessaging;

public static class CrossFirebaseCloudMessaging
{
    /// <summary>
    /// Always true: the stand-in below serves every call.
    /// </summary>
    public static bool IsSupported => true;

    public static IFirebaseCloudMessaging Current { get; } = new FirebaseCloudMessagingImplementation();
}

public interface IFirebaseCloudMessaging
{
    event EventHandler<FCMTokenChangedEventArgs> TokenChanged;

    event EventHandler<FCMNotificationTappedEventArgs> NotificationTapped;

    Task<string> GetTokenAsync();

    Task SubscribeToTopicAsync(string topic);

    Task UnsubscribeFromTopicAsync(string topic);
}

public class FCMTokenChangedEventArgs : EventArgs
{
    public FCMTokenChangedEventArgs(string token)
    {
        Token = token;
    }

    public string Token { get; }
}

public class FCMNotificationTappedEventArgs : EventArgs
{
    public FCMNotificationTappedEventArgs(FCMNotification notification)
    {
        Notification = notification;
    }

    public FCMNotification Notification { get; }
}

public class FCMNotification
{
    public FCMNotification(IDictionary<string, string>? data)
    {
        Data = data;
    }

    /// <summary>
    /// The key/value payload the sender attached to the notification.
    /// </summary>
    public IDictionary<string, string>? Data { get; }
}
