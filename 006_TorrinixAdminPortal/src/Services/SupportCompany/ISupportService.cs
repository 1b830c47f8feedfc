/*
 * Declares the operations for managing support companies: their records, the devices assigned to
 * them, the users holding roles in them, and the default company. Results come back as
 * ServiceResult, models or tuples, so callers check values rather than catch exceptions.
 */
using Torrinix.AdminPortal.Models;
using WELVIVIK.Services.Models.Result;

namespace Torrinix.AdminPortal.Services.SupportCompany
{
    public interface ISupportService
    {
        Task<ServiceResult> AddDevicesAsync(Guid id, IEnumerable<Guid> deviceIds);

        Task<ServiceResult> AddOrRemoveUserRolesAsync(Guid id, Dictionary<Guid, UserRole> originalUsers, User modifiedUser);

        /// <summary>
        /// The implementation returns the new id, or Guid.Empty on failure. The flag is false only
        /// when a thrown message satisfies ContainsUnique.
        /// </summary>
        Task<Tuple<Guid, bool>> AddSupportAsync(Models.SupportCompany support);

        Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid id, Dictionary<Guid, UserRole> originalUsers, Dictionary<Guid, User>? modifiedUsers);

        Task<bool> CheckIsDefaultSupportAsync(Guid id);

        void CleanUsersCache(Guid id);

        Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> users);

        Task<Models.SupportCompany> GetDefaultSupportAsync();

        Task<IEnumerable<Device>> GetDevicesAsync(Guid id);

        Task<Models.SupportCompany> GetSupportAsync(Guid id);

        Task<Models.SupportCompany> GetSupportByDeviceIdAsync(Guid id);

        Task<IEnumerable<Models.SupportCompany>> GetSupportCompaniesAsync();

        Task<IEnumerable<User>> GetUsersBySupportIdAsync(Guid id);

        Task<ServiceResult> RemoveDeviceAsync(Guid id, Guid deviceId);

        Task<ServiceResult> RemoveDevicesAsync(Guid id, IEnumerable<Guid> deviceIds);

        Task<ServiceResult> RemoveSupportAsync(Guid id);

        Task GetMySupportUserRoleAsync(Guid supportId);

        /// <summary>
        /// The first item reports whether the update went through. The second follows the same
        /// ContainsUnique rule as AddSupportAsync.
        /// </summary>
        Task<Tuple<bool, bool>> UpdateSupportAsync(Models.SupportCompany support);
    }
}
