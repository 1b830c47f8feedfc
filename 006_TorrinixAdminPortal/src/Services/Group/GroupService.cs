/*
 * Manages device groups for the admin portal: it creates, reads, updates and deletes groups, group
 * devices and the roles users hold in a group, through a graph client obtained from
 * AuthenticateAsync. Results are cached in the data store under path keys: "/groups",
 * "/defaultGroup", "/group/{id}", "/group/{id}/devices" and "/group/{id}/users". Each write clears
 * or overwrites those keys once its remote calls succeed. Lookups of a single group or of the
 * default group search the cached "/groups" list before calling the remote. Most public methods
 * catch exceptions, re-authenticate on connection errors, publish an ErrorEvent and return a
 * fallback value. The private role helpers publish the error and rethrow it so that their public
 * callers report the failure.
 */
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Groups.Edges;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using WELVIVIK.Services.Models.Result;


namespace Torrinix.AdminPortal.Services.Group;

using Device = Torrinix.AdminPortal.Models.Device;

/// <summary>
/// AuthenticateAsync, Mapper, AuthenticationService, EventbusService and GetUserDetail are used
/// here but not declared in this class.
/// </summary>
public class GroupService : SelmelixService, IGroupService, IScopedService
{
    /// <summary>
    /// A cache keyed by path strings; the key names used below must match across methods, or a
    /// write will leave stale entries that a read keeps returning.
    /// </summary>
    private readonly IDataStoreService dataStoreService;
    private readonly IServiceProvider serviceProvider;


    public GroupService(IServiceProvider serviceProvider, IDataStoreService dataStoreService) : base(serviceProvider)
    {
        this.serviceProvider = serviceProvider;
        this.dataStoreService = dataStoreService;
    }

    /// <summary>
    /// An empty id list returns success without authenticating. Otherwise one add request per
    /// device is started at once and all are awaited together. For example, ids [a, b] start two
    /// AddAsync calls before either finishes.
    /// </summary>
    public async Task<ServiceResult> AddDevicesAsync(Guid groupId, IEnumerable<Guid> deviceIds)
    {
        if (!deviceIds.Any()) return ServiceResult.Success();

        List<Task> addingTasks = new();
        try
        {
            var graphClient = await AuthenticateAsync();
            foreach (var deviceId in deviceIds)
            {
               addingTasks.Add(graphClient.Groups[groupId].Devices.Request().AddAsync(deviceId));
            }
          await addingTasks.WhenAllAsync();
          // This runs only after every add has succeeded, so the next GetDevicesAsync fetches the
          // new membership. If any add fails, the cache is kept and the catch reports the error.
          dataStoreService.Remove($"/group/{groupId}/devices");
            return ServiceResult.Success();
        }
        catch (Exception e)
        {
            // A connection error triggers re-authentication before the error is published, so the
            // next call can start with a fresh session.
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true ,SendToAppInsight = true});

            return ServiceResult.Error(e.Message ?? string.Empty);
        }
    }

    /// <summary>
    /// Returns the new group's id with true on success. In the catch, the second item is the
    /// negation of ContainsUnique() on the exception message. The creation time sent is the current
    /// UTC time in Unix seconds.
    /// </summary>
    public async Task<Tuple<Guid, bool>> AddGroupAsync(Models.Group group)
    {
        try
        {
            var torrinixGraph = await AuthenticateAsync();
            var newGroup = await torrinixGraph.TorrinixApplication.Groups.Request()
                .AddAsync(new SelmelixGroupDefinition(group.Name, DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    group.Description)).ConfigureAwait(false);
             
            if (newGroup != null)
            {
                // The list cache is dropped so that it is refetched with the new group. The
                // group's own key is filled, with no expiry argument, so GetGroupDetailsAsync
                // finds it without a request.
                dataStoreService.Remove($"/groups");
                dataStoreService.Update($"/group/{newGroup.Id}", () => newGroup);
                return new Tuple<Guid, bool>(newGroup.Id, true);
            }

            // A null result from the remote still reports true as the second item, but with
            // Guid.Empty as the id.
            return new Tuple<Guid, bool>(Guid.Empty, true);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true ,SendToAppInsight = true});

            return new Tuple<Guid, bool>(Guid.Empty ,!e.Message.ContainsUnique());
        }
    }

    /// <summary>
    /// Handles a single user by calling the private overload. That overload publishes and rethrows,
    /// so a failure is published there and again here before the error result is returned.
    /// </summary>
    public async Task<ServiceResult> AddOrRemoveUserRolesAsync(Guid groupId,
        Dictionary<Guid, UserRole> originalUsers,
        User modifiedUser)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            await AddOrRemoveUserRolesAsync(groupId, originalUsers, graphClient, modifiedUser);
            return ServiceResult.Success();
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e ,SendToAppInsight = true});
            return ServiceResult.Error(e.Message);
        }
    }

    /// <summary>
    /// Starts the role helper for every modified user concurrently, all sharing one graph client;
    /// only the dictionary values are read. Task.WhenAll waits for every user, and awaiting it
    /// rethrows a failure. One failed user therefore makes the whole result an error, even though
    /// other users' changes may already have been applied.
    /// </summary>
    public async Task<ServiceResult> BatchAddOrUpdateUserAsync(Guid groupId,
        Dictionary<Guid, UserRole> originalUsers,
        Dictionary<Guid, User> modifiedUsers)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            //batch
            List<Task> handledTask = new();
            foreach (var volatileUser in modifiedUsers)
            {
                handledTask.Add(AddOrRemoveUserRolesAsync(groupId, originalUsers, graphClient, volatileUser.Value));
            }

            await Task.WhenAll(handledTask);
            return ServiceResult.Success();
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true ,SendToAppInsight = true});
            return ServiceResult.Error(e.Message);
        }
    }

    /// <summary>
    /// Goes through GetDefaultGroupAsync, so the comparison uses the default group cached for two
    /// hours.
    /// </summary>
    public async Task<bool> CheckIsDefaultGroupAsync(Guid id)
    {
        var defaultGroup = await GetDefaultGroupAsync();
        return id == defaultGroup.Id;
    }

    /// <summary>
    /// Clears only the user list. The role helper additionally clears the "unsaved" and
    /// "originalRolesById" keys.
    /// </summary>
    public void CleanGroupCache(Guid groupId)
    {
        dataStoreService.Remove($"/group/{groupId}/users");
    }

    public async Task<ServiceResult> DeleteGroupAsync(Guid id)
    {
        try
        {
            // The group list cache is dropped only after the remote removal returns without
            // throwing.
            await (await AuthenticateAsync()).Groups[id].Request().RemoveAsync().ConfigureAwait(false);

            dataStoreService.Remove($"/groups");
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e ,SendToAppInsight = true});
            return ServiceResult.Error(e.Message);
        }

        return ServiceResult.Success();
    }

    /// <summary>
    /// Each user's Role is expanded by ToRoleQualifier into role qualifiers, and each one is
    /// removed in sequence. If one removal throws, the earlier removals stay applied. The user
    /// cache is also not cleared, because CleanGroupCache runs only after the try completes.
    /// </summary>
    public async Task<ServiceResult> DeleteUsersAsync(Guid id, IEnumerable<User> users)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            foreach (var user in users)
            {
                var roles = user.Role.ToRoleQualifier();
                foreach (var role in roles)
                    await graphClient.Groups[id].Principals.Request().RemovePrincipalFromRoleAsync(role, user.Id);
            }
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true ,SendToAppInsight = true});
            return ServiceResult.Error(e.Message);
        }

        CleanGroupCache(id);
        return ServiceResult.Success();
    }

    /// <summary>
    /// Caches the default group under "/defaultGroup" for two hours. On a cache miss, the factory
    /// first looks for IsDefault == true in the cached "/groups" list. It falls back to
    /// GetOrAddDefaultGroupAsync on the remote. A null or failed lookup yields a new Models.Group
    /// rather than null, so callers can read Id without a null check.
    /// </summary>
    public async Task<Models.Group?> GetDefaultGroupAsync()
    {
        try
        {
            // Authentication happens even when the cache will answer, because the factory closes
            // over this client.
            var graphClient = await AuthenticateAsync();
            var defaultGroup = await dataStoreService.GetOrUpdate("/defaultGroup", async
                () =>
            {
                if (dataStoreService.TryGetValue<IEnumerable<SelmelixGroup>>("/groups", out var groups))
                {
                    var defaultGroupSelmelix = groups.FirstOrDefault(c => c.IsDefault == true);
                    if (defaultGroupSelmelix != null) return defaultGroupSelmelix;
                }

                return await graphClient.Groups.Request().GetOrAddDefaultGroupAsync()
                    .ConfigureAwait(false);
            }, TimeSpan.FromHours(2));
            return defaultGroup == null ? new Models.Group() : Mapper.Map<Models.Group>(defaultGroup);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e ,SendToAppInsight = true});
            return new Models.Group();
        }
    }

    /// <summary>
    /// The raw device list is cached per group for five minutes. Mapping and sorting by
    /// SerialNumber run on every call, outside the cached factory.
    /// </summary>
    public async Task<IEnumerable<Device>?> GetDevicesAsync(Guid groupId)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var devices = await dataStoreService.GetOrUpdate($"/group/{groupId}/devices", async
                () => await graphClient.Groups[groupId].Devices.Request().OfType<SelmelixDevice>()
                    .GetAsync().ConfigureAwait(false), TimeSpan.FromMinutes(5));
            return Mapper.Map<IEnumerable<Device>>(devices)
                .OrderBy(x => x.SerialNumber);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            return Enumerable.Empty<Device>();
        }
    }

    public async Task<Models.Group?> GetGroupAsync(Guid id)
    {
        try
        {
            // The group comes from the cached single-group lookup. A null there becomes an empty
            // Models.Group.
            var g = await GetGroupDetailsAsync(id);
            return g == null ? new Models.Group() : Mapper.Map<Models.Group>(g);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            return new Models.Group();
        }
    }

    /// <summary>
    /// Loads the groups in which the current user (Me) is an actor. They are cached under
    /// "/groups", the same key that the default-group and single-group lookups search first.
    /// </summary>
    public async Task<IEnumerable<Models.Group>?> GetMyGroupsAsync()
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var groups = await dataStoreService.GetOrUpdate("/groups", async
                () => await graphClient.Principals.Users.Me.Actors.Request().OfType<SelmelixGroup>()
                    .GetAsync().ConfigureAwait(false), TimeSpan.FromMinutes(5));
            return Mapper.Map<IEnumerable<Models.Group>>(groups);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            return Enumerable.Empty<Models.Group>();
        }
    }

    /// <summary>
    /// Not cached; the portal's DeviceFilter is mapped to a SelmelixListFilter for a paged remote
    /// query. On failure this returns null, so callers must check the result.
    /// </summary>
    public async Task<PagedResult<SelmelixDevice>> GetPagedDevicesAsync(Guid groupId,
        DeviceFilter filter)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var listFilter =
                Mapper.Map<Models.Filters.DeviceFilter, SelmelixListFilter>(filter);
            return await graphClient.Groups[groupId].Devices.Request()
                .OfType<SelmelixDevice>().GetPagedResultAsync(listFilter).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            return null;
        }
    }

    /// <summary>
    /// Authentication runs outside any try, so its exceptions reach the caller. Failures inside the
    /// factory are caught there and yield an empty user list as the factory result. Users are
    /// sorted by DisplayName inside the factory, so the cached value is already ordered.
    /// </summary>
    public async Task<IEnumerable<User>?> GetUsersByGroupIdAsync(Guid groupId)
    {
        var graphClient = await AuthenticateAsync();
        return await dataStoreService.GetOrUpdate($"/group/{groupId}/users", async () =>
        {
            try
            {
                var roles = await graphClient.Groups[groupId].Principals.Request().GetByRoleAsync()
                    .ConfigureAwait(false);
                return GetUserDetail(roles).OrderBy(x => x.DisplayName);
            }
            catch (Exception e)
            {
                if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
                EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
                return Enumerable.Empty<User>();
            }
        }, TimeSpan.FromMinutes(5));
    }

    /// <summary>
    /// Authentication is outside the try, so its failures propagate to the caller. As in
    /// AddDevicesAsync, an empty id list returns success, and the removals run concurrently.
    /// </summary>
    public async Task<ServiceResult> RemoveDevicesAsync(Guid groupId, IEnumerable<Guid> deviceIds)
    {
        if (!deviceIds.Any()) return ServiceResult.Success();

        var graphClient = await AuthenticateAsync();

        List<Task> removingTasks = new();
        // Held outside the try so the catch can read the combined task's exception.
        Task? currentTask = null;
        try
        {
            foreach (var deviceId in deviceIds)
            {
                removingTasks.Add(graphClient.Groups[groupId].Devices.Request().RemoveAsync(deviceId));
            }

            currentTask = removingTasks.WhenAllAsync();

            await currentTask;
            dataStoreService.Remove($"/group/{groupId}/devices");
            return ServiceResult.Success();
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true });
            // Reports the combined task's exception message rather than e.Message. If the failure
            // happened before currentTask was assigned, the error message is empty. This error
            // event sets DisplaySnack but not SendToAppInsight.
            return ServiceResult.Error(currentTask?.Exception?.Message ?? string.Empty);
        }
    }

    /// <summary>
    /// Returns (updated, flag). A group that cannot be loaded gives (false, true). In the catch,
    /// the flag is the negation of ContainsUnique() on the message.
    /// </summary>
    public async Task<Tuple<bool, bool>> UpdateGroupAsync(Models.Group group)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var g = await GetGroupDetailsAsync(group.Id);

            if (g == null)
                return new Tuple<bool, bool>(false, true);
            // The record copy changes only Name and Description, so every other field keeps the
            // value read from the cache or remote.
            var updatedGroup = g with
            {
                Name = group.Name,
                Description = group.Description
            };
            await graphClient.Groups[group.Id].Request().UpdateAsync(updatedGroup!).ConfigureAwait(false);

            // update cache 
            dataStoreService.Remove("/groups");
            // The updated record is written straight into the single-group key for five minutes,
            // so GetGroupAsync shows the new name without a request.
            dataStoreService.Update($"/group/{group.Id}",
                () => updatedGroup!, TimeSpan.FromMinutes(5));
            return new Tuple<bool, bool>(true, true);
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, DisplaySnack = true });
            return new Tuple<bool, bool>(false, !e.Message.ContainsUnique());
        }
    }

    private async Task AddOrRemoveUserRolesAsync(Guid groupId,
        Dictionary<Guid, UserRole> originalUsers,
        TorrinixGraphClient graphClient,
        User modifiedUser)
    {
        // Failures are published and rethrown here, so the batch caller's Task.WhenAll fails
        // and reports an error if a single user failed.
        try
        {
            // A user found in originalUsers gets only the difference between old and new roles. A
            // user not found there is added to every role that ToRoleQualifier yields for the new
            // Role.
            if (originalUsers.TryGetValue(modifiedUser.Id, out var originalRole))
                //update
                await UpdateUserRoleAsync(groupId, graphClient, modifiedUser, originalRole).ConfigureAwait(false);
            else
                //new
                foreach (var role in modifiedUser.Role.ToRoleQualifier())
                    await graphClient.Groups[groupId].Principals.Request().AddUserToRoleAsync(role, modifiedUser.Id);
            // These three user keys are dropped only after the role calls complete; a thrown
            // exception skips them.
            dataStoreService.Remove($"/group/{groupId}/users");
            dataStoreService.Remove($"/group/{groupId}/users/unsaved");
            dataStoreService.Remove($"/group/{groupId}/users/originalRolesById");
        }
        catch (Exception e)
        {
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            throw;
        }
    }

    /// <summary>
    /// Caches each group for five minutes under its own key. On a miss, it first searches the
    /// cached "/groups" list by id, then asks the remote. It returns null on any failure, which
    /// GetGroupAsync and UpdateGroupAsync treat as "not found".
    /// </summary>
    private async Task<SelmelixGroup?> GetGroupDetailsAsync(Guid id)
    {
        try
        {
            var graphClient = await AuthenticateAsync();
            var group = await dataStoreService.GetOrUpdate($"/group/{id}", async () =>
                {
                    if (dataStoreService.TryGetValue<IEnumerable<SelmelixGroup>>("/groups", out var groups))
                    {
                        var c = groups.FirstOrDefault(c => c.Id == id);
                        if (c != null) return c;
                    }

                    return await graphClient.Groups[id].Request().GetAsync().ConfigureAwait(false);
                },
                TimeSpan.FromMinutes(5));
            return group;
        }
        catch (Exception e)
        {
            if (e.IsConnectionException()) await AuthenticationService.RetryAuthenticationAsync();
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });

            return null;
        }
    }

    private async Task<ServiceResult> UpdateUserRoleAsync(Guid groupId, TorrinixGraphClient graphClient,
        User modifiedUser, UserRole orignalUser)
    {
        try
        {
            // GetRolesToAdd and GetRolesToRemove return values compared against zero. Zero skips
            // the loop, and anything greater is expanded by ToRoleQualifier into the individual
            // role calls. Additions run before removals.
            var listToAdd = orignalUser.GetRolesToAdd(modifiedUser.Role);
            if (listToAdd > 0)
                foreach (var role in listToAdd.ToRoleQualifier())
                    await graphClient.Groups[groupId].Principals.Request().AddUserToRoleAsync(role, modifiedUser.Id);

            var listToRemove = orignalUser.GetRolesToRemove(modifiedUser.Role);
            if (listToRemove > 0)
                foreach (var role in listToRemove.ToRoleQualifier())
                    await graphClient.Groups[groupId].Principals.Request()
                        .RemovePrincipalFromRoleAsync(role, modifiedUser.Id);

            // Clears the user list; the calling helper then also clears the other user keys. The
            // ServiceResult returned here is not read by that caller, which learns of failures
            // only through the rethrow.
            CleanGroupCache(groupId);
            return ServiceResult.Success();
        }
        catch (Exception e)
        {
            EventbusService.Publish(new ErrorEvent { Ex = e, SendToAppInsight = true });
            throw;
        }
    }
}
