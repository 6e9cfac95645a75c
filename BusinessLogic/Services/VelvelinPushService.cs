using BusinessLogic.Integration.VelvelinPushClient;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Services.Interfaces;

namespace BusinessLogic.Services
{
    public class VelvelinPushService : IVelvelinPushService
    {
        private readonly IVelvelinPushClient _client;

        /// <summary>
        /// The token of the last successful login.
        /// </summary>
        private string? _token;

        public VelvelinPushService(IVelvelinPushClient client)
        {
            _client = client;
        }

        /// <summary>
        /// True for a token other than the one last logged in with, including the first login.
        /// </summary>
        public bool NeedsReAuth(string token) => token != _token;

        public async Task<bool> AuthAsync(PushLogin pushLogin)
        {
            var authenticated = await _client.AuthAsync(pushLogin, NeedsReAuth(pushLogin.token!));
            if (authenticated)
            {
                _token = pushLogin.token;
            }

            return authenticated;
        }

        public Task<DeviceData> GetDeviceAsync() => _client.GetDeviceAsync();

        public Task<bool> SaveDeviceAsync(DeviceData data) => _client.SaveDeviceAsync(data);
    }
}
