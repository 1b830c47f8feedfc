using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using System.Security.Claims;

namespace Torrinix.AdminPortal.Services.Users
{
    public interface IUserService : IScopedService
    {
        /// <summary>
        /// Checks whether the given users include an administrator.
        /// </summary>
        bool CheckIsAdmin(IEnumerable<User> users);

        Task<IEnumerable<User>?> GetAllUsersAsync();

        /// <summary>
        /// Get my user details
        /// </summary>
        /// <returns></returns>
        Task<User?> GetMyProfileAsync();
        /// <summary>
        /// Returns null when no details can be loaded.
        /// </summary>
        Task<User?> GetMyDetailsAsync();

        /// <summary>
        /// Returns the id at once, without a network call.
        /// </summary>
        Guid GetMyId();

        /// <summary>
        /// Get user information
        /// </summary>
        /// <returns></returns>
        Task<User?> GetUserAsync(Guid id);

        /// <summary>
        /// Gets users based on their id
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        Task<IEnumerable<User>?> GetUsersAsync(IEnumerable<Guid> ids);

        /// <summary>
        /// Update my user information
        /// </summary>
        /// <returns></returns>
        Task<bool> UpdateMyProfileAsync();
    }
}
