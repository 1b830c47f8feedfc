using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.Graph.Responses;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Services.Group
{
    /// <summary>
    /// Scoped service for device groups, their devices and their users; write methods report
    /// through ServiceResult.
    /// </summary>
    public interface IGroupService:IScopedService
    {
        /// <summary>
        /// Add devices to Group
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="deviceIds"></param>
        /// <returns></returns>
        Task<ServiceResult> AddDevicesAsync(Guid groupId, IEnumerable<Guid> deviceIds);

        /// <summary>
        /// Insert new Group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        Task<Tuple<Guid, bool>> AddGroupAsync(Models.Group group);

        /// <summary>
        /// Add or remove user roles per group
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="originalUsers"></param>
        /// <param name="modifiedUser"></param>
        /// <returns></returns>
        Task<ServiceResult> AddOrRemoveUserRolesAsync
            (
            Guid groupId,
            Dictionary<Guid, UserRole> originalUsers,
            User modifiedUser);
		
        /// <summary>
	    /// Add or update the list of users passed as paramater
	    /// </summary>
	    /// <param name="groupId"></param>
	    /// <param name="originalUsers">All users in the group</param>
	    /// <param name="modifiedUsers">The users wich you wan to add or update</param>
	    /// <returns></returns>
        Task<ServiceResult> BatchAddOrUpdateUserAsync
            (
            Guid groupId,
            Dictionary<Guid,UserRole> originalUsers,
            Dictionary<Guid,User> modifiedUsers);

        /// <summary>
        /// Clears the cached data for this group so the next read loads it again.
        /// </summary>
        void CleanGroupCache(Guid groupId);

        /// <summary>
        /// Deleting a group reports its outcome through ServiceResult rather than an exception.
        /// </summary>
        Task<ServiceResult> DeleteGroupAsync(Guid id);

        /// <summary>
        /// Gets default group Service
        /// </summary>
        /// <returns></returns>
        Task<Models.Group> GetDefaultGroupAsync();

        /// <summary>
        /// Delete one or multiple users from a group
        /// If only excluding one user, Use PATCH method as it is lighter than PUT
        /// </summary>
        /// <param name="id"></param>
        /// <param name="users"></param>
        /// <returns></returns>
        Task<ServiceResult> DeleteUsersAsync(Guid id,IEnumerable<User> users);

        /// <summary>
        /// get all devices of a certain group
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        Task<IEnumerable<Models.Device>> GetDevicesAsync(Guid groupId);

        /// <summary>
        /// Get group based on its id with user roles
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Models.Group?> GetGroupAsync(Guid id);

        /// <summary>
        /// get all groups
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<Models.Group>> GetMyGroupsAsync();

        /// <summary>
        /// Gets devices in pages
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<PagedResult<SelmelixDevice>> GetPagedDevicesAsync(Guid groupId, DeviceFilter filter);

        /// <summary>
        /// Gets a group users by their ids
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        Task<IEnumerable<User>> GetUsersByGroupIdAsync(Guid groupId);

        /// <summary>
        /// Check this before changes that should not apply to the default group.
        /// </summary>
        Task<bool> CheckIsDefaultGroupAsync(Guid id);

        /// <summary>
        /// Delete devices related to a certain group Service
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="deviceIds"></param>
        /// <returns></returns>
        Task<ServiceResult> RemoveDevicesAsync(Guid groupId, IEnumerable<Guid> deviceIds);

        /// <summary>
        /// Update group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        Task<Tuple<bool,bool>> UpdateGroupAsync(Models.Group group);
    }
}
