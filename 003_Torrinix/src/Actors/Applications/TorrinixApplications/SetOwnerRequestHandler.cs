/*
 * Reassigns ownership of a Selmelix device, found by serial number, to another user across the
 * graph and a customer-service system. SetDeviceOwnerAsync looks up the device, its residential
 * site and its non-removed HES application installations. It then runs three retried phases in
 * order: grant the new owner administrator roles, rewrite the owner fields and user profiles, and
 * strip the previous owner's roles. Each phase retries up to three times with exponential waits
 * before throwing, and the entry method turns any exception into a failed BooleanResponseMessage.
 * Administrator relationships are paired out and in edges, which helpers query, check and delete,
 * and the asset is finally linked to the new owner's profile email.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications;

using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.CustomerService;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Edges;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Principals;
using Torrinix.Principals.Edges;
using Torrinix.Principals.Users;
using Torrinix.Providers.CustomerService;
using Torrinix.Telemetry;
using Microsoft.IdentityModel.Tokens;
using System.Collections.Immutable;
using System.Linq;
using static Torrinix.Telemetry.Telemetry;

internal class SetOwnerRequestHandler
{
    /// <summary>
    /// Shared graph access used by every lookup, update and edge query in this handler.
    /// </summary>
    private readonly TorrinixGraphClient torrinixGraphClient;

    /// <summary>
    /// Resolved on first use in AssociateAssetAsync from the graph client's context and cached
    /// here, so it stays null until an ownership change reaches that step.
    /// </summary>
    private ICustomerServiceHandler customerServiceHandler;

    public SetOwnerRequestHandler(TorrinixGraphClient torrinixGraphClient)
    {
        this.torrinixGraphClient = torrinixGraphClient;
    }

    internal async ValueTask<BooleanResponseMessage> SetDeviceOwnerAsync(SetDeviceOwnerRequestMessage message, CancellationToken cancellationToken)
    {
        // The tracked operation is disposed when the method exits, whichever return path is taken,
        // and receives any exception caught below.
        using var operation = TrackOperation<TorrinixApplicationController>(operation: nameof(SetDeviceOwnerAsync));

        try
        {
            // The whole flow runs inside this try, so a failure in any lookup or phase, including
            // a phase that has exhausted its retries, becomes a failed response instead of
            // escaping to the caller.
            var request = message.Request;
            var serialNumber = request.SerialNumber;
            var newOwnerId = request.OwnerId;

            var errorMessage = string.Empty;

            // The device is read before any change, so device.OwnerId keeps the previous owner's
            // id for the rest of the method even after the update phase rewrites it in the graph.
            var device = await this.GetSelmelixDeviceBySerialNumberAsync(serialNumber, cancellationToken)
                                    .ConfigureAwait(false);

            if (device is null)
            {
                errorMessage = $"Device with serial number {serialNumber} not found.";
                return BooleanResponseMessage.ForException(
                    message,
                    RequestException.PreconditionFailed(errorMessage));
            }

            // Fails when the serial number is blank, the new owner id is Guid.Empty, or
            // cancellation was already requested.
            if (!await ValidateSerialNumberAndUserAsync(serialNumber, newOwnerId, cancellationToken))
            {
                errorMessage = $"The serial number {serialNumber} is not valid for user id {newOwnerId}";
                return BooleanResponseMessage.ForException(
                    message,
                    RequestException.PreconditionFailed(errorMessage));
            }

            // A site is required because its id is written into the new owner's profile during the
            // update phase.
            var site = await GetSiteByDeviceIdAsync(device.Id, cancellationToken);
            if (site is null)
            {
                errorMessage = $"Site for device {device.Id} not found.";
                return BooleanResponseMessage.ForException(
                    message,
                    RequestException.PreconditionFailed(errorMessage));
            }

            // Loaded once and passed to every phase, so grant, update and removal all act on the
            // same set of installations.
            var installations = await GetHesAppInstallationsAsync(device.Id, cancellationToken)
                                        .ConfigureAwait(false);

            // Fetched through a plain request without DefaultIfMissing; the phases below read
            // newOwner.Id directly.
            var newOwner = await GetNewOwnerAsync(newOwnerId, cancellationToken)
                                .ConfigureAwait(false);

            // Roles are granted first, so the owner fields are only rewritten after the new owner
            // already administers the device and installations; if this phase throws after its
            // retries, nothing else is changed.
            await SafeCreateAdministratorRolesAsync(device.Id, newOwner, device.OwnerId, installations, cancellationToken: cancellationToken)
                        .ConfigureAwait(false);

            // The boolean results of the Safe methods are not read here: each returns true or
            // throws once its retries run out, and the throw lands in the catch below.
            await SafeUpdateOwnerAsync(site.Id, device.Id, newOwner, device.OwnerId, installations, cancellationToken: cancellationToken)
                        .ConfigureAwait(false);

            // Skipped when the owner stays the same, because the removal phase would otherwise
            // delete the administrator edges just granted to that user.
            if (newOwner.Id != device.OwnerId)
            {
                await SafeRemoveRolesAsync(device.Id, device.OwnerId, installations, cancellationToken: cancellationToken)
                                .ConfigureAwait(false);
            }

            // The boolean result is ignored; a missing email or a customer-service failure is
            // logged inside AssociateAssetAsync and still yields a true response.
            await AssociateAssetAsync(newOwnerId, serialNumber, cancellationToken)
                        .ConfigureAwait(false);

            return new BooleanResponseMessage(message, result: true);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(
                    message,
                    RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Synchronous check wrapped in a completed Task; it does no lookup, so any non-blank serial
    /// with a non-empty id passes, e.g. ("ABC", some non-empty Guid) gives true.
    /// </summary>
    private static Task<bool> ValidateSerialNumberAndUserAsync(string serialNumber, Guid userId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(serialNumber)
            || userId == Guid.Empty
            || cancellationToken.IsCancellationRequested)
        {
            return Task.FromResult(false);
        }

        return Task.FromResult(true);
    }

    /// <summary>
    /// Returns true when the user ends up as administrator of the device. If the role already
    /// exists, no new edge is added and the result depends only on whether the existing edge pair
    /// is consistent; a false result makes SafeCreateAdministratorRolesAsync clean the edges and
    /// retry.
    /// </summary>
    private async Task<bool> AddAdministratorRoleToSelmelixDeviceAsync(Guid userId, Guid deviceId, CancellationToken cancellationToken = default)
    {
        var existingRoles = await torrinixGraphClient.Principals[userId]
                            .EdgeDevices[deviceId].GetRolesAsync(cancellationToken)
                            .ConfigureAwait(false);

        if (existingRoles != null && existingRoles.Contains(RoleQualifier.Administrator))
        {
            return await IsPrincipalRelationshipConsistentAsync(userId, deviceId).ConfigureAwait(false);
        }

        // The principal is fetched because the add call takes the principal object rather than its
        // id.
        var newOwner = await torrinixGraphClient.Principals[userId].Request()
                            .GetAsync(cancellationToken).ConfigureAwait(false);

        return await torrinixGraphClient.Actors[deviceId].Principals.Request()
                    .AddAsync(RoleQualifier.Administrator, newOwner)
                    .ConfigureAwait(false);
    }

    /// <summary>
    /// Grants administrator on all installations concurrently and returns false if any single grant
    /// fails; an empty or null set needs no work and counts as success.
    /// </summary>
    private async Task<bool> AddAdministratorRoleToHesAppInstallAsync(TorrinixUser user, ImmutableHashSet<HesApplicationInstallation> installations, CancellationToken cancellationToken = default)
    {
        if (installations == null || installations.Count == 0)
        {
            return true;
        }

        var installationTasks = installations.Select(async installation =>
        {
            // An installation already owned by this user may already hold the role; a non-empty,
            // consistent edge pair lets it be skipped, otherwise stale edges are cleaned before
            // adding again.
            if (installation.OwnerId == user.Id)
            {
                var edges = await GetAllAdministratorEdgesAsync(user.Id, installation.Id);
                // Requires at least one out-edge, since IsPrincipalRelationshipConsistentAsync
                // also reports true when no edges exist at all, which here would wrongly skip the
                // grant.
                if (!edges.authOut.IsEmpty
                    && await IsPrincipalRelationshipConsistentAsync(user.Id, installation.Id, edges))
                {
                    return true;
                }

                await VerifyAndCleanRelationshipAsync(user.Id, installation.Id, cancellationToken);
            }

            var result = await torrinixGraphClient.Actors[installation.Id]
                    .Principals.Request()
                    .AddAsync(RoleQualifier.Administrator, user);

            // A failed add may leave only half of an edge pair, so the relationship is checked and
            // cleaned before reporting failure, letting a retry start from a consistent state.
            if (!result)
            {
                await VerifyAndCleanRelationshipAsync(user.Id, installation.Id, cancellationToken);
                return false;
            }
            return true;
        });

        var results = await Task.WhenAll(installationTasks).ConfigureAwait(false);

        // Example: three installations returning true, false, true give false, which
        // SafeCreateAdministratorRolesAsync turns into an exception and a retry.
        return !results.Contains(false);
    }

    /// <summary>
    /// Links the serial number to the owner's profile email in the customer-service system. A
    /// missing email or a handler exception returns false after logging, while a failure while
    /// reading the user is outside the try and propagates.
    /// </summary>
    private async Task<bool> AssociateAssetAsync(Guid ownerId, string serialNumber, CancellationToken cancellationToken = default)
    {
        const string METHOD = nameof(AssociateAssetAsync);

        // Lazy resolution means the service is looked up only once per handler instance.
        if (this.customerServiceHandler == null)
        {
            this.customerServiceHandler = this.torrinixGraphClient.TorrinixContext
                                                .GetRequiredService<ICustomerServiceHandler>();
        }

        var owner = await this.torrinixGraphClient.Principals.Users[ownerId]
                                .Request()
                                .GetAsync(cancellationToken).ConfigureAwait(false);

        var selmelixProfile = owner?.SelmelixProfile;
        if (selmelixProfile?.EmailAddress == null)
        {
            TrackTrace($"{nameof(SetOwnerRequestHandler)}.{METHOD} user {ownerId} selmelix profile email address is null", TorrinixLogLevel.Warning);
            return false;
        }

        try
        {
            var message = new AssociateAssetRequest(selmelixProfile.EmailAddress, serialNumber);

            var result = await this.customerServiceHandler
                                .AssociateAssetAsync(message, cancellationToken)
                                .ConfigureAwait(false);

            TrackTrace(FormatTrackTraceMessage(nameof(SetOwnerRequestHandler), METHOD, selmelixProfile.EmailAddress + "-" + serialNumber, $"{selmelixProfile.EmailAddress}-{serialNumber} The response from API: {result.ToString()}.", null), TorrinixLogLevel.Information);
            return result;
        }
        catch (Exception ex)
        {
            TrackTrace(FormatTrackTraceMessage(nameof(SetOwnerRequestHandler), METHOD, selmelixProfile.EmailAddress + "-" + serialNumber, $"Exception when Associate asset.", (ex.Message)), TorrinixLogLevel.Error);
            return false;
        }
    }

    /// <summary>
    /// Collects both halves of the administrator relationship between a user and a target.
    /// Out-edges live in the target's partition with rid set to the user, in-edges in the user's
    /// partition with rid set to the target, and each half uses the Administrator edge type of its
    /// own namespace.
    /// </summary>
    private async Task<(ImmutableHashSet<EdgeOut> authOut, ImmutableHashSet<EdgeIn> authIn)> GetAllAdministratorEdgesAsync(Guid userId, Guid targetId)
    {
        var authOut = await torrinixGraphClient.Edges.ExecuteQueryAsync(
            new QuerySpec(
                query: $"SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship",
                parameters: new[] {
                        new QuerySpecParameter(name: "@rid", value: userId.ToString()),
                        new QuerySpecParameter(name: "@relationship",value: GraphTypeExtensions.DiscriminatorForType<Torrinix.Actors.Edges.Administrator>()) }),
                        partition: targetId.ToString(),
                        cancellationToken: default,
                        allocator: r => EdgeOutJsonSerializer.GetEdgeOut(r)).ConfigureAwait(false);

        // Mirror of the query above, with partition and rid swapped and the principal-side
        // Administrator discriminator.
        var authIn = await torrinixGraphClient.Edges.ExecuteQueryAsync(
            new QuerySpec(
                query: $"SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship",
                parameters: new[] {
                        new QuerySpecParameter(name: "@rid", value: targetId.ToString()),
                        new QuerySpecParameter(name: "@relationship",value: GraphTypeExtensions.DiscriminatorForType<Torrinix.Principals.Edges.Administrator>()) }),
                        partition: userId.ToString(),
                        cancellationToken: default,
                        allocator: r => EdgeInJsonSerializer.GetEdgeIn(r)).ConfigureAwait(false);

        // Null query results become empty sets, so callers can test IsEmpty and Count without null
        // checks.
        return (authOut ?? Enumerable.Empty<EdgeOut>().ToImmutableHashSet(),
                authIn ?? Enumerable.Empty<EdgeIn>().ToImmutableHashSet());
    }

    /// <summary>
    /// Returns the user only if it exists and belongs to a B2C tenant; a missing user comes back as
    /// null through DefaultIfMissing and is then passed to the tenant check as a null tenant id.
    /// </summary>
    private async Task<TorrinixUser> GetB2CUserAsync(Guid userId, CancellationToken cancellationToken = default)
    {
        var newOwner = await torrinixGraphClient.Principals.Users[userId]
                            .Request().DefaultIfMissing()
                            .GetAsync(cancellationToken).ConfigureAwait(false);

        if (!ConstantsHelper.IsB2CTenant(newOwner?.TenantId))
        {
            return null;
        }

        return newOwner;
    }

    /// <summary>
    /// Matches on serial number with SingleOrDefault, and the caller treats a null result as device
    /// not found.
    /// </summary>
    private async Task<SelmelixDevice> GetSelmelixDeviceBySerialNumberAsync(string serialNumber, CancellationToken cancellationToken = default)
    {
        return await torrinixGraphClient.Devices.Selmelix
                      .Request()
                      .SingleOrDefault(e => e.SerialNumber == serialNumber)
                      .GetAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// IsRemoved is compared with != true, so installations whose flag is null or false are both
    /// kept.
    /// </summary>
    private async Task<ImmutableHashSet<HesApplicationInstallation>> GetHesAppInstallationsAsync(Guid deviceId, CancellationToken cancellationToken = default)
    {
        var vertices = await torrinixGraphClient.HesApplicatiosInstallations.Request()
                      .Where(i => i.DeviceId == deviceId)
                      .GetAsync(cancellationToken).ConfigureAwait(false);

        return vertices.Where(i => i.IsRemoved != true).ToImmutableHashSet();
    }

    private async Task<TorrinixUser> GetNewOwnerAsync(Guid userId, CancellationToken cancellationToken = default)
    {
        return await torrinixGraphClient.Principals.Users[userId]
                      .Request()
                      .GetAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The caller treats a null result as no site; the lookup uses SingleOrDefault on the device's
    /// residential sites.
    /// </summary>
    private async Task<ResidentialSite> GetSiteByDeviceIdAsync(Guid deviceId, CancellationToken cancellationToken = default)
    {
        return await torrinixGraphClient.Devices[deviceId].ResidentialSites.Request()
                            .SingleOrDefault()
                            .GetAsync(cancellationToken)
                            .ConfigureAwait(false);
    }

    /// <summary>
    /// Edges may be passed in to avoid a second query; when omitted they are fetched here, which is
    /// the only awaited work in this method.
    /// </summary>
    private async Task<bool> IsPrincipalRelationshipConsistentAsync(Guid userId, Guid targetId, (ImmutableHashSet<EdgeOut> authOut, ImmutableHashSet<EdgeIn> authIn)? edges = null)
    {
        if (edges == null)
        {
            edges = await GetAllAdministratorEdgesAsync(userId, targetId).ConfigureAwait(false);
        }

        if (edges.Value.authOut.IsEmpty && edges.Value.authIn.IsEmpty)
        {
            // No relationship is found between user and target, consider as consistent.
            return true;
        }

        // Condition 2: Only one edge exists, and both edges have the same id
        if (edges.Value.authOut.Count == 1 && edges.Value.authIn.Count == 1)
        {
            // With exactly one edge on each side the sets hold one element each, so FirstOrDefault
            // yields that element's Id.
            var idFromOut = edges.Value.authOut.FirstOrDefault()?.Id;
            var idFromIn = edges.Value.authIn.FirstOrDefault()?.Id;

            // Both ids null, or both present and equal, counts as consistent. Any other shape
            // falls through to false, e.g. one out-edge with zero in-edges, or two out-edges with
            // two in-edges.
            if (idFromOut.HasValue == idFromIn.HasValue &&
                (!idFromOut.HasValue || idFromOut.GetValueOrDefault() == idFromIn.GetValueOrDefault()))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unlike VerifyAndCleanRelationshipAsync, every administrator edge in both directions is
    /// deleted without a consistency check, for all installations concurrently.
    /// </summary>
    private async Task RemoveAdministratorRoleInHesApplicationInstallAsync(Guid userId, ImmutableHashSet<HesApplicationInstallation> installations, CancellationToken cancellationToken = default)
    {
        if (installations == null || installations.Count == 0)
        {
            return;
        }

        await Task.WhenAll(installations.Select(async installation =>
        {
            var edges = await GetAllAdministratorEdgesAsync(userId, installation.Id).ConfigureAwait(false);

            await Task.WhenAll(edges.authOut.Select(e => torrinixGraphClient.Edges.RemoveAsync(e, cancellationToken))).ConfigureAwait(false);
            await Task.WhenAll(edges.authIn.Select(e => torrinixGraphClient.Edges.RemoveAsync(e, cancellationToken))).ConfigureAwait(false);

            // The installation grain is reset after its edges are removed; its result is
            // discarded.
            _ = await torrinixGraphClient.HesApplicatiosInstallations[installation.Id].Request()
                                .ResetGrainAsync(cancellationToken).ConfigureAwait(false);
        })).ConfigureAwait(false);
    }

    /// <summary>
    /// Only B2C users are handled; for any other user, or one that no longer exists, the device
    /// roles are left untouched.
    /// </summary>
    private async Task RemoveRolesInSelmelixDeviceForB2CUserAsync(Guid deviceId, Guid userId, CancellationToken cancellationToken = default)
    {
        var user = await GetB2CUserAsync(userId, cancellationToken);
        if (user == null)
        {
            return;
        }

        var existingRoles = await torrinixGraphClient.Principals[userId]
                            .EdgeDevices[deviceId].GetRolesAsync(cancellationToken)
                            .ConfigureAwait(false);

        // Every role the user holds on the device is removed one at a time, not only the
        // administrator role.
        foreach (var role in existingRoles)
        {
            await torrinixGraphClient.Actors[deviceId].Principals.Request()
                    .RemoveAsync(role, user).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Retry wrapper: attempt starts at 0 and the filter catches while attempt is below 3, so there
    /// are four tries in all (attempts 0, 1, 2, 3) with waits after the first three failures. A
    /// failure on attempt 3 passes the filter and propagates to SetDeviceOwnerAsync.
    /// </summary>
    private async Task<bool> SafeCreateAdministratorRolesAsync(Guid deviceId, TorrinixUser newOwner, Guid currentOwnerId, ImmutableHashSet<HesApplicationInstallation> installations, int attempt = 0, CancellationToken cancellationToken = default)
    {
        try
        {
            // A failed device grant cleans any inconsistent edge pair before throwing, so the
            // retry sees a clean state.
            if (!await AddAdministratorRoleToSelmelixDeviceAsync(newOwner.Id, deviceId, cancellationToken).ConfigureAwait(false))
            {
                await VerifyAndCleanRelationshipAsync(newOwner.Id, deviceId, cancellationToken).ConfigureAwait(false);

                throw new InvalidOperationException($"Failed adding new ownerId {newOwner.Id} as administrator, please check edges.");
            }

            // The device grant is not undone here; on retry
            // AddAdministratorRoleToSelmelixDeviceAsync finds the existing role and only checks
            // its consistency.
            if (!await AddAdministratorRoleToHesAppInstallAsync(newOwner, installations, cancellationToken).ConfigureAwait(false))
            {
                throw new InvalidOperationException("Failed to create new Administrator to HES application installations.");
            }

            return true;
        }
        catch (Exception ex) when (attempt < 3)
        {
            TrackTrace("SetOwnerRequestHandler: exception while creating administrator roles. retrying.  ex : " + ex, TorrinixLogLevel.Warning);
            attempt++;
            // Attempt is incremented before waiting, so waits are requested for attempts 1, 2 and
            // 3.
            await Retry.ExponentialWaitAsync(attempt, cancellationToken).ConfigureAwait(false);

            // The recursive call carries the attempt count, which bounds the recursion depth at
            // four calls.
            return await SafeCreateAdministratorRolesAsync(deviceId, newOwner, currentOwnerId, installations, attempt, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Same four-try retry scheme as SafeCreateAdministratorRolesAsync, removing the previous
    /// owner's device roles and then all of that owner's installation administrator edges.
    /// </summary>
    private async Task<bool> SafeRemoveRolesAsync(Guid deviceId, Guid currentOwnerId, ImmutableHashSet<HesApplicationInstallation> installations, int attempt = 0, CancellationToken cancellationToken = default)
    {
        try
        {
            await RemoveRolesInSelmelixDeviceForB2CUserAsync(deviceId, currentOwnerId, cancellationToken).ConfigureAwait(false);
            await RemoveAdministratorRoleInHesApplicationInstallAsync(currentOwnerId, installations, cancellationToken).ConfigureAwait(false);

            return true;
        }
        catch (Exception ex) when (attempt < 3)
        {
            TrackTrace("SetOwnerRequestHandler: exception while updating vertex. retrying.  ex : " + ex, TorrinixLogLevel.Warning);
            attempt++;
            await Retry.ExponentialWaitAsync(attempt, cancellationToken).ConfigureAwait(false);

            return await SafeRemoveRolesAsync(deviceId, currentOwnerId, installations, attempt, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Same four-try retry scheme; a retry repeats every step, including updates that already
    /// succeeded on an earlier try.
    /// </summary>
    private async Task<bool> SafeUpdateOwnerAsync(Guid siteId, Guid deviceId, TorrinixUser newOwner, Guid currentOwnerId, ImmutableHashSet<HesApplicationInstallation> installations, int attempt = 0, CancellationToken cancellationToken = default)
    {
        try
        {
            if (!await UpdateSelmelixDeviceOwnerAsync(deviceId, newOwner.Id, cancellationToken).ConfigureAwait(false))
            {
                throw new InvalidOperationException("Set new owner to vertex device failed.");
            }

            if (!await UpdateHesAppInstallOwnerAsync(newOwner, installations, cancellationToken).ConfigureAwait(false))
            {
                throw new InvalidOperationException("Failed to update HES application installations vertex.");
            }

            // The previous owner's profile is cleared to empty device and site ids only when
            // ownership really moves; for the same user it is left alone and simply rewritten
            // below.
            if (currentOwnerId != newOwner.Id)
            {
                await UpdateUserSelmelixProfileInfoAsync(currentOwnerId, string.Empty, string.Empty, cancellationToken).ConfigureAwait(false);
            }

            // Ids are stored as strings, matching the empty strings used when clearing a profile.
            await UpdateUserSelmelixProfileInfoAsync(newOwner.Id, deviceId.ToString(), siteId.ToString(), cancellationToken).ConfigureAwait(false);

            return true;
        }
        catch (Exception ex) when (attempt < 3)
        {
            TrackTrace("SetOwnerRequestHandler: exception while updating vertex. retrying.  ex : " + ex, TorrinixLogLevel.Warning);
            attempt++;
            await Retry.ExponentialWaitAsync(attempt, cancellationToken).ConfigureAwait(false);

            return await SafeUpdateOwnerAsync(siteId, deviceId, newOwner, currentOwnerId, installations, attempt, cancellationToken).ConfigureAwait(false);
        }
    }

    private async Task<bool> UpdateSelmelixDeviceOwnerAsync(Guid deviceId, Guid ownerId, CancellationToken cancellationToken = default)
    {
        var request = new SetOwnerRequest(ownerId);

        return await torrinixGraphClient.Devices.Selmelix[deviceId]
                        .Request().SetOwnerRequestAsync(request, cancellationToken)
                        .ConfigureAwait(false);
    }

    /// <summary>
    /// Sets the owner on all installations concurrently; an empty or null set succeeds, and any
    /// single false result makes the whole call false.
    /// </summary>
    private async Task<bool> UpdateHesAppInstallOwnerAsync(TorrinixUser user, ImmutableHashSet<HesApplicationInstallation> installations, CancellationToken cancellationToken = default)
    {
        if (installations == null || installations.Count == 0)
        {
            return true;
        }

        var result = await Task.WhenAll(installations.Select(installation =>
        {
            return torrinixGraphClient.HesApplicatiosInstallations[installation.Id]
                        .Request().SetOwner(user.Id, cancellationToken);
        })).ConfigureAwait(false);

        return !result.Contains(false);
    }

    /// <summary>
    /// Writes device and site ids into a user's profile, building a default profile from
    /// UserPrincipalName when the user has none. A missing user makes the pattern test below fail,
    /// so nothing is written.
    /// </summary>
    private async Task UpdateUserSelmelixProfileInfoAsync(Guid userId, string deviceId, string siteId, CancellationToken cancellationToken = default)
    {
        var user = await torrinixGraphClient.Principals.Users[userId].Request()
                        .DefaultIfMissing()
                        .GetAsync(cancellationToken).ConfigureAwait(false);
        var selmelixProfile = user?.SelmelixProfile;

        // The built profile exists only in memory until the update call below persists it with the
        // new ids.
        if (user != null && selmelixProfile == null)
        {
                var userIdText = user.Id.ToString();

                var email = user.UserPrincipalName;
                var oneLogin = user.UserPrincipalName;

                selmelixProfile = new Torrinix.Principals.Users.UserProfile(
                    string.Empty,
                    oneLogin,
                    email,
                    string.Empty,
                    "Northwind",
                    false,
                    userIdText,
                    null,
                    null,
                    string.Empty,
                    null,
                    false);
            }

        // Also filters out a null profile, which is what remains when the user was not found.
        if (selmelixProfile is not UserProfile profile)
        {
            return;
        }

        // Writes are skipped when nothing changes, e.g. clearing a previous owner whose ids are
        // already empty strings makes no update call.
        if (profile.SelmelixDeviceId != deviceId
            || profile.ResidentialSiteId != siteId)
        {
            // The with expression produces a copy, so the profile instance read from the user is
            // not modified.
            var updated = profile with
            {
                SelmelixDeviceId = deviceId,
                ResidentialSiteId = siteId,
            };

            await torrinixGraphClient.TorrinixApplication.ServicePrincipals[user.TenantId]
                        .Principals.Request()
                        .UpdateUserProfileAsync(updated, cancellationToken).ConfigureAwait(false);

            // B2C users receive a second update through the B2C profile call, after the general
            // profile update.
            if (ConstantsHelper.IsB2CTenant(user.TenantId))
            {
                await torrinixGraphClient.TorrinixApplication.ServicePrincipals[user.TenantId].Principals.Request()
                    .UpdateB2CUserProfileAsync(updated, cancellationToken).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Queries the administrator edge pair and deletes all of its edges in both directions only if
    /// the pair is inconsistent; consistent or absent pairs are left alone.
    /// </summary>
    private async Task VerifyAndCleanRelationshipAsync(Guid userId, Guid targetId, CancellationToken cancellationToken = default)
    {
        var edges = await GetAllAdministratorEdgesAsync(userId, targetId).ConfigureAwait(false);

        if (await IsPrincipalRelationshipConsistentAsync(userId, targetId, edges).ConfigureAwait(false))
        {
            return;
        }

        TrackTrace($"{nameof(SetOwnerRequestHandler)}: The edges between {userId} and {targetId} are not consistent, cleaning edges.", TorrinixLogLevel.Information);
        // Both directions are deleted, even when only one side was malformed, so a later add
        // starts with no edges between the two.
        await Task.WhenAll(edges.authOut.Select(e => torrinixGraphClient.Edges.RemoveAsync(e, cancellationToken))).ConfigureAwait(false);
        await Task.WhenAll(edges.authIn.Select(e => torrinixGraphClient.Edges.RemoveAsync(e, cancellationToken))).ConfigureAwait(false);
    }
}
