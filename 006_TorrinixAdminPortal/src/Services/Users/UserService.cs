/*
 * Loads user records from the graph client, maps them to the portal's User model, and stores them
 * in the data store under path-like keys with a five-minute lifetime. The shared "/users" list
 * feeds single-user lookups through GetUserFromCache, which also copies each hit into its
 * "/user/{id}" entry. The signed-in user's raw profile lives under "/userProfile/{MyId}", and a
 * successful profile update drops that entry and the matching "/user/{id}" entry, then reloads the
 * profile. Failures publish an ErrorEvent, retry authentication on connection errors, and return
 * an empty or blank result instead of throwing.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torrinix.AdminPortal.Services.Users
{
    internal class UserService : SelmelixService, IUserService, IScopedService
	{
        private readonly IDataStoreService dataStoreService;

        public UserService(IServiceProvider serviceProvider, IDataStoreService dataStoreService) : base(serviceProvider)
        {
            this.dataStoreService = dataStoreService;
        }

        /// <summary>
        /// Returns true only when the signed-in user's id appears in the given users and that entry
        /// has the Administrator role. An empty sequence, or a sequence without that id, gives
        /// false.
        /// </summary>
        public bool CheckIsAdmin(IEnumerable<User> users)
        {
            if (users.Any()) 
            { 
                // GetMyId sits inside the predicate, so it is evaluated again for each user
                // checked.
                User? myUser = users.FirstOrDefault(u => u.Id == GetMyId());
                if (myUser is not null && myUser.Role.IsRole(UserRole.Administrator))
                    return true;
            }
            return false;
        }

        public async Task<IEnumerable<User>> GetAllUsersAsync()
        {
            IEnumerable<User> allUsers = await dataStoreService.GetOrUpdate(
                "/users",
                async () =>
                {
                    try
                    {
                        TorrinixGraphClient graphClient = await AuthenticateAsync();
                        var users = await graphClient.TorrinixApplication.Users.Request().GetAsync().ConfigureAwait(false);
                        return Mapper.Map<IEnumerable<User>>(users);
                    }
                    catch (Exception e)
                    {
                        if (e.IsConnectionException())
                        {
                            await AuthenticationService.RetryAuthenticationAsync();
                        }
                        EventbusService.Publish(new ErrorEvent() { Ex = e });
                        // Returning an empty list means callers get no users instead of an
                        // exception. The empty result is not kept under "/users".
                        return [];
                    }
                },
                TimeSpan.FromMinutes(5)
            );
            // Any empty list is removed here, including one from a directory that really has no
            // users, so the next call asks the graph again.
            if (!allUsers.Any())
                dataStoreService.Remove("/users");
            return allUsers;
        }

        public async Task<User> GetMyDetailsAsync()
        {
            try
            {
                // Authentication runs before GetOrUpdate, so an authentication failure reaches the
                // catch block even when "/me" already holds a value.
                TorrinixGraphClient? graphClient = await AuthenticateAsync();

                return await dataStoreService.GetOrUpdate(
                    "/me",
                    async () =>
                    {
                        Guid myId = GetMyId();
                        // Guid.Empty means AppStorage has no graph client, so the "/users" lookup
                        // is skipped and the profile endpoint is asked directly.
                        if (myId != Guid.Empty)
                        {
                            User? cachedUser = GetUserFromCache(myId);

                            if (cachedUser is not null)
                                return cachedUser;
                        }

                        var profile = await graphClient.Principals.Users.Me.Request().GetAsync().ConfigureAwait(false);
                        return Mapper.Map<User>(profile);
                    },
                    TimeSpan.FromMinutes(5)
                );
            }
            catch (Exception e)
            {
                if (e.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                // Only this catch block sets SendToAppInsight on its ErrorEvent.
                EventbusService.Publish(new ErrorEvent() { Ex = e, SendToAppInsight = true });
                return new User();
            }
        }

        public Guid GetMyId()
        {
            // The null-conditional access gives Guid.Empty when AppStorage has no graph client.
            return AppStorage.GraphClient?.Principals.Users.MyId ?? Guid.Empty;
        }

        /// <summary>
        /// Maps the raw profile held under "/userProfile/{MyId}". A null result, which
        /// GetGhorusUserDtoAsync returns after it has handled an error, becomes a blank User.
        /// </summary>
        public async Task<User> GetMyProfileAsync()
        {
            var profile = await GetGhorusUserDtoAsync();
            if (profile == null)
            { 
                return new User();
            }
            return Mapper.Map<User>(profile);
        }

        public async Task<User> GetUserAsync(Guid id)
        {
            try
            {
                TorrinixGraphClient graphClient = await AuthenticateAsync();
                User result = await dataStoreService.GetOrUpdate(
                    $"/user/{id}",
                    async () =>
                    {
                        User? cachedUser = GetUserFromCache(id);
                        if (cachedUser is not null)
                            return cachedUser;
                        // The signed-in user is loaded through the profile path. UpdateMyProfileAsync
                        // drops both this entry and the "/userProfile/{MyId}" cache entry.
                        if (id == graphClient.Principals.Users.MyId)
                            return await GetMyProfileAsync();
                        
                        var user = await graphClient.Principals.Users[id].Request().GetAsync().ConfigureAwait(false);
                        return Mapper.Map<User>(user);
                    },
                    TimeSpan.FromMinutes(5)
                );
                // A result with an empty Id, such as the blank User from GetMyProfileAsync after a
                // failure, is dropped from "/user/{id}" so the next call loads it again.
                if (result.Id == Guid.Empty)
                    dataStoreService.Remove($"/user/{id}");
                return result;
            }
            catch (Exception e)
            {
                if (e.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent() { Ex = e });
                return new User();
            }
        }

        public async Task<IEnumerable<User>> GetUsersAsync(IEnumerable<Guid> ids)
        {
            // The list comes from GetAllUsersAsync, so both methods share one cached list under
            // "/users", and a failed fetch is not kept there.
            IEnumerable<User> allUsers = await GetAllUsersAsync();
            // Duplicate ids collapse in the set, so ids {a, a, b} yield users a and b once each.
            // The Where result is lazy and is filtered only when the caller enumerates it.
            HashSet<Guid> idSet = ids.ToHashSet();
            return allUsers.Where(u => idSet.Contains(u.Id));
        }

        public async Task<bool> UpdateMyProfileAsync()
        {
            var ghorusUserDto = await GetGhorusUserDtoAsync();
            // GetGhorusUserDtoAsync returns null after a failed load, so the update is never
            // attempted and false is returned.
            if (ghorusUserDto == default)
            {
                return false;
            }
            // The with expression builds a new record that differs only in the terms version. The
            // stored DTO is left as it was.
            var updatedUser = ghorusUserDto with
            {
                UserAcceptedTermsVersion = "V1"
            };
            bool updated = false;
            try
            {
                TorrinixGraphClient graphClient = await AuthenticateAsync();
                updated = await graphClient.Principals.Users.Me.Request().UpdateAsync(updatedUser).ConfigureAwait(false);

                if (updated)
                {
                    // Both keys use MyId. Removing them makes the reload below fetch the updated
                    // profile, and makes GetUserAsync stop returning the user as it was before the
                    // update.
                    dataStoreService.Remove($"/userProfile/{graphClient.Principals.Users.MyId}");
                    dataStoreService.Remove($"/user/{graphClient.Principals.Users.MyId}");
                    // This call refills "/userProfile/{MyId}". Its return value is not used.
                    await GetGhorusUserDtoAsync();
                }
            }
            catch (Exception e)
            {
                if (e.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent() { Ex = e });
            }

            // False when the graph reports no update or when an exception was caught above.
            return updated;
        }

        /// <summary>
        /// Returns the signed-in user's raw profile, stored per MyId. It publishes an error and
        /// returns null instead of throwing.
        /// </summary>
        private async Task<Torrinix.Principals.Users.TorrinixUser?> GetGhorusUserDtoAsync()
        {
            try
            {
                TorrinixGraphClient graphClient = await AuthenticateAsync();
                return await dataStoreService.GetOrUpdate(
                    $"/userProfile/{graphClient.Principals.Users.MyId}",
                    async () =>
                    {
                        return await graphClient.Principals.Users.Me.Request().GetAsync().ConfigureAwait(false);
                    },
                    TimeSpan.FromMinutes(5)
                );
            }
            catch (Exception e)
            {
                if (e.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent() { Ex = e });
                return null;
            }
        }

        /// <summary>
        /// Searches only the stored "/users" list and never calls the graph. A hit is written to
        /// "/user/{id}" so later lookups of that id find it directly.
        /// </summary>
        private User? GetUserFromCache(Guid id)
        {
            if (dataStoreService.TryGetValue<IEnumerable<User>>("/users", out var cachedUsers))
            {
                // The null-conditional access covers a "/users" entry that holds null.
                var user = cachedUsers?.FirstOrDefault(u => u.Id == id);
                if (user is not null)
                {
                    dataStoreService.Update($"/user/{id}", () => user);
                    return user;
                }
            }
            return null;
        }
    }
}
