/*
 * Shares the current device's status and id, with OnDeviceStatusUpdated for listeners.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store
{
    public interface IDeviceStatusStore : ISingletonService
    {
        event Action OnDeviceStatusUpdated;
        ISelmelixDeviceStatus? SelmelixDeviceStatus { get; set; }

        Guid DeviceId { get; set; }

        /// <summary>
        /// Takes the status and its device id together.
        /// </summary>
        void InitializeStatus(ISelmelixDeviceStatus status, Guid deviceId);
    }
}
