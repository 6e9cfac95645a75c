using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace BusinessLogic.Integration.VelvelinPushClient
{
    /// <summary>
    /// Logs in with the Firebase token, then reads and writes the device's record with the token the
    /// login answered.
    /// </summary>
    public class VelvelinPushClient : BaseClient, IVelvelinPushClient
    {
        private readonly IApiConfigService _apiConfigService;

        public VelvelinPushClient(IServiceProvider serviceProvider, ILogger<VelvelinPushClient> logger, IApiConfigService apiConfigService)
            : base(serviceProvider, logger)
        {
            _apiConfigService = apiConfigService;
            Reinitialize();
        }

        /// <summary>
        /// Takes a new client for the current address and drops the token, which belongs to the
        /// server used before.
        /// </summary>
        public void Reinitialize()
        {
            ResetAuth();
            Client = GetNewClient();
            Client.BaseAddress = new Uri(_apiConfigService.VelvelinPushApiUrl);
        }

        public async Task<bool> AuthAsync(PushLogin pushLogin, bool needsReAuth = false)
        {
            if (needsReAuth)
            {
                ResetAuth();
            }

            return await PostAuthAsync("login", pushLogin);
        }

        /// <summary>
        /// Null when the device has no record yet or the request failed.
        /// </summary>
        public async Task<DeviceData> GetDeviceAsync() => (await PostAsync<DeviceData>("device/get"))!;

        public Task<bool> SaveDeviceAsync(DeviceData data) => PostAsync("device", data);
    }
}
