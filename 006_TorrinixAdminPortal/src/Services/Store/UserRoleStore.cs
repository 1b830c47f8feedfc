using System;
using System.Collections.Generic;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store
{
    /// <summary>
    /// Registered as a singleton, so one instance holds the roles for the whole session.
    /// </summary>
    public class UserRoleStore : IUserRoleStore, ISingletonService
    {
        /// <summary>
        /// Dictionary that maps all the devices to their user role.
        /// </summary>
        private readonly Dictionary<Guid, UserRole> deviceUserRoles = new();

        /// <summary>
        /// Event triggered when the device user role changes.
        /// </summary>
        public event Action? OnDeviceUserRoleChanged;

        /// <summary>
        /// Event triggered when the application user role changes.
        /// </summary>
        public event Action? OnUserApplicationRolesChanged;

        /// <summary>
        /// Gets the user application roles.
        /// </summary>
        public UserRole? UserApplicationRoles { get; private set; }

        /// <summary>
        /// Gets the device user role for the specified device.
        /// </summary>
        /// <param name="deviceId">The ID of the device.</param>
        /// <returns>The user role for the device.</returns>
        public UserRole GetDeviceUserRole(Guid deviceId)
        {
            UserRole value;
            // A device with no stored role yields the enum's default value, since TryGetValue
            // leaves value at default on a miss; callers cannot tell "unknown" apart from a stored
            // default.
            deviceUserRoles.TryGetValue(deviceId, out value);
            return value;
        }

        /// <summary>
        /// Gets the user role for the specified device ID.
        /// </summary>
        /// <param name="deviceId">The device ID.</param>
        /// <returns>The user role for the specified device ID.</returns>
        public UserRole GetDeviceUserRole(string deviceId)
        {
            if (Guid.TryParse(deviceId, out Guid guid))
            {
                return GetDeviceUserRole(guid);
            }

            // An unparsable id is never looked up; it maps to NotAServer, unlike an unknown valid
            // Guid, which gets the default.
            return UserRole.NotAServer;
        }

        /// <summary>
        /// Updates the device user role and notifies when it has changed.
        /// </summary>
        /// <param name="deviceId">The ID of the device.</param>
        /// <param name="role">The new user role.</param>
        public void UpdateDeviceUserRole(Guid deviceId, UserRole role)
        {
            // Notify only if role is different
            if (GetDeviceUserRole(deviceId) != role)
            {
                // Written only when the role differs, so storing the default value for a new
                // device adds no entry and raises no event.
                deviceUserRoles[deviceId] = role;
                NotifyDeviceUserRoleChanged();
            }
        }


        /// <summary>
        /// Updates the user application roles.
        /// </summary>
        /// <param name="role">The user role to update.</param>
        public void UpdateUserApplicationRoles(UserRole role)
        {
            // Unlike device roles, this always notifies, even when the role is unchanged, so
            // subscribers may repaint without a real change.
            UserApplicationRoles = role;
            NotifyApplicationUserRoleChanged();
        }

        /// <summary>
        /// Notifies the subscribers that the application user role has changed.
        /// </summary>
        private void NotifyApplicationUserRoleChanged()
        {
            // Handlers run synchronously on the caller's thread; an exception in one stops the
            // rest and propagates to the updater.
            OnUserApplicationRolesChanged?.Invoke();
        }

        /// <summary>
        /// Notifies the system that the device user role has changed.
        /// </summary>
        private void NotifyDeviceUserRoleChanged()
        {
            OnDeviceUserRoleChanged?.Invoke();
        }
    }
}
