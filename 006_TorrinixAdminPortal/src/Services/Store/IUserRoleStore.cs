/*
 * Holds the user's application roles and a role per device, with a change event for each kind.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
namespace Torrinix.AdminPortal.Services.Store
{
    public interface IUserRoleStore : ISingletonService
    {
        UserRole? UserApplicationRoles { get; }

        event Action OnDeviceUserRoleChanged;

        event Action OnUserApplicationRolesChanged;

        UserRole GetDeviceUserRole(Guid deviceId);
        
        /// <summary>
        /// Overload taking the device id as a string instead of a Guid.
        /// </summary>
        UserRole GetDeviceUserRole(string deviceId);

        void UpdateDeviceUserRole(Guid deviceId, UserRole role);

        void UpdateUserApplicationRoles(UserRole role);
    }
}
