using BusinessLogic.Dtos;

namespace Velvelin.PushNotifications
{
    /// <summary>
    /// Push-notification contract covering permission checks, token refresh, device sync and county
    /// subscriptions.
    /// </summary>
    public interface ISubscriptionService
    {
        Task<bool> CheckNotificationPermissionAsync();
        Task<bool> RequestNotificationPermissionAsync();
        /// <summary>
        /// The token parameter is nullable, so implementations must handle null.
        /// </summary>
        Task OnTokenRefreshAsync(string? token);
        Task<bool> SyncDeviceAsync();
        Task<bool> SubscribeAsync(ICollection<CountyDto> counties);
        Task<bool> SubscribeAsync(CountyDto county);
    }
}
