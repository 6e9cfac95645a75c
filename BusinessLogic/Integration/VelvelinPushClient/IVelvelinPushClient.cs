/*
 * Push client contract: AuthAsync sends a PushLogin and can be told to force re-authentication,
 * and the async calls report success as bool.
 */
using System.Threading.Tasks;
using BusinessLogic.Integration.VelvelinPushClient.Models;

namespace BusinessLogic.Integration.VelvelinPushClient
{
    public interface IVelvelinPushClient
    {
        void Reinitialize();
        Task<bool> AuthAsync(PushLogin pushLogin, bool needsReAuth = false);
        Task<DeviceData> GetDeviceAsync();
        Task<bool> SaveDeviceAsync(DeviceData data);
    }
}
