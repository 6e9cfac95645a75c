/*
 * AuthAsync here has no re-auth flag; NeedsReAuth takes a token and returns a bool.
 */
using BusinessLogic.Integration.VelvelinPushClient.Models;
using System.Threading.Tasks;

namespace BusinessLogic.Services.Interfaces
{
    public interface IVelvelinPushService
    {
        bool NeedsReAuth(string token);
        Task<bool> AuthAsync(PushLogin pushLogin);
        Task<DeviceData> GetDeviceAsync();
        Task<bool> SaveDeviceAsync(DeviceData data);
    }
}
