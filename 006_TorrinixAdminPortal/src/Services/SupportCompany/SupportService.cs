/*
 * Manages support companies through the Torrinix Graph client: creating, reading, updating and
 * removing them, assigning devices, and granting or revoking user roles. Reads go through
 * dataStoreService.GetOrUpdate with lifetimes from five minutes to two hours. Keys are paths such
 * as "/supports" for the company list and "/{Support}/{id}" for one company, and writes afterwards
 * clear or rewrite the keys they affect. Methods that call Graph authenticate first. Most of them
 * catch every exception, publish an ErrorEvent and return an error or empty value instead of
 * throwing. The per-company and default-company lookups check the cached "/supports" list before
 * calling Graph.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Services.Users;
using Torrinix.Graph;
using Microsoft.Extensions.DependencyInjection;
using WELVIVIK.Services.Models.Result;
using Torrinix.AdminPortal.Utils.Extensions;
using Group = Torrinix.AdminPortal.Models.Group;
using IServiceProvider = System.IServiceProvider;

namespace Torrinix.AdminPortal.Services.SupportCompany
{
    /// <summary>
    /// The Graph authentication, Mapper, AuthenticationService and EventbusService used below come
    /// from the SelmelixService base.
    /// </summary>
    public class SupportService : SelmelixService, ISupportService, IScopedService
    {
        /// <summary>
        /// Path-keyed cache that every read below goes through and every write clears or rewrites.
        /// </summary>
        private readonly IDataStoreService dataStoreService;
        private readonly IServiceProvider serviceProvider;
        private readonly IUserService userService;

        public SupportService(IServiceProvider serviceProvider, IDataStoreService dataStoreService) : base(serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.dataStoreService = dataStoreService;
            // IUserService is resolved from the provider rather than taken as a constructor
            // parameter. It is used only for the admin check in GetMySupportUserRoleAsync.
            userService = serviceProvider.GetRequiredService<IUserService>();
        }

        /// <summary>
        /// Starts one Graph add per device and awaits them together, so the calls run concurrently.
        /// If any add fails, Task.WhenAll throws and the removals after it are skipped, though each
        /// device's own lookup key has already been dropped.
        /// </summary>
        public async Task<ServiceResult> AddDevicesAsync(Guid id, IEnumerable<Guid> deviceIds)
        {
            // An empty list returns success before authenticating, so no Graph call or cache
            // change happens.
            if (!deviceIds.Any())
            {
                return ServiceResult.Success();
            }
            var addingTasks = new List<Task>();
            try
            {
                var graphClient = await AuthenticateAsync();
                foreach (var deviceId in deviceIds)
                {
                    addingTasks.Add(graphClient.SupportCompanies[id].Devices.Request().AddAsync(deviceId));
                    // Drops the device's 30-minute company lookup from GetSupportByDeviceIdAsync,
                    // since that answer changes once the device is reassigned.
                    dataStoreService.Remove($"/device/{deviceId}/{ConstantString.Support}");
                }
                await Task.WhenAll(addingTasks);
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Devices}");
                // Also clears the default company's device list. This goes through
                // GetDefaultSupportAsync, which may itself call Graph.
                await RemoveDefaultSupportCacheAsync();
                return ServiceResult.Success();
            }
            catch (Exception ex)
            {
                // On connection failures the catch re-authenticates before reporting; other errors
                // only publish the event. Every catch below follows the same pattern.
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                // This event sets DisplaySnack; the read methods below publish without it.
                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true , SendToAppInsight = true });
                return ServiceResult.Error(ex.Message ?? string.Empty);
            }
        }

        /// <summary>
        /// Applies one user's changes through the private overload, then clears the company's
        /// cached user list either way. The overload reports failures as an error result rather
        /// than throwing, so the removal runs even after a failed change.
        /// </summary>
        public async Task<ServiceResult> AddOrRemoveUserRolesAsync(Guid id, Dictionary<Guid,UserRole> originalUsers, User modifiedUser)
        {
            try
            {
                var graphClient = await AuthenticateAsync();

                var result = await AddOrRemoveUserRolesAsync(id, originalUsers, graphClient, modifiedUser);
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}");
                return result;
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Creates a company with a fresh Guid and device cleanup skipped, stamped with the current
        /// Unix time in seconds.
        /// </summary>
        public async Task<Tuple<Guid, bool>> AddSupportAsync(Models.SupportCompany support)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                var id = Guid.NewGuid();
                var skipDeviceCleanup = true;
                var phoneNumber = support.ContactNumber;
                var newSupportConfiguration = new Torrinix.Actors.Companies.Support.SupportCompanyConfiguration(id, skipDeviceCleanup, phoneNumber, support.Department, support.Email, name: support.Name, website: support.WebSite);
                var newSupportDefinition = new Torrinix.Actors.Companies.Support.SupportCompanyDefinition(support.Name, newSupportConfiguration, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), description: support.Description);
                var newSupport = await graphClient.TorrinixApplication.SupportCompanies.Request().AddAsync(newSupportDefinition)
                    .ConfigureAwait(false);

                // A Guid.Empty id from Graph counts as not created. The flag stays true, so the
                // result is not read as the ContainsUnique case.
                if (newSupport.Id != Guid.Empty)
                {
                    // Appends the new record to the cached "/supports" list and stores it under
                    // its own key for five minutes. The next list or lookup then sees it without a
                    // Graph call.
                    this.dataStoreService.TryAddItemToList($"/supports",newSupport, $"/{ConstantString.Support}/{newSupport.Id}", TimeSpan.FromMinutes(5));
                    return new Tuple<Guid, bool>(newSupport.Id, true);
                }

                return new Tuple<Guid, bool>(Guid.Empty, true);
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true, SendToAppInsight = true });
                return new Tuple<Guid, bool>(Guid.Empty, !ex.Message.ContainsUnique());
            }
        }

        /// <summary>
        /// Applies each modified user's roles in sequence with one shared Graph client; original
        /// roles are looked up by user id inside the private overload. A single user's failure is
        /// published there and the loop continues. This method therefore returns success unless
        /// authentication or the loop itself throws.
        /// </summary>
        public async Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid id, Dictionary<Guid,UserRole> originalUsers, Dictionary<Guid, User>? modifiedUsers)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                // A null modifiedUsers makes this foreach throw, which the catch below turns into
                // an error result.
                foreach (var userKeyValue in modifiedUsers)
                {
                    await AddOrRemoveUserRolesAsync(id, originalUsers, graphClient, userKeyValue.Value);
                }
                // Clears the user list together with its Unsaved and OriginalRolesById sub-keys
                // for this company.
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}");
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}/{ConstantString.Unsaved}");
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}/{ConstantString.OriginalRolesById}");
                return ServiceResult.Success();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// If the default lookup fails it yields a new blank model, and the comparison is made
        /// against that model's Id.
        /// </summary>
        public async Task<bool> CheckIsDefaultSupportAsync(Guid id)
        {
            var defaultSupport = await GetDefaultSupportAsync();
            return id == defaultSupport.Id;
        }

        /// <summary>
        /// Only the user list key is cleared; the Unsaved and OriginalRolesById sub-keys stay.
        /// </summary>
        public void CleanUsersCache(Guid id)
        {
            dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}");
        }

        /// <summary>
        /// Removes each user from every role qualifier derived from its Role, one Graph call at a
        /// time. An exception stops the loop with earlier removals already applied and the caches
        /// untouched.
        /// </summary>
        public async Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> users)
        {
            try
            {
                var graphClient = await AuthenticateAsync();

                foreach (var user in users)
                {
                    var roleQualifiers = user.Role.ToRoleQualifier();
                    foreach (var qualifier in roleQualifiers)
                    {
                        await graphClient.SupportCompanies[id].Principals.Request()
                        .RemovePrincipalFromRoleAsync(qualifier, user.Id);
                    }
                }

                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}");
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}/{ConstantString.Unsaved}");
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Users}/{ConstantString.OriginalRolesById}");
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }

            CleanUsersCache(id);
            return ServiceResult.Success();
        }

        /// <summary>
        /// Caches the default company for two hours under DefaultSupport. A null result or any
        /// exception yields a new blank model, never null.
        /// </summary>
        public async Task<Models.SupportCompany> GetDefaultSupportAsync()
        {
            try
            {
                var graphClient = await AuthenticateAsync();

                var defaultSupportCompany =
                    await dataStoreService.GetOrUpdate($"/{ConstantString.DefaultSupport}",
                        async () =>
                        {
                            // "/supports" holds the companies listed under the current user's
                            // actors (see GetSupportCompaniesAsync). If that list is absent or has
                            // no IsDefault entry, Graph is asked directly.
                            if(this.dataStoreService.TryGetValue<IEnumerable<Torrinix.Actors.Companies.Support.SupportCompany>>("/supports", out var caches))
                            {
                                var support = caches.FirstOrDefault(c => c.IsDefault == true);
                                if (support != null)
                                {
                                    return support;
                                }
                            }
                            return await graphClient.SupportCompanies.Request().GetDefaultSupportCompanyAsync().ConfigureAwait(false);
                        }, TimeSpan.FromHours(2));

                return defaultSupportCompany != null
                    ? Mapper.Map<Models.SupportCompany>(defaultSupportCompany)
                    : new Models.SupportCompany();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return new Models.SupportCompany();
            }
        }

        /// <summary>
        /// Caches the device list for five minutes, maps it to portal models and orders it by
        /// SerialNumber. Errors give an empty sequence.
        /// </summary>
        public async Task<IEnumerable<Device>> GetDevicesAsync(Guid id)
        {
            try
            {
                var graphClient = await AuthenticateAsync();

                var devices = await dataStoreService.GetOrUpdate($"/{ConstantString.Support}/{id}/{ConstantString.Devices}",
                    async () => await graphClient.SupportCompanies[id].Devices.Request().GetAsync()
                        .ConfigureAwait(false), TimeSpan.FromMinutes(5));

                return Mapper.Map<IEnumerable<Device>>(devices).OrderBy(x => x.SerialNumber);
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return Enumerable.Empty<Device>();
            }
        }

        public async Task<Models.SupportCompany> GetSupportAsync(Guid id)
        {
            try
            {
                // GetSupportCompanyAsync already swallows its own errors and returns null, which
                // becomes a blank model below.
                var support = await GetSupportCompanyAsync(id);

                return support != null ? Mapper.Map<Models.SupportCompany>(support) : new Models.SupportCompany();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return new Models.SupportCompany();
            }
        }

        /// <summary>
        /// Finds the company a device is assigned to, cached for 30 minutes per device.
        /// </summary>
        public async Task<Models.SupportCompany> GetSupportByDeviceIdAsync(Guid id)
        {
            try
            {
                var graphClient = await AuthenticateAsync();

                var supports = await dataStoreService.GetOrUpdate($"/device/{id}/{ConstantString.Support}",
                    async () => await graphClient.Devices[id].SupportCompany.Request().GetAsync().ConfigureAwait(false),
                    TimeSpan.FromMinutes(30));

                // Graph returns a collection here, so only its first element is mapped. An empty
                // collection yields a blank model.
                return supports.Any() ? Mapper.Map<Models.SupportCompany>(supports.First()) : new Models.SupportCompany();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true }) ;
                return new Models.SupportCompany();
            }
        }

        /// <summary>
        /// Lists the SupportCompany entries among the current user's actors and materializes them
        /// with ToList before caching for five minutes under "/supports". That key is also read by
        /// the default and per-id lookups and edited by the add, update and remove methods.
        /// </summary>
        public async Task<IEnumerable<Models.SupportCompany>> GetSupportCompaniesAsync()
        {
            
            try
            {
                var graphClient = await AuthenticateAsync();

                var supports = await dataStoreService.GetOrUpdate("/supports",
                    async () => (await graphClient.Principals.Users.Me.Actors.Request()
                        .OfType<Torrinix.Actors.Companies.Support.SupportCompany>().GetAsync().ConfigureAwait(false)).ToList()
                            , TimeSpan.FromMinutes(5));
                            
                return Mapper.Map<IEnumerable<Models.SupportCompany>>(supports);
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return Enumerable.Empty<Models.SupportCompany>();
            }
        }

        public async Task<IEnumerable<User>> GetUsersBySupportIdAsync(Guid id)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                // The sorted sequence itself is cached for five minutes. Later calls return it
                // without going back to Graph.
                var usersByRole = await dataStoreService.GetOrUpdate($"/{ConstantString.Support}/{id}/{ConstantString.Users}",
                    async () =>
                    {
                        var usersTask = await graphClient.SupportCompanies[id].Principals.Request().GetByRoleAsync()
                            .ConfigureAwait(false);
                        return GetUserDetail(usersTask).OrderBy(x => x.DisplayName);
                    }, TimeSpan.FromMinutes(5));

                return usersByRole;
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }

                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return Enumerable.Empty<User>();
            }
        }

        /// <summary>
        /// Authentication sits outside the try, so its exceptions reach the caller instead of
        /// becoming an error result. Only the company's device list key is cleared.
        /// </summary>
        public async Task<ServiceResult> RemoveDeviceAsync(Guid id, Guid deviceId)
        {
            var graphClient = await AuthenticateAsync();
            try
            {
                await graphClient.SupportCompanies[id].Devices.Request().RemoveAsync(deviceId);
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Devices}");
                return ServiceResult.Success();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message ?? string.Empty);
            }
        }

        /// <summary>
        /// Stores userService.CheckIsAdmin's verdict on the company's user list, keyed by
        /// supportId. When the user fetch fails it returns an empty list, and the verdict is
        /// computed from that.
        /// </summary>
        public async Task GetMySupportUserRoleAsync(Guid supportId)
        {
            var users = await GetUsersBySupportIdAsync(supportId);
            AppStorage.UserSupportIsAdmin[supportId] = userService.CheckIsAdmin(users);
        }

        /// <summary>
        /// Mirrors AddDevicesAsync with concurrent removals, and an empty list again returns
        /// success before authenticating. Here authentication is outside the try. If any removal
        /// fails, WhenAll throws, the device list cache stays as it is and toReturn carries the
        /// error.
        /// </summary>
        public async Task<ServiceResult> RemoveDevicesAsync(Guid id, IEnumerable<Guid> deviceIds)
        {
            if (!deviceIds.Any())
            {
                return ServiceResult.Success();
            }

            var graphClient = await AuthenticateAsync();

            var removingTasks = new List<Task>();
            ServiceResult? toReturn = null;
            try
            {
                foreach (var deviceId in deviceIds)
                {
                    removingTasks.Add(graphClient.SupportCompanies[id].Devices.Request().RemoveAsync(deviceId));
                }
                await Task.WhenAll(removingTasks);
                dataStoreService.Remove($"/{ConstantString.Support}/{id}/{ConstantString.Devices}");
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true, SendToAppInsight = true });
                toReturn = ServiceResult.Error(ex.Message ?? string.Empty);
            }
            return toReturn ?? ServiceResult.Success();
        }

        public async Task<ServiceResult> RemoveSupportAsync(Guid id)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                await graphClient.SupportCompanies[id].Request().RemoveAsync().ConfigureAwait(false);
                // Only the "/supports" list is dropped, so the next GetSupportCompaniesAsync
                // refetches it.
                this.dataStoreService.Remove($"/supports");
                return ServiceResult.Success();
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns (false, true) when the company cannot be found and (Graph's result, true) after
        /// the update call. A thrown exception gives (false, !ContainsUnique).
        /// </summary>
        public async Task<Tuple<bool, bool>> UpdateSupportAsync(Models.SupportCompany support)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                // Reads through the per-id cache, so the base record may be up to five minutes
                // old.
                var supportCompany = await this.GetSupportCompanyAsync(support.Id).ConfigureAwait(false);
                if (supportCompany == null)
                    return new Tuple<bool, bool>(false, true);
                
                var skipDeviceCleanup = true;
                var phoneNumber = support.ContactNumber;
                var email = support.Email;
                var website = support.WebSite;
                var supportCompanyConfiguration = new Torrinix.Actors.Companies.Support.SupportCompanyConfiguration(support.Id, skipDeviceCleanup, phoneNumber, support.Department, email, name: support.Name, website: website);
                
                // The with expression copies the fetched record and replaces only these three
                // properties; every other property keeps its fetched value.
                var updatedSupport = supportCompany with
                {
                    Name = support.Name,
                    Description = support.Description,
                    Configuration = supportCompanyConfiguration,
                };

                var supportIsUpdated = await graphClient.SupportCompanies[support.Id].Request().UpdateAsync(updatedSupport).ConfigureAwait(false);
                if(supportIsUpdated)
                {
                    // If "/supports" is cached but lacks this company, the updated record is added
                    // to it along with its own key.
                    if (this.dataStoreService.TryGetValue<IEnumerable<Torrinix.Actors.Companies.Support.SupportCompany>>("/supports", out var caches))
                    {
                        var cache = caches.FirstOrDefault(c => c.Id == support.Id);
                        if (cache == null)
                        {
                            this.dataStoreService.TryAddItemToList($"/supports", updatedSupport, $"/{ConstantString.Support}/{support.Id}", TimeSpan.FromMinutes(5));
                        }
                    }
                    // The whole list is then dropped, and the per-id key is set to the updated
                    // record for five minutes.
                    this.dataStoreService.Remove($"/supports");
                    this.dataStoreService.Update($"/{ConstantString.Support}/{support.Id}",() => updatedSupport,TimeSpan.FromMinutes(5));
                }
                return new Tuple<bool, bool>(supportIsUpdated, true);
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, DisplaySnack = true, SendToAppInsight = true });
                return new Tuple<bool, bool>(false, !ex.Message.ContainsUnique());
            }
        }

        /// <summary>
        /// A user with no entry in the original map gets every qualifier from its Role. A user
        /// already in the map goes to UpdateUserRoleAsync, which adds and removes only the
        /// differences. Errors are published and returned as an error result, not thrown.
        /// </summary>
        private async Task<ServiceResult> AddOrRemoveUserRolesAsync(Guid id, Dictionary<Guid, UserRole> originalUsers, TorrinixGraphClient graphClient ,User modifiedUser)
        {
            try
            {
                if (!originalUsers.TryGetValue(modifiedUser.Id, out var originalUserRole))
                {
                    var roleQualifiers = modifiedUser.Role.ToRoleQualifier();
                    foreach (var qualifier in roleQualifiers)
                    {
                        await graphClient.SupportCompanies[id].Principals.Request().AddUserToRoleAsync(qualifier, modifiedUser.Id);
                    }
                }
                else
                {
                    return await UpdateUserRoleAsync(id, graphClient, modifiedUser, originalUserRole).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }
            return ServiceResult.Success();
        }

        /// <summary>
        /// Returns the Graph actor type, cached for five minutes under the company's own key. On a
        /// miss it checks the "/supports" list by id before calling Graph. It returns null on any
        /// exception, and callers replace that with a blank model.
        /// </summary>
        private async Task<Torrinix.Actors.Companies.Support.SupportCompany?> GetSupportCompanyAsync(Guid id)
        {
            try
            {
                var graphClient = await AuthenticateAsync();
                return await dataStoreService.GetOrUpdate($"/{ConstantString.Support}/{id}",
                    async () =>
                    {
                        if (dataStoreService.TryGetValue<IEnumerable<Torrinix.Actors.Companies.Support.SupportCompany>>("/supports", out var caches))
                        {
                            var support = caches.FirstOrDefault(c => c.Id == id);
                            if (support != null)
                            {
                                return support;
                            }
                        }
                        return await graphClient.SupportCompanies[id].Request().GetAsync().ConfigureAwait(false);
                    }, TimeSpan.FromMinutes(5));

            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return null;
            }
        }

        /// <summary>
        /// Used by AddDevicesAsync. If the default lookup fails, the key is built from the blank
        /// model's Id.
        /// </summary>
        private async Task RemoveDefaultSupportCacheAsync()
        {
            var defaultSupport = await GetDefaultSupportAsync();
            dataStoreService.Remove($"/{ConstantString.Support}/{defaultSupport.Id}/{ConstantString.Devices}");
        }

        /// <summary>
        /// Compares the original role with the modified one through GetRolesToAdd and
        /// GetRolesToRemove; a value above zero means something must change. Each difference is
        /// turned into qualifiers the same way as a full role. Additions run before removals, each
        /// awaited in turn. A failure part-way leaves earlier changes in place and skips the cache
        /// clear at the end.
        /// </summary>
        private async Task<ServiceResult> UpdateUserRoleAsync(Guid id, TorrinixGraphClient graphClient, User modifiedUser, UserRole orignalUser)
        {
            try
            {
                var rolesToAdd = orignalUser.GetRolesToAdd(modifiedUser.Role);
                if (rolesToAdd > 0)
                {
                    var rolesToAddQualifiers = rolesToAdd.ToRoleQualifier();
                    foreach (var qualifier in rolesToAddQualifiers)
                    {
                        await graphClient.SupportCompanies[id].Principals.Request().AddUserToRoleAsync(qualifier, modifiedUser.Id);
                    }
                }

                var rolesToRemove = orignalUser.GetRolesToRemove(modifiedUser.Role);
                if (rolesToRemove > 0)
                {
                    var rolesToRemoveQualifiers = rolesToRemove.ToRoleQualifier();
                    foreach (var qualifier in rolesToRemoveQualifiers)
                    {
                        await graphClient.SupportCompanies[id].Principals.Request().RemovePrincipalFromRoleAsync(qualifier,modifiedUser.Id);
                    }

                }
            }
            catch (Exception ex)
            {
                if (ex.IsConnectionException())
                {
                    await AuthenticationService.RetryAuthenticationAsync();
                }
                EventbusService.Publish(new ErrorEvent { Ex = ex, SendToAppInsight = true });
                return ServiceResult.Error(ex.Message);
            }
            CleanUsersCache(id);
            return ServiceResult.Success();
        }
    }
}
