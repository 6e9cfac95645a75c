// Stand-in for Plugin.Firebase (not served here): what stands behind CrossFirebaseCloudMessaging.Current.
// There is no push service here: it hands out a made-up token, keeps the subscribed topics, and lets
// the host program and tests play the service's part (token refresh, a tapped notification).
namespace Plugin.Firebase.CloudMessaging;

public class FirebaseCloudMessagingImplementation : IFirebaseCloudMessaging
{
    private readonly object _lock = new();
    private readonly HashSet<string> _topics = new();
    private string? _token;

    public event EventHandler<FCMTokenChangedEventArgs>? TokenChanged;

    public event EventHandler<FCMNotificationTappedEventArgs>? NotificationTapped;

    /// <summary>
    /// The token handed out so far; null until the first GetTokenAsync or RaiseTokenChanged.
    /// </summary>
    public string? Token
    {
        get
        {
            lock (_lock)
            {
                return _token;
            }
        }
    }

    /// <summary>
    /// A copy of the topics subscribed to now.
    /// </summary>
    public IReadOnlyCollection<string> Topics
    {
        get
        {
            lock (_lock)
            {
                return _topics.ToArray();
            }
        }
    }

    /// <summary>
    /// The first call makes up a random token; later calls give the same one.
    /// </summary>
    public Task<string> GetTokenAsync()
    {
        lock (_lock)
        {
            _token ??= Guid.NewGuid().ToString("N");
            return Task.FromResult(_token);
        }
    }

    public Task SubscribeToTopicAsync(string topic)
    {
        ArgumentNullException.ThrowIfNull(topic);
        lock (_lock)
        {
            _topics.Add(topic);
        }

        return Task.CompletedTask;
    }

    public Task UnsubscribeFromTopicAsync(string topic)
    {
        ArgumentNullException.ThrowIfNull(topic);
        lock (_lock)
        {
            _topics.Remove(topic);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Plays the user tapping a notification that carries this data.
    /// </summary>
    public void RaiseNotificationTapped(IDictionary<string, string> data) =>
        NotificationTapped?.Invoke(this, new FCMNotificationTappedEventArgs(new FCMNotification(data)));

    /// <summary>
    /// Plays the service replacing the token: the new token is kept, then TokenChanged is raised.
    /// </summary>
    public void RaiseTokenChanged(string newToken)
    {
        ArgumentNullException.ThrowIfNull(newToken);
        lock (_lock)
        {
            _token = newToken;
        }

        TokenChanged?.Invoke(this, new FCMTokenChangedEventArgs(newToken));
    }

    /// <summary>
    /// Back to a fresh state: no token, no topics, no event handlers.
    /// </summary>
    public void Reset()
    {
        lock (_lock)
        {
            _token = null;
            _topics.Clear();
        }

        TokenChanged = null;
        NotificationTapped = null;
    }
}
