using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Services.SupportCompany
{
    /// <summary>
    /// Scoped service for support companies, their devices and their users; write methods report
    /// through ServiceResult.
    /// </summary>
    public interface ISupportService : IScopedService
    {
        /// <summary>
        /// Add devices to Support
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deviceIds"></param>
        /// <returns></returns>
        Task<ServiceResult> AddDevicesAsync(Guid id, IEnumerable<Guid> deviceIds);

        /// <summary>
        /// Add or remove user roles per support
        /// </summary>
        /// <param name="id"></param>
        /// <param name="originalUsers"></param>
        /// <param name="modifiedUser"></param>
        /// <returns></returns>
        Task<ServiceResult> AddOrRemoveUserRolesAsync
            (
            Guid id,
            Dictionary<Guid, UserRole> originalUsers,
            User modifiedUser);

        /// <summary>
	    /// Add or update the list of users passed as paramater
	    /// </summary>
	    /// <param name="id"></param>
	    /// <param name="originalUsers">All users in the group</param>
	    /// <param name="modifiedUsers">The users wich you wan to add or update</param>
	    /// <returns></returns>
        Task<ServiceResult> BatchAddOrUpdateUserAsync
            (
            Guid id,
            Dictionary<Guid, UserRole> originalUsers,
            Dictionary<Guid, User> modifiedUsers);
        /// <summary>
        /// Add Support
        /// </summary>
        /// <param name="support"></param>
        /// <returns></returns>
        Task<Tuple<Guid, bool>> AddSupportAsync(Models.SupportCompany support);

        /// <summary>
        /// Check this before changes that should not apply to the default support company.
        /// </summary>
        Task<bool> CheckIsDefaultSupportAsync(Guid id);

        /// <summary>
        /// Clears the cached users so the next read loads them again.
        /// </summary>
        void CleanUsersCache(Guid id);

        /// <summary>
        /// Delete one or multiple users from a support
        /// If only excluding one user, Use PATCH method as it is lighter than PUT
        /// </summary>
        /// <param name="id"></param>
        /// <param name="users"></param>
        /// <returns></returns>
        Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> users);

        /// <summary>
        /// Gets default support
        /// </summary>
        /// <returns></returns>
        Task<Models.SupportCompany> GetDefaultSupportAsync();

        /// <summary>
        /// get all devices of a certain supports
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<IEnumerable<Device>?> GetDevicesAsync(Guid id);

        /// <summary>
        /// Get my user role in a certain support
        /// </summary>
        /// <param name="supportId"></param>
        /// <returns></returns>
        Task GetMySupportUserRoleAsync(Guid supportId);

        /// <summary>
        /// Get support based on its id with user roles
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Models.SupportCompany?> GetSupportAsync(Guid id);

        /// <summary>
        /// Gets the support company a certain device belongs to
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Models.SupportCompany?> GetSupportByDeviceIdAsync(Guid id);

        /// <summary>
        /// Get all support companies where I'm a member of
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<Models.SupportCompany>?> GetSupportCompaniesAsync();

        /// <summary>
        /// Gets a support users by their ids
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<IEnumerable<User>?> GetUsersBySupportIdAsync(Guid id);

        /// <summary>
        /// Delete Device related to certain group
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        Task< ServiceResult> RemoveDeviceAsync(Guid id, Guid deviceId);

        /// <summary>
        /// Delete devices related to a certain group Service
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deviceIds"></param>
        /// <returns></returns>
        Task<ServiceResult> RemoveDevicesAsync(Guid id, IEnumerable<Guid> deviceIds);

        /// <summary>
        /// Removes a support by its Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<ServiceResult> RemoveSupportAsync(Guid id);

        /// <summary>
        /// Updates a certain support
        /// </summary>
        /// <param name="support"></param>
        /// <returns></returns>
        Task<Tuple<bool,bool>> UpdateSupportAsync(Models.SupportCompany support);
    }
}
