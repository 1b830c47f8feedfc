/*
 * Wraps Microsoft Graph SDK calls that provision and maintain app registrations, service
 * principals, app role assignments, permission grants, users and Teams memberships in a tenant.
 * Many methods are get-or-create or sync steps: they read the current state, following
 * OdataNextLink to the last page, compare it with what is wanted, and only post, patch or delete
 * the difference. Client application setup runs CreateClientApplicationIfNotExistsAsync into
 * CreateMsGraphPublicClientApplicationAsync and then the two admin-consent methods, while
 * GrantApplicationAccessAsync chains scope assignment, consent and ownership. Most caller strings
 * placed in OData filters pass through EscapeFilterValue. Shared static state is a semaphore that
 * serializes verified-domain reads and a per-tenant registry of application ids marked unmanaged.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Torrinix.Actors;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Telemetry;
using Microsoft.Graph.Applications.Item.Owners;
using Microsoft.Graph.Models;
using Microsoft.Graph.Models.ODataErrors;
using Microsoft.Graph.ServicePrincipals.Item;
using Microsoft.Graph.ServicePrincipals.Item.AppRoleAssignedTo;
using Microsoft.Graph.Users;
using Microsoft.Kiota.Abstractions;
using Group = Microsoft.Graph.Models.Group;
using Process = System.Diagnostics.Process;
using TorrinixResourceAccess = Torrinix.Principals.ServicePrincipals.ResourceAccess;

namespace Microsoft.Graph;

/// <summary>
/// Static extension methods over GraphServiceClient and its request builders; the static fields
/// below are shared by every caller in the process.
/// </summary>
internal static class GraphServiceClientExtensions
{
    /// <summary>
    /// App id used as ResourceAppId for the Graph delegated permissions that newly created client
    /// applications request.
    /// </summary>
    private const string MsGraphAppId = "00000003-0000-0000-c000-000000000000";

    /// <summary>
    /// Teams membership roles used when a caller passes no roles; the SafeAddUserTo methods copy it
    /// into a new list for each request.
    /// </summary>
    private static readonly string[] DefaultRoles = ["member"];

    /// <summary>
    /// Redirect URI list placed under the spa key for single-page client applications created by
    /// CreateMsGraphPublicClientApplicationAsync.
    /// </summary>
    private static readonly string[] DefaultRedirectUris = ["https://localhost"];

    /// <summary>
    /// Single-slot semaphore that lets only one GetVerifiedDomainsAsync run at a time across all
    /// clients, including its retry waits.
    /// </summary>
    private static readonly SemaphoreSlim AsyncLock = new(1);

    /// <summary>
    /// Escapes applied in order by EscapeFilterValue: a single quote is doubled so it stays inside
    /// an OData string literal, and the rest are percent-encoded. Percent must come before the
    /// later entries, otherwise the %2B they produce would turn into %252B. Example: a+b'c becomes
    /// a+b''c, then a%2Bb''c.
    /// </summary>
    private static readonly (Regex Pattern, string Replacement)[] FilterPatterns =
    {
        (new Regex("'"), "''"),
        (new Regex("%"), "%25"),
        (new Regex("\\+"), "%2B"),
        (new Regex("\\/"), "%2F"),
        (new Regex("\\?"), "%3F"),
        (new Regex("#"), "%23"),
        (new Regex("&"), "%26")
    };

    /// <summary>
    /// Maps a tenant id to the application ids marked through SetAsUnmanagedApplication and read by
    /// IsUnmanaged and IsUnmanagedApplication; entries are only ever added here.
    /// </summary>
    private static readonly ConcurrentDictionary<Guid, HashSet<Guid>> UnmanagedClientApplications = new();

    /// <summary>
    /// Adds the owner by posting a directoryObjects reference URL built from the id, so any
    /// directory object id can be given.
    /// </summary>
    public static Task AddApplicationOwnerAsync(this GraphServiceClient graphServiceClient, string applicationId, Guid ownerId)
        => graphServiceClient.Applications[applicationId].Owners.Ref.PostAsync(new ReferenceCreate {OdataId = $"https://graph.microsoft.com/v1.0/directoryObjects/{ownerId}"});

    /// <summary>
    /// Same as the Guid overload, but takes the owner id from an already loaded directory object.
    /// </summary>
    public static Task AddApplicationOwnerAsync(this GraphServiceClient graphServiceClient, string applicationId, DirectoryObject owner)
        => graphServiceClient.Applications[applicationId].Owners.Ref.PostAsync(new ReferenceCreate {OdataId = $"https://graph.microsoft.com/v1.0/directoryObjects/{owner.Id}"});

    /// <summary>
    /// Get-or-create for one role assignment: returns the existing assignment of the role to the
    /// principal on the resource service principal, or posts a new one. Every failure, including
    /// the type guard and a role missing from appRoles, is rethrown as RequestException.
    /// </summary>
    public static async Task<AppRoleAssignment> AddAppRoleAssignmentAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, DirectoryObject userOrServicePrincipal, RoleQualifier roleQualifier, IImmutableDictionary<RoleQualifier, AppRole> appRoles, CancellationToken cancellationToken = default)
    {
        try
        {
            // Only users and service principals are accepted as the assignee; any other directory
            // object is rejected before Graph is called.
            Guard.Throw.ArgumentException(userOrServicePrincipal is not User && userOrServicePrincipal is not ServicePrincipal, nameof(userOrServicePrincipal));

            var servicePrincipalBuilder = graphServiceClient.ServicePrincipals[servicePrincipal.Id];
            // Throws FormatException, wrapped below, if the principal id is not a GUID.
            var principalId = Guid.Parse(userOrServicePrincipal.Id);
            // Reads every page of assignments on the resource, so an existing assignment on a
            // later page is still found.
            var assignments = await servicePrincipalBuilder.GetAllAppRoleAssignmentsAsync().ConfigureAwait(false);
            var roleId = appRoles[roleQualifier].Id;
            // A match skips the post entirely; SingleOrDefault throws if the same role and
            // principal appear twice.
            var assignment = assignments.SingleOrDefault(a => a.AppRoleId == roleId && a.PrincipalId == principalId) ?? await CreateAndAdd().ConfigureAwait(false);
            
            // A null post result is rejected by the guard rather than returned.
            return Guard.Verify.IsNotNull(assignment, nameof(AppRoleAssignment));

            async Task<AppRoleAssignment> CreateAndAdd()
            {
                var assignment = new AppRoleAssignment
                {
                    AppRoleId = appRoles[roleQualifier].Id,
                    PrincipalId = principalId,
                    ResourceId = Guid.Parse(servicePrincipal.Id)
                };
                
                // ResourceId is the service principal itself and PrincipalId the user or service
                // principal being given the role.
                return (await servicePrincipalBuilder.AppRoleAssignments.PostAsync(assignment, cancellationToken: cancellationToken).ConfigureAwait(false))!;
            }
        }
        catch(Exception e)
        {
            // Normalizes every failure into RequestException so callers handle one exception type.
            throw RequestException.FromException(e);
        }
    }

    /// <summary>
    /// Loads the target application by its object id, then runs the Application overload with it.
    /// </summary>
    public static async Task AddOrUpdateAuthorizedApplicationsAsync(this GraphServiceClient graphServiceClient, string targetApplicationId, IEnumerable<string> authorizedApplications, bool addAsOwner, bool grantAccess, CancellationToken cancellationToken = default)
    {
        var application = await graphServiceClient.Applications[targetApplicationId].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        await graphServiceClient.AddOrUpdateAuthorizedApplicationsAsync(application!, authorizedApplications, addAsOwner, grantAccess, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Merges the given client app ids into the target's pre-authorized applications, each new
    /// entry holding the user_impersonation scope id, optionally grants each client access, then
    /// patches the list and mirrors it onto the passed object.
    /// </summary>
    public static async Task AddOrUpdateAuthorizedApplicationsAsync(this GraphServiceClient graphServiceClient, Application targetApplication, IEnumerable<string> authorizedApplications, bool addAsOwner, bool grantAccess, CancellationToken cancellationToken = default)
    {
        // Single throws unless the target exposes exactly one scope whose value is
        // user_impersonation.
        var permissionScope = targetApplication.Api.Oauth2PermissionScopes.Single(p => p.Value == "user_impersonation");

        // Keyed by client AppId so clients already pre-authorized keep their existing permission
        // ids; duplicate AppIds in the current list make ToDictionary throw.
        var preAuthorizedApplications = targetApplication.Api.PreAuthorizedApplications.ToDictionary(p => p.AppId, p => p);

        foreach(var authorizedApplication in authorizedApplications)
        {
            // Only new clients are added; an existing entry is left as it is.
            if(preAuthorizedApplications.ContainsKey(authorizedApplication) is false)
            {
                preAuthorizedApplications.Add(authorizedApplication, new PreAuthorizedApplication
                                                                     {
                                                                         AppId = authorizedApplication,
                                                                         DelegatedPermissionIds = [permissionScope.Id.ToString()]
                                                                     });
            }

            // Access is granted for every listed client, including those already pre-authorized,
            // so scope assignment, consent and ownership run again on each call.
            if(grantAccess)
            {
                var clientApplication = await graphServiceClient.GetApplicationForAppIdAsync(authorizedApplication, cancellationToken).ConfigureAwait(false);
                // Fails if the client app id is not registered in this tenant.
                await graphServiceClient.GrantApplicationAccessAsync(Guard.Verify.IsNotNull(clientApplication), targetApplication, addAsOwner, cancellationToken).ConfigureAwait(false);
            }
        }

        // The patch body carries only the pre-authorized list, so no other application property is
        // sent.
        var updateApplication = new Application
                                {
                                    Api = new ApiApplication
                                          {
                                              PreAuthorizedApplications = preAuthorizedApplications.Values.ToList()
                                          }
                                };

        // Keeps the in-memory application in step with what is patched, for callers that reuse the
        // object.
        targetApplication.Api.PreAuthorizedApplications = preAuthorizedApplications.Values.ToList();

        // Runs after all grants, so a failing grant leaves the pre-authorized list unpatched.
        await graphServiceClient.Applications[targetApplication.Id].PatchAsync(updateApplication, cancellationToken: cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Adds a directory object as owner of a service principal, addressed by the service
    /// principal's object id.
    /// </summary>
    public static Task AddServicePrincipalOwnerAsync(this GraphServiceClient graphServiceClient, string principalId, DirectoryObject owner) => graphServiceClient.ServicePrincipals[principalId].Owners.Ref.PostAsync(new ReferenceCreate {OdataId = $"https://graph.microsoft.com/v1.0/directoryObjects/{owner.Id}"});

    /// <summary>
    /// Makes the client require every delegated scope the target exposes, replacing any earlier
    /// entry for the target while keeping entries for other resources.
    /// </summary>
    public static async Task AssignPermissionScopesToApplicationAsync(this GraphServiceClient graphServiceClient, Application clientApplication, Application targetApplication)
    {
        var updateApplication = new Application
                                {
                                    RequiredResourceAccess = new[]
                                                             {
                                                                 new RequiredResourceAccess
                                                                 {
                                                                     // Example: a client requiring Graph plus an older
                                                                     // entry for the target ends with the fresh target
                                                                     // entry first, then the Graph entry.
                                                                     ResourceAppId = targetApplication.AppId,
                                                                     ResourceAccess = targetApplication.Api.Oauth2PermissionScopes.Select(scope => new ResourceAccess {Id = scope.Id, Type = "Scope"}).ToList()
                                                                 }
                                                             }.Concat(clientApplication.RequiredResourceAccess.Where(r => r.ResourceAppId != targetApplication.AppId)).ToList()
                                };
        
        // The patch sends only RequiredResourceAccess; this method takes no cancellation token.
        await graphServiceClient.Applications[clientApplication.Id].PatchAsync(updateApplication).ConfigureAwait(false);
    }

    /// <summary>
    /// Syncs role assignments on the service principal toward the wanted set: assignments of
    /// unwanted roles are deleted, wanted ones already present are kept, and missing ones are
    /// posted. Example: wanted Reader for A and B, existing Reader for A and Contributor for C; C's
    /// assignment is deleted, A is left alone, and only B is posted.
    /// </summary>
    public static async Task AssignToMsGraphRolesAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, VerifiedDomain verifiedDomain, IEnumerable<(DirectoryObject Principal, RoleQualifier Role)> roleAssignments, IImmutableDictionary<RoleQualifier, AppRole> appRoles)
    {
        Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}.{nameof(AssignToMsGraphRolesAsync)}: Synchronizing '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' application roles.", TorrinixLogLevel.Information);

        var appId = Guid.Parse(servicePrincipal.AppId);
        var servicePrincipalBuilder = graphServiceClient.ServicePrincipals[servicePrincipal.Id];
        var existingAssignments = await servicePrincipalBuilder.GetAllAppRoleAssignmentsAsync().ConfigureAwait(false);
        // Role id to wanted principal ids. A role absent from appRoles throws
        // KeyNotFoundException, a role with no id falls under Guid.Empty, a non-GUID principal id
        // throws FormatException, and the HashSet drops duplicate principals.
        var assignmentsToAdd = roleAssignments.GroupBy(a => a.Role).ToDictionary(a => appRoles[a.Key].Id ?? Guid.Empty, a => new HashSet<Guid>(a.Select(b => Guid.Parse(b.Principal.Id))));

        foreach(var existingAssignment in existingAssignments)
        {
            // Assignments without a role id are looked up under Guid.Empty.
            var existingKeyValue = assignmentsToAdd.TryGetValue(existingAssignment.AppRoleId ?? Guid.Empty, out var existingKeyValues);

            if(existingKeyValue)
            {
                if(existingAssignment.PrincipalId.HasValue)
                {
                    // Taking an already assigned principal out of the set keeps it out of the post
                    // phase below.
                    if(existingKeyValues!.Remove(existingAssignment.PrincipalId.Value))
                    {
                        Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: '{existingAssignment.PrincipalDisplayName}' is already a member of {MapppedRoleQualifier(existingAssignment.AppRoleId)} role for application '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Information);
                    }
                }
                else
                {
                    // An assignment of a wanted role that has no principal id is deleted.
                    Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: Removing '{existingAssignment.PrincipalDisplayName}' from {MapppedRoleQualifier(existingAssignment.AppRoleId)} role for application '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Information);
                    await servicePrincipalBuilder.AppRoleAssignedTo[existingAssignment.Id].DeleteAsync().ConfigureAwait(false);
                }
            }
            else
            {
                // The assignment's role is not wanted at all, so it is deleted whatever its
                // principal.
                Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: Removing '{existingAssignment.PrincipalDisplayName}' from {MapppedRoleQualifier(existingAssignment.AppRoleId)} role for application '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Information);

                await servicePrincipalBuilder.AppRoleAssignedTo[existingAssignment.Id].DeleteAsync().ConfigureAwait(false);
            }
        }

        // Whatever is left in each set are principals that still lack the role.
        foreach(var kp in assignmentsToAdd)
        {
            foreach(var principalId in kp.Value)
            {
                var appRoleAssignment = new AppRoleAssignment
                                        {
                                            AppRoleId = kp.Key,
                                            PrincipalId = principalId,
                                            ResourceId = Guid.Parse(servicePrincipal.Id)
                                        };

                try
                {
                    // Resolving the name costs one or two extra reads per principal and cannot
                    // throw, so logging never stops the sync.
                    var principalName = await graphServiceClient.SafePrincipalNameAsync(principalId);
                    
                    Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: Adding principal '{principalName}' to {MapppedRoleQualifier(kp.Key)} role for application '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'", TorrinixLogLevel.Trace);
                    await servicePrincipalBuilder.AppRoleAssignments.PostAsync(appRoleAssignment).ConfigureAwait(false);
                }
                catch(ApiException e) when (e.ResponseStatusCode == 400)
                {
                    // A 400 from Graph is logged as a warning and the loop goes on with the next
                    // principal; any other error ends the sync.
                    var principalName = await graphServiceClient.SafePrincipalNameAsync(principalId);
                    
                    Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: Adding principal '{principalName}' to {MapppedRoleQualifier(kp.Key)} role for application '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' failed with message: '{e.Message}'", TorrinixLogLevel.Warning);
                }
            }
        }

        // Reverse lookup from role id to its qualifier for log text; falls back to the raw id when
        // no role has that id.
        string MapppedRoleQualifier(Guid? appRoleId)
        {
            var roleQualifier = appRoles.FirstOrDefault(kp => kp.Value.Id == appRoleId);

            // A missing match yields the default pair, which is what this comparison detects.
            return roleQualifier.Equals(default(KeyValuePair<RoleQualifier, AppRole>)) ? appRoleId.ToString()! : roleQualifier.Key.ToString();
        }
    }

    /// <summary>
    /// Finds the client application by display name together with its service principal, or creates
    /// both, then makes sure torrinixServicePrincipal and the owner hold the Administrator role and
    /// own the application. Each step checks before writing, so a repeated call adds nothing that
    /// already exists.
    /// </summary>
    public static async Task<(Application Application, ServicePrincipal ServicePrincipal)> CreateClientApplicationIfNotExistsAsync(this GraphServiceClient graphServiceClient, ServicePrincipal torrinixServicePrincipal, DirectoryObject owner, ITorrinixClientApplicationDefinition clientApplicationDefinition)
    {
        // An application found without a service principal counts as missing, so a new application
        // is created in that case.
        var results = await graphServiceClient.GetExistingApplicationAsync(clientApplicationDefinition.Name).ConfigureAwait(false) ?? await graphServiceClient.CreateMsGraphPublicClientApplicationAsync(torrinixServicePrincipal, clientApplicationDefinition.Name, clientApplicationDefinition.IsSpa, clientApplicationDefinition.RequiresApplicationPermissionsType, clientApplicationDefinition.Role).ConfigureAwait(false);

        var clientApplication = results.Application;
        var clientServicePrincipal = results.ServicePrincipal;
        // The same owners builder serves both ownership checks below.
        var collectionRequest = graphServiceClient.Applications[clientApplication.Id].Owners;

        // Role assignments are made only when the service principal carries more than three roles
        // named after RoleQualifier values, which applications created by this class do.
        if(clientServicePrincipal.TryGetAppRoles(out var appRoles))
        {
            await graphServiceClient.AddAppRoleAssignmentAsync(clientServicePrincipal, torrinixServicePrincipal, RoleQualifier.Administrator, appRoles).ConfigureAwait(false);
            await graphServiceClient.AddAppRoleAssignmentAsync(clientServicePrincipal, owner, RoleQualifier.Administrator, appRoles).ConfigureAwait(false);
        }

        // IsOwnerAsync scans every owner page, so an owner listed on a later page is still found
        // and not added again.
        if(await collectionRequest.IsOwnerAsync(torrinixServicePrincipal.Id).ConfigureAwait(false) is false)
        {
            await graphServiceClient.AddApplicationOwnerAsync(clientApplication.Id, torrinixServicePrincipal).ConfigureAwait(false);
        }

        if(await collectionRequest.IsOwnerAsync(owner.Id).ConfigureAwait(false) is false)
        {
            await graphServiceClient.AddApplicationOwnerAsync(clientApplication.Id, owner).ConfigureAwait(false);
        }

        return (clientApplication, clientServicePrincipal);
    }

    /// <summary>
    /// Deletes one assignment by its id on the resource service principal and returns what was
    /// deleted; a null id, an absent assignment or any Graph error surfaces as RequestException.
    /// </summary>
    public static async Task<AppRoleAssignment> DeleteRoleAssignmentAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, string appRoleAssignmentId)
    {
        try
        {
            Guard.Throw.ArgumentNullException(appRoleAssignmentId is null, nameof(appRoleAssignmentId));

            var servicePrincipalBuilder = graphServiceClient.ServicePrincipals[servicePrincipal.Id];
            // Read before delete so an absent assignment gives NotFound and the caller gets the
            // removed assignment back.
            var assignment = await servicePrincipalBuilder.AppRoleAssignedTo[appRoleAssignmentId].GetAsync().ConfigureAwait(false) ?? throw RequestException.NotFound();

            await servicePrincipalBuilder.AppRoleAssignedTo[assignment.Id].DeleteAsync().ConfigureAwait(false);
            
            return assignment;
        }
        catch(Exception e)
        {
            throw RequestException.FromException(e);
        }
    }

    /// <summary>
    /// Deletes the assignment of the given role to a principal, found among the service principal's
    /// AppRoleAssignedTo entries.
    /// </summary>
    public static async Task<AppRoleAssignment> DeleteRoleAssignmentAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, Guid principalId, RoleQualifier roleQualifier, IImmutableDictionary<RoleQualifier, AppRole> appRoles)
    {
        try
        {
            var servicePrincipalBuilder = graphServiceClient.ServicePrincipals[servicePrincipal.Id];
            // A null response counts as no assignments, which ends in NotFound below.
            var assignments = (await servicePrincipalBuilder.AppRoleAssignedTo.GetAsync().ConfigureAwait(false))?.Value ?? [];
            var has = appRoles.TryGetValue(roleQualifier, out var appRole);
            
            // A role qualifier not defined in appRoles is rejected as an argument error.
            Guard.Throw.ArgumentException(has is false);

            // FirstOrDefault: when the same role and principal appear twice only the first
            // assignment is deleted.
            var assignment = assignments.FirstOrDefault(a => a.PrincipalId == principalId && (a.AppRoleId == appRole!.Id)) ?? throw RequestException.NotFound();

            await servicePrincipalBuilder.AppRoleAssignedTo[assignment.Id].DeleteAsync().ConfigureAwait(false);
            
            return assignment;
        }
        catch(Exception e)
        {
            throw RequestException.FromException(e);
        }
    }

    /// <summary>
    /// Grants application roles: reads every page of the service principal's AppRoleAssignedTo,
    /// keeps entries whose PrincipalId is that same service principal, and posts one assignment for
    /// each requested role id not yet present.
    /// </summary>
    public static async Task ExecuteApplicationAdminConsentAsync(this GraphServiceClient graphServiceClient, string servicePrincipalId, Guid resourceId, IEnumerable<Guid> appRoleIds)
    {
        var grantRequest = graphServiceClient.ServicePrincipals[servicePrincipalId].AppRoleAssignedTo;
        var existingGrants = new List<AppRoleAssignment>();
        var page = await grantRequest.GetAsync().ConfigureAwait(false);

        while(page is not null)
        {
            existingGrants.AddRange(page.Value ?? []);
            // Follows OdataNextLink until it is absent so grants on later pages count as existing.
            page = page.OdataNextLink is null ? null : await grantRequest.WithUrl(page.OdataNextLink).GetAsync().ConfigureAwait(false);
        }

        // Throws FormatException if the service principal id is not a GUID.
        var principalId = Guid.Parse(servicePrincipalId);
        // Entries without a role id get a fresh random key, so they never match a requested role;
        // two entries with the same role id make ToDictionary throw.
        var existing = existingGrants.Where(g => g.PrincipalId == principalId).ToDictionary(n => n.AppRoleId ?? Guid.NewGuid(), n => n);

        // A role id repeated in appRoleIds is posted once per repeat when missing, since the
        // existing map is not updated after a post.
        foreach(var appRoleId in appRoleIds)
        {
            if(existing.ContainsKey(appRoleId) is false)
            {
                await graphServiceClient.ServicePrincipals[servicePrincipalId].AppRoleAssignedTo.PostAsync(new AppRoleAssignment
                {
                    ResourceId = resourceId,
                    AppRoleId = appRoleId,
                    PrincipalId = principalId
                }).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Upserts a tenant-wide (AllPrincipals) delegated permission grant from the client service
    /// principal to the resource: posts one if none exists, patches it if the space-joined scope
    /// string differs, and otherwise writes nothing.
    /// </summary>
    public static async Task ExecuteDelegatedUserAdminConsentAsync(this GraphServiceClient graphServiceClient, string servicePrincipalId, string resourceId, IEnumerable<string> scopes)
    {
        Guard.Throw.ArgumentNullException(servicePrincipalId is null, nameof(servicePrincipalId));

        // Scopes are joined with single spaces and compared as a plain string below, so order
        // matters: scopes a and b against an existing grant of b a trigger a patch.
        var upsertPermissionGrants = new OAuth2PermissionGrant
                                     {
                                         ClientId = servicePrincipalId,
                                         ConsentType = "AllPrincipals",
                                         ResourceId = resourceId,
                                         Scope = string.Join(" ", scopes)
                                     };

        // Counts retries after Request_ResourceNotFound; at most five ten-second waits, after
        // which the next such failure propagates.
        var retries = 0;

        while(true)
        {
            try
            {
                // A fresh list on each attempt keeps a retry from counting grants twice.
                var existingGrants = new List<OAuth2PermissionGrant>();
                var grantRequest = graphServiceClient.Oauth2PermissionGrants;
                // Lists the grants of this client only; the resource match happens in memory.
                var page = await grantRequest.GetAsync(r => r.QueryParameters.Filter = $"ClientId eq '{EscapeFilterValue(servicePrincipalId)}'").ConfigureAwait(false);

                while(page is not null)
                {
                    existingGrants.AddRange(page.Value ?? []);
                    page = page.OdataNextLink is null ? null : await grantRequest.WithUrl(page.OdataNextLink).GetAsync().ConfigureAwait(false);
                }

                // SingleOrDefault throws if the client holds two grants for the same resource.
                var existingGrant = existingGrants.SingleOrDefault(s => s.ResourceId == resourceId);

                if(existingGrant is null)
                {
                    await graphServiceClient.Oauth2PermissionGrants.PostAsync(upsertPermissionGrants).ConfigureAwait(false);

                    // break leaves the retry loop after a successful post.
                    break;
                }

                // Unchanged scopes mean no write at all.
                if(upsertPermissionGrants.Scope != existingGrant.Scope)
                {
                    await graphServiceClient.Oauth2PermissionGrants[existingGrant.Id].PatchAsync(upsertPermissionGrants).ConfigureAwait(false);
                }

                break;
            }
            catch(ODataError e) when(e.Error?.Code == "Request_ResourceNotFound" && retries < 5)
            {
                // Only this error code is retried; any other error leaves the method at once.
                retries++;
                // Fixed ten-second wait without a cancellation token, after which the whole read,
                // compare and write sequence restarts from the first page.
                await Task.Delay(TimeSpan.FromSeconds(10)).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Collects every page of AppRoleAssignedTo into one immutable list; a null page ends the list
    /// with what was gathered so far.
    /// </summary>
    public static async Task<ImmutableList<AppRoleAssignment>> GetAllAppRoleAssignmentsAsync(this ServicePrincipalItemRequestBuilder servicePrincipalBuilder)
    {
        var result = ImmutableList<AppRoleAssignment>.Empty.ToBuilder();
        var assignments = await servicePrincipalBuilder.AppRoleAssignedTo.GetAsync().ConfigureAwait(false);

        result.AddRange(assignments?.Value ?? []);

        // The loop stops when a page has no next link or the response is null.
        while(assignments?.OdataNextLink is not null)
        {
            assignments = await servicePrincipalBuilder.AppRoleAssignedTo.WithUrl(assignments.OdataNextLink).GetAsync().ConfigureAwait(false);
            result.AddRange(assignments?.Value ?? []);
        }

        return result.ToImmutable();
    }

    /// <summary>
    /// Streams assignments page by page, fetching the next page only when the consumer reaches it.
    /// Cancellation ends the stream quietly at the next item or page check instead of throwing; the
    /// token is not passed to the HTTP request.
    /// </summary>
    public static async IAsyncEnumerable<AppRoleAssignment> GetAllAppRoleAssignmentsAsync(this GraphServiceClient graphServiceClient, Guid servicePrincipalId, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        AppRoleAssignedToRequestBuilder? requestBuilder = graphServiceClient.ServicePrincipals[servicePrincipalId.ToString()].AppRoleAssignedTo;

        while(requestBuilder is not null && cancellationToken.IsCancellationRequested is false)
        {
            var collection = await requestBuilder.GetAsync().ConfigureAwait(false);
            var page = collection?.Value ?? [];

            for(var i = 0; i < page.Count && cancellationToken.IsCancellationRequested is false; ++i)
            {
                yield return page[i];
            }

            // A null next link sets the builder to null, which ends the outer loop.
            requestBuilder = collection?.OdataNextLink is null ? null : requestBuilder.WithUrl(collection.OdataNextLink);
        }
    }

    /// <summary>
    /// Looks up an app registration by AppId; returns null when none matches and throws if more
    /// than one does.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static async Task<Application?> GetApplicationForAppIdAsync(this GraphServiceClient graphServiceClient, string appId, CancellationToken cancellationToken = default)
        => (await graphServiceClient.Applications.GetAsync(r => r.QueryParameters.Filter = $"AppId eq '{EscapeFilterValue(appId)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

    /// <summary>
    /// Formats the Guid in its default hyphenated form and reuses the string overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task<Application?> GetApplicationForAppIdAsync(this GraphServiceClient graphServiceClient, Guid appId, CancellationToken cancellationToken = default)
        => graphServiceClient.GetApplicationForAppIdAsync(appId.ToString(), cancellationToken);

    /// <summary>
    /// Same lookup by display name; two registrations sharing a display name make SingleOrDefault
    /// throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static async Task<Application?> GetApplicationForDisplayNameAsync(this GraphServiceClient graphServiceClient, string displayName, CancellationToken cancellationToken = default)
        => (await graphServiceClient.Applications.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(displayName)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

    /// <summary>
    /// Maps Teams channels whose display name parses as a RoleQualifier to that role, across all
    /// pages. A 404 returns whatever was collected before it, which is empty when the first request
    /// fails.
    /// </summary>
    public static async Task<IImmutableDictionary<RoleQualifier, Channel>> GetChannelsForRolesAsync(this GraphServiceClient graphServiceClient, Team team, CancellationToken cancellationToken = default)
    {
        var result = ImmutableDictionary<RoleQualifier, Channel>.Empty.ToBuilder();

        try
        {
            var requestBuilder = graphServiceClient.Teams[team.Id].Channels;
            var collection = await requestBuilder.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

            while(collection is not null)
            {
                foreach(var channel in collection.Value ?? [])
                {
                    // Channels with other names are skipped; Add throws if the same role turns up
                    // twice.
                    if(Enum.TryParse<RoleQualifier>(channel.DisplayName, out var role))
                    {
                        result.Add(role, channel);
                    }
                }

                collection = collection.OdataNextLink is null ? null : await requestBuilder.WithUrl(collection.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
            }
        }
        catch(ApiException e) when(e.ResponseStatusCode == 404)
        {
            // ignore
        }

        return result.ToImmutable();
    }

    /// <summary>
    /// Returns the first user on the first page whose UserPrincipalName equals the escaped upn, or
    /// null.
    /// </summary>
    public static async Task<User?> GetGraphUserAsync(this GraphServiceClient graphClient, string upn, CancellationToken cancellationToken = default)
        => (await graphClient.Users.GetAsync(r => r.QueryParameters.Filter = $"UserPrincipalName eq '{EscapeFilterValue(upn)}'", cancellationToken).ConfigureAwait(false))?.Value?.FirstOrDefault();

    /// <summary>
    /// Reads the signed-in Windows user's UPN through whoami and looks that user up in Graph; null
    /// when no UPN can be read.
    /// </summary>
    public static async Task<User?> GetInteractiveUserAsync(this GraphServiceClient graphClient, CancellationToken cancellationToken = default)
    {
        var upn = await GetUPNAsync().ConfigureAwait(false);

        return upn is not null ? await graphClient.GetGraphUserAsync(upn, cancellationToken).ConfigureAwait(false) : null;

        // WindowsIdentity.GetCurrent().Name will return the path when domain joined,
        // while User Principal Name is usually needed for Graph queries.
        static async Task<string?> GetUPNAsync()
        {
            try
            {
                // Disposed at the end of the scope; the process is not waited on after its first
                // line is read.
                using var proc = new Process();

                // UseShellExecute must be false for StandardOutput to be redirected and read.
                proc.StartInfo = new ProcessStartInfo
                                 {
                                     FileName = "whoami.exe",
                                     Arguments = "/UPN",
                                     UseShellExecute = false,
                                     RedirectStandardOutput = true,
                                     CreateNoWindow = true
                                 };

                proc.Start();

                // EndOfStream blocks until output arrives or the stream closes; empty output
                // returns null.
                if(proc.StandardOutput.EndOfStream) return null;

                // Only the first line of output is used.
                var upn = await proc.StandardOutput.ReadLineAsync().ConfigureAwait(false);

                return upn;
            }
            catch(Exception)
            {
                // ignore
            }

            // Reached when starting or reading the process throws, for example when whoami.exe
            // cannot be found.
            return null;
        }
    }

    /// <summary>
    /// Streams the applications owned by the service principal, skipping its own registration and
    /// following owned-object pages. Each owned application is loaded in full by a separate
    /// request.
    /// </summary>
    public static async IAsyncEnumerable<Application> GetOwnedApplicationsAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        var requestBuilder = graphServiceClient.ServicePrincipals[servicePrincipal.Id].OwnedObjects;
        var objects = await requestBuilder.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        while(objects is not null)
        {
            foreach(var servicePrincipalObject in objects.Value ?? [])
            {
                // Owned objects of any other OData type are skipped.
                if(servicePrincipalObject.OdataType == "#microsoft.graph.application")
                {
                    var application = await graphServiceClient.Applications[servicePrincipalObject.Id].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                    
                    // Skips the registration behind the service principal itself, matched by
                    // AppId.
                    if(application!.AppId != servicePrincipal.AppId)
                    {
                        yield return application;
                    }
                }
            }

            objects = objects.OdataNextLink is null ? null : await requestBuilder.WithUrl(objects.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Service principal lookup by AppId; null when none matches, throws if more than one does.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static async Task<ServicePrincipal?> GetServicePrincipalForAppIdAsync(this GraphServiceClient graphServiceClient, string appId, CancellationToken cancellationToken = default)
        => (await graphServiceClient.ServicePrincipals.GetAsync(r => r.QueryParameters.Filter = $"AppId eq '{EscapeFilterValue(appId)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task<ServicePrincipal?> GetServicePrincipalForAppIdAsync(this GraphServiceClient graphServiceClient, Guid appId, CancellationToken cancellationToken = default)
        => graphServiceClient.GetServicePrincipalForAppIdAsync(appId.ToString(), cancellationToken);

    /// <summary>
    /// Uses the application's AppId, not its object id.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Task<ServicePrincipal?> GetServicePrincipalForApplicationAsync(this GraphServiceClient graphServiceClient, Application application, CancellationToken cancellationToken = default)
        => graphServiceClient.GetServicePrincipalForAppIdAsync(application.AppId, cancellationToken);

    /// <summary>
    /// Looks for an account by sign-in name in every domain, one query per domain run concurrently,
    /// and takes the first user in domain order; falls back to UPN or mail lookup when none match.
    /// </summary>
    public static async Task<User?> GetUserBySignInNameAsync(this GraphServiceClient graphServiceClient, string userId, IEnumerable<VerifiedDomain> domains, CancellationToken cancellationToken = default)
    {
        // Task.WhenAll keeps results in input order, so the earliest domain with a match wins; any
        // failing query fails the whole call.
        var users = (await Task.WhenAll(domains.Select(domain => graphServiceClient.Users
                                                                                     .GetAsync(r => r.QueryParameters.Filter = $"identities/any(c:c/issuerAssignedId eq '{EscapeFilterValue(userId)}' and c/issuer eq '{domain.Name}')",
                                                                                               cancellationToken))).ConfigureAwait(false)).SelectMany(n => n?.Value ?? []).FirstOrDefault();

        // The fallback lookup runs only when no domain query returned a user.
        return users ?? await graphServiceClient.SafeGetUserByUpnOrMailAsync(userId, cancellationToken);
    }

    /// <summary>
    /// Collects the verified domains of the first organization on each page, across all pages,
    /// under the shared lock so callers run one at a time.
    /// </summary>
    public static async Task<IEnumerable<VerifiedDomain>> GetVerifiedDomainsAsync(this GraphServiceClient graphServiceClient, CancellationToken cancellationToken = default)
    {
        await AsyncLock.WaitAsync(cancellationToken).ConfigureAwait(false);

        try
        {
            // attempt starts at zero, so the first retry waits nothing unless the server sends
            // Retry-After.
            return await SafeGetAsync(0).ConfigureAwait(false);
        }
        finally
        {
            // Released in finally so a failure or cancellation does not leave the lock held.
            AsyncLock.Release();
        }

        // A throttled or failing directory (429 or 5xx) leads to another attempt. Without a server hint
        // the delay is attempt times five seconds: 0, 5, 10 and so on. Any other Graph error (e.g.
        // forbidden), cancellation or another kind of exception stops it.
        async Task<IEnumerable<VerifiedDomain>> SafeGetAsync(int attempt = 0)
        {
            try
            {
                var domains = new List<VerifiedDomain>();
                var query = graphServiceClient.Organization;
                var collection = await query.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

                while(collection is not null)
                {
                    // Only the first organization of each page is read.
                    var organization = collection.Value?.FirstOrDefault();

                    if(organization?.VerifiedDomains is not null)
                    {
                        // The organization lists only verified domains; the Graph model has no
                        // IsVerified flag to filter on.
                        domains.AddRange(organization.VerifiedDomains);
                    }

                    collection = collection.OdataNextLink is null ? null : await query.WithUrl(collection.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                }

                // A response without verified domains gives an empty list rather than null.
                return domains;
            }
            catch(ApiException e) when(e.ResponseStatusCode is 429 or >= 500)
            {
                // Example: the third failure (attempt 2) without Retry-After waits 10 seconds;
                // with Retry-After: 30 it waits 30; a header that is not a whole number of seconds
                // falls back to the default.
                var delay = e.TryGetRetryDelay(TimeSpan.FromSeconds(attempt * 5));

                Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(GraphServiceClientExtensions)}: Getting verified domain failed with message {e.Message}. Attempt #{attempt.ToString()} retry after {delay.TotalSeconds:F} seconds.", TorrinixLogLevel.Warning);
                await Task.Delay(delay, cancellationToken).ConfigureAwait(false);

                // Recurses with the next attempt while still holding the lock; there is no attempt
                // limit, so only success, a non-retryable error or cancellation ends it.
                return await SafeGetAsync(++attempt).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Grants the client delegated access to the target: requires all target scopes, gives
    /// tenant-wide consent for user_impersonation, and optionally makes the target's service
    /// principal an owner of the client application.
    /// </summary>
    public static async Task GrantApplicationAccessAsync(this GraphServiceClient graphServiceClient, Application clientApplication, Application targetApplication, bool addAsOwner, CancellationToken cancellationToken = default)
    {
        // Runs first and stays in place if a later step fails or a service principal is missing.
        await graphServiceClient.AssignPermissionScopesToApplicationAsync(clientApplication, targetApplication).ConfigureAwait(false);

        var targetServicePrincipal = await graphServiceClient.GetServicePrincipalForApplicationAsync(targetApplication, cancellationToken).ConfigureAwait(false);
        var clientServicePrincipal = await graphServiceClient.GetServicePrincipalForApplicationAsync(clientApplication, cancellationToken).ConfigureAwait(false);

        // Without both service principals no consent or ownership change is made.
        if(clientServicePrincipal is not null && targetServicePrincipal is not null)
        {
            // Client and resource are both passed as service principal object ids.
            await graphServiceClient.ExecuteDelegatedUserAdminConsentAsync(clientServicePrincipal.Id, targetServicePrincipal.Id, new[] {"user_impersonation"}).ConfigureAwait(false);

            if(addAsOwner)
            {
                if(await graphServiceClient.Applications[clientApplication.Id].Owners.IsOwnerAsync(targetServicePrincipal.Id, cancellationToken).ConfigureAwait(false) is false)
                {
                    await graphServiceClient.AddApplicationOwnerAsync(clientApplication.Id, targetServicePrincipal).ConfigureAwait(false);
                }
            }
        }
    }

    /// <summary>
    /// True as soon as any owners page holds the id; reads every page before returning false.
    /// </summary>
    public static async Task<bool> IsOwnerAsync(this OwnersRequestBuilder request, string userOrServicePrincipalId, CancellationToken cancellationToken = default)
    {
        var page = await request.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        while(page is not null)
        {
            if(page.Value?.Any(o => o.Id == userOrServicePrincipalId) == true)
            {
                return true;
            }

            page = page.OdataNextLink is null ? null : await request.WithUrl(page.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        return false;
    }

    /// <summary>
    /// Checks the registry under the controller's tenant for its Id; false when the tenant has no
    /// entry.
    /// </summary>
    public static bool IsUnmanaged(this TorrinixClientApplicationController clientApplication)
        => UnmanagedClientApplications.TryGetValue(clientApplication.TorrinixGraphClient.TorrinixContext.TenantId, out var client) && client.Contains(clientApplication.Id);

    /// <summary>
    /// Same check for an explicit tenant and application id; false when the tenant has no entry.
    /// </summary>
    public static bool IsUnmanagedApplication(Guid tenantId, Guid applicationId)
        => UnmanagedClientApplications.TryGetValue(tenantId, out var client) && client.Contains(applicationId);

    /// <summary>
    /// Loads the application by AppId and prunes it; nothing happens when this tenant has no such
    /// application.
    /// </summary>
    public static async Task PrunePermissionScopesFromApplicationAsync(this GraphServiceClient graphServiceClient, IEnumerable<GraphServiceClient> graphServiceClients, string appId, CancellationToken cancellationToken)
    {
        var application = await graphServiceClient.GetApplicationForAppIdAsync(appId, cancellationToken).ConfigureAwait(false);
            
        if(application is not null)
        {
            await graphServiceClient.PrunePermissionScopesFromApplicationAsync(graphServiceClients, application, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Drops RequiredResourceAccess entries whose resource AppId is found by none of the given
    /// clients, then patches the remaining list. Example: entries for X and Y where one client
    /// finds Y and none finds X; X is removed and Y kept.
    /// </summary>
    public static async Task PrunePermissionScopesFromApplicationAsync(this GraphServiceClient graphServiceClient, IEnumerable<GraphServiceClient> graphServiceClients, Application application, CancellationToken cancellationToken)
    {
        // Keyed by resource AppId; duplicate resource entries make ToDictionary throw.
        var requiredResources = application.RequiredResourceAccess.ToDictionary(r => r.ResourceAppId, r => r);

        // Iterates over a copy of the keys so entries can be removed inside the loop.
        foreach(var appId in requiredResources.Keys.ToList())
        {
            // All clients are queried concurrently; any lookup error fails the whole prune before
            // anything is patched.
            var tasks = graphServiceClients.Select(async f => await f.GetApplicationForAppIdAsync(appId, cancellationToken).ConfigureAwait(false) is not null);
            // True only when no client found the AppId; with an empty client list All is true and
            // every entry is removed.
            var isValidExistingApplicationId = (await Task.WhenAll(tasks).ConfigureAwait(false)).All(a => a is false);

            if(isValidExistingApplicationId)
            {
                requiredResources.Remove(appId);
            }
        }

        var updateContainer = new Application
                              {
                                  RequiredResourceAccess = requiredResources.Values.ToList()
                              };

        // The patch is sent even when nothing was removed.
        await graphServiceClient.Applications[application.Id].PatchAsync(updateContainer, cancellationToken: cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Loads the application by AppId and prunes its pre-authorized applications; nothing happens
    /// when it is not found.
    /// </summary>
    public static async Task PrunePreAutnorizedApplicationsFromApplicationAsync(this GraphServiceClient graphServiceClient, IEnumerable<GraphServiceClient> graphServiceClients, string appId, CancellationToken cancellationToken)
    {
        var application = await graphServiceClient.GetApplicationForAppIdAsync(appId, cancellationToken).ConfigureAwait(false);
            
        if(application is not null)
        {
            await graphServiceClient.PrunePreAutnorizedApplicationsFromApplicationAsync(graphServiceClients, application, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Removes pre-authorized entries whose client AppId is found by none of the given clients,
    /// then patches the Api with the remaining list.
    /// </summary>
    public static async Task PrunePreAutnorizedApplicationsFromApplicationAsync(this GraphServiceClient graphServiceClient, IEnumerable<GraphServiceClient> graphServiceClients, Application application, CancellationToken cancellationToken)
    {
        // Keyed by client AppId; duplicate entries make ToDictionary throw.
        var preAuthorizedApplications = application.Api.PreAuthorizedApplications.ToDictionary(p => p.AppId, p => p);

        foreach(var appId in preAuthorizedApplications.Keys.ToList())
        {
            var tasks = graphServiceClients.Select(async f => await f.GetApplicationForAppIdAsync(appId, cancellationToken).ConfigureAwait(false) is not null);
            // Same rule as the scope prune: an entry is removed only when no client finds it, and
            // every entry goes when there are no clients.
            var isValidExistingApplicationId = (await Task.WhenAll(tasks).ConfigureAwait(false)).All(a => a is false);

            if(isValidExistingApplicationId)
            {
                preAuthorizedApplications.Remove(appId);
            }
        }

        // The patch body holds only the pre-authorized list; the passed application object is not
        // updated.
        var updateContainer = new Application
                              {
                                  Api = new ApiApplication
                                        {
                                            PreAuthorizedApplications = preAuthorizedApplications.Values.ToList()
                                        }
                              };

        await graphServiceClient.Applications[application.Id].PatchAsync(updateContainer, cancellationToken: cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Adds the role assignment using the given role map or one derived from the service principal;
    /// returns null without calling Graph when no map is given and the service principal has three
    /// or fewer qualifying roles.
    /// </summary>
    public static async Task<AppRoleAssignment?> SafeAddAppRoleAssignmentAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, DirectoryObject userOrServicePrincipal, RoleQualifier roleQualifier, IImmutableDictionary<RoleQualifier, AppRole>? appRoles = default, CancellationToken cancellationToken = default)
    {
        // A supplied map skips the derivation; TryGetAppRoles writes appRoles only when it was
        // null.
        if(appRoles is not null || servicePrincipal.TryGetAppRoles(out appRoles))
        {
            return await graphServiceClient.AddAppRoleAssignmentAsync(servicePrincipal, userOrServicePrincipal, roleQualifier, appRoles, cancellationToken).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// Makes sure the assignment's principal is in the team and in the channel, matched by display
    /// name; returns the existing channel member or the newly added one.
    /// </summary>
    public static async Task<ConversationMember> SafeAddUserToChannelAsync(this GraphServiceClient graphServiceClient, AppRoleAssignment assignment, Team team, Channel channel, IEnumerable<string>? roles = null, CancellationToken cancellationToken = default)
    {
        // Matching by display name means two members with the same name make SingleOrDefault
        // throw, and a member whose name changed is not recognized.
        var member = (await graphServiceClient.Teams[team.Id].Channels[channel.Id].Members.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(assignment.PrincipalDisplayName)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

        if(member is null)
        {
            // Team membership is ensured before the channel post, and a failure there stops the
            // method before the channel is touched.
            await graphServiceClient.SafeAddUserToTeamAsync(assignment, team, roles, cancellationToken).ConfigureAwait(false);

            return (await graphServiceClient.Teams[team.Id].Channels[channel.Id].Members.PostAsync(new AadUserConversationMember
                                                                                                                 {
                                                                                                                     Roles = (roles ?? DefaultRoles).ToList(),
                                                                                                                     AdditionalData = new Dictionary<string, object>
                                                                                                                                      {
                                                                                                                                          {"user@odata.bind", $"https://graph.microsoft.com/beta/users/{assignment.PrincipalId}"}
                                                                                                                                      }
                                                                                                                 }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        }

        return member;
    }

    /// <summary>
    /// Same as the assignment overload, using the User's display name and id.
    /// </summary>
    public static async Task<ConversationMember> SafeAddUserToChannelAsync(this GraphServiceClient graphServiceClient, User user, Team team, Channel channel, IEnumerable<string>? roles = null, CancellationToken cancellationToken = default)
    {
        var member = (await graphServiceClient.Teams[team.Id].Channels[channel.Id].Members.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(user.DisplayName)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

        if(member is null)
        {
            await graphServiceClient.SafeAddUserToTeamAsync(user, team, roles, cancellationToken).ConfigureAwait(false);

            return (await graphServiceClient.Teams[team.Id].Channels[channel.Id].Members.PostAsync(new AadUserConversationMember
                                                                                                             {
                                                                                                                 Roles = (roles ?? DefaultRoles).ToList(),
                                                                                                                 AdditionalData = new Dictionary<string, object>
                                                                                                                                  {
                                                                                                                                      {"user@odata.bind", "https://graph.microsoft.com/beta/users/" + user.Id}
                                                                                                                                  }
                                                                                                             }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        }

        return member;
    }

    /// <summary>
    /// Adds the assignment's principal to the team unless a member with the same display name
    /// already exists.
    /// </summary>
    public static async Task<ConversationMember> SafeAddUserToTeamAsync(this GraphServiceClient graphServiceClient, AppRoleAssignment assignment, Team team, IEnumerable<string>? roles = null, CancellationToken cancellationToken = default)
    {
        // Check that user has not been previously added (wild assumption -- this is not 100% safe)
        var member = (await graphServiceClient.Teams[team.Id].Members.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(assignment.PrincipalDisplayName)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

        if(member is null)
        {
            return (await graphServiceClient.Teams[team.Id].Members.PostAsync(new AadUserConversationMember
                                                                                        {
                                                                                            Roles = (roles ?? DefaultRoles).ToList(),
                                                                                            AdditionalData = new Dictionary<string, object>
                                                                                                             {
                                                                                                                 {"user@odata.bind", $"https://graph.microsoft.com/beta/users/{assignment.PrincipalId}"}
                                                                                                             }
                                                                                        }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        }

        return member;
    }

    /// <summary>
    /// Same as the assignment overload, for a User.
    /// </summary>
    public static async Task<ConversationMember> SafeAddUserToTeamAsync(this GraphServiceClient graphServiceClient, User user, Team team, IEnumerable<string>? roles = null, CancellationToken cancellationToken = default)
    {
        // Check that user has not been previously added (wild assumption -- this is not 100% safe)
        var member = (await graphServiceClient.Teams[team.Id].Members.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(user.DisplayName)}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();

        if(member is null)
        {
            return (await graphServiceClient.Teams[team.Id].Members.PostAsync(new AadUserConversationMember
                                                                                        {
                                                                                            Roles = (roles ?? DefaultRoles).ToList(),
                                                                                            AdditionalData = new Dictionary<string, object>
                                                                                                             {
                                                                                                                 {"user@odata.bind", "https://graph.microsoft.com/beta/users/" + user.Id}
                                                                                                             }
                                                                                        }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        }

        return member;
    }

    /// <summary>
    /// Finds the group whose mail nickname equals the service principal's display name as reduced
    /// by SafeMailNickName; throws if two groups share it.
    /// </summary>
    public static async Task<Group?> SafeGetGroupAsync(this GraphServiceClient graphServiceClient, ServicePrincipal servicePrincipal, CancellationToken cancellationToken = default)
    {
        return (await graphServiceClient.Groups.GetAsync(r => r.QueryParameters.Filter = $"MailNickname eq '{EscapeFilterValue(servicePrincipal.SafeMailNickName())}'", cancellationToken).ConfigureAwait(false))?.Value?.SingleOrDefault();
    }

    /// <summary>
    /// Get-or-create: returns the service principal for the app id, or creates one with the given
    /// display name.
    /// </summary>
    public static async Task<ServicePrincipal> SafeGetServicePrincipalForApplicationAsync(this GraphServiceClient graphServiceClient, Guid applicationId, string displayName, CancellationToken cancellationToken = default)
    {
        return await graphServiceClient.GetServicePrincipalForAppIdAsync(applicationId, cancellationToken).ConfigureAwait(false) ?? (await graphServiceClient.ServicePrincipals.PostAsync(new ServicePrincipal
                                                                                                                                                                                           {
                                                                                                                                                                                               AppId = applicationId.ToString(),
                                                                                                                                                                                               DisplayName = displayName
                                                                                                                                                                                           }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
    }

    /// <summary>
    /// Returns the team behind a group, or null when Graph answers 401, 403 or 404; other errors
    /// propagate.
    /// </summary>
    public static async Task<Team?> SafeGetTeamAsync(this GraphServiceClient graphServiceClient, Group group, CancellationToken cancellationToken = default)
    {
        try
        {
            return await graphServiceClient.Groups[group.Id].Team.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }
        catch(ApiException e) when((HttpStatusCode) e.ResponseStatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden or HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    /// <summary>
    /// Tries in order the UPN (exact or guest form), the same with primary.example replaced by
    /// legacy.example, then Mail, returning the first hit. A 400 from any of these filters switches
    /// to a client-side scan of all users.
    /// </summary>
    public static async Task<User?> SafeGetUserByUpnOrMailAsync(this GraphServiceClient graphServiceClient, string upnOrMail, CancellationToken cancellationToken = default)
    {
        try
        {
            var filter = FilterByUpn(upnOrMail);
            var border = await graphServiceClient.Users.UserFirstOrDefaultAsync(filter, cancellationToken).ConfigureAwait(false);
            
            if(border is not null)
                return border;
            
            // Replace is a plain substring swap; an address without primary.example reruns the
            // same filter.
            filter = FilterByUpn(upnOrMail.Replace("primary.example", "legacy.example"));
            border = await graphServiceClient.Users.UserFirstOrDefaultAsync(filter, cancellationToken).ConfigureAwait(false);
            
            if(border is not null)
                return border;
            
            // Mail is tried last, only after both UPN forms miss.
            return await graphServiceClient.Users.UserFirstOrDefaultAsync($"Mail eq '{EscapeFilterValue(upnOrMail)}'", cancellationToken).ConfigureAwait(false);
        }
        catch(ApiException e) when((HttpStatusCode) e.ResponseStatusCode == HttpStatusCode.BadRequest)
        {
            // In the specific case of guest accounts that were invited into the domain under a different user principal name,
            // the guest account would initially have a user principal name with an #EXT# suffix,
            // resulting in no user being found when querying the /users endpoint.
            // This makes it necessary to get all users and compare their user principal names and mails to find a match.
            var filterName = $"{upnOrMail.Replace("@", "_")}#EXT#@";
            var filterNameAlt = filterName.Replace("primary.example", "legacy.example");
            var query = graphServiceClient.Users;
            // Pages through every user in the tenant without a filter, one request per page.
            var page = await query.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

            while(page is not null)
            {
                // UPN and mail compare without case, while StartsWith is case-sensitive and
                // culture-aware; more than one match on a page makes SingleOrDefault throw.
                var user = page.Value?.SingleOrDefault(u => string.Compare(u.UserPrincipalName, upnOrMail, true) == 0 ||
                                                     string.Compare(u.Mail, upnOrMail, true) == 0 ||
                                                     u.UserPrincipalName.StartsWith(filterName) ||
                                                     u.UserPrincipalName.StartsWith(filterNameAlt));

                // Returns as soon as a page has a match, leaving later pages unread.
                if(user is not null) return user;
                page = page.OdataNextLink is null ? null : await query.WithUrl(page.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
            }

            return null;
        }
    }

    /// <summary>
    /// Tries the id as a user and, on any failure, as a service principal; a failure there
    /// propagates, and a null user result is returned as it is.
    /// </summary>
    public static async Task<DirectoryObject?> SafeGetUserOrServicePrincipalAsync(this GraphServiceClient graphServiceClient, Guid principalId, CancellationToken cancellationToken = default)
    {
        try
        {
            return await graphServiceClient.Users[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return await graphServiceClient.ServicePrincipals[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Removes whitespace runs, parentheses and dots from the display name. Example: My App
    /// (Dev).v2 becomes MyAppDevv2.
    /// </summary>
    public static string SafeMailNickName(this ServicePrincipal servicePrincipal) => Regex.Replace(servicePrincipal.DisplayName, @"\s+|\(|\)|\.", string.Empty);

    /// <summary>
    /// Name for log text: the user's UPN, else the service principal's display name, else the id
    /// itself. Every exception, cancellation included, is caught, so the method does not throw.
    /// </summary>
    public static async Task<string> SafePrincipalNameAsync(this GraphServiceClient graphServiceClient, Guid principalId, CancellationToken cancellationToken = default)
    {
        try
        {
            var user = await graphServiceClient.Users[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
            
            // A null user throws here and moves on to the service principal lookup.
            return user!.UserPrincipalName!;
        }
        catch(Exception)
        {
            try
            {
                var servicePrincipal = await graphServiceClient.ServicePrincipals[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

                return servicePrincipal!.DisplayName!;
            }
            catch(Exception)
            {
                return principalId.ToString();
            }
        }
    }

    /// <summary>
    /// GetOrAdd allocates a new set on every call even when the tenant already has one; the AppId
    /// must parse as a GUID.
    /// </summary>
    public static void SetAsUnmanagedApplication(this Application application, Guid tenantId) => UnmanagedClientApplications.GetOrAdd(tenantId, new HashSet<Guid>()).Add(Guid.Parse(application.AppId));

    /// <summary>
    /// Same as the Application overload, keyed by the service principal's AppId.
    /// </summary>
    public static void SetAsUnmanagedApplication(this ServicePrincipal servicePrincipal, Guid tenantId) => UnmanagedClientApplications.GetOrAdd(tenantId, new HashSet<Guid>()).Add(Guid.Parse(servicePrincipal.AppId));

    /// <summary>
    /// Builds a map from RoleQualifier to the app role whose display name parses as that qualifier.
    /// Succeeds only with more than three such roles, which the four roles
    /// CreateMsGraphPublicClientApplicationAsync defines satisfy; otherwise the out value is null.
    /// </summary>
    public static bool TryGetAppRoles(this ServicePrincipal servicePrincipal, [NotNullWhen(true)] out IImmutableDictionary<RoleQualifier, AppRole>? applicationRoles)
    {
        var builder = ImmutableDictionary<RoleQualifier, AppRole>.Empty.ToBuilder();

        foreach(var role in servicePrincipal.AppRoles)
        {
            // Parsing is by enum name and case-sensitive; other roles are skipped, and two roles
            // with the same display name make Add throw.
            if(Enum.TryParse<RoleQualifier>(role.DisplayName, out var qualifier))
            {
                builder.Add(qualifier, role);
            }
        }

        // Example: ValidUser, Reader, Contributor and Administrator give a count of four and
        // succeed; any three of them fail.
        applicationRoles = builder.Count > 3 ? builder.ToImmutable() : null;

        return applicationRoles is not null;
    }

    /// <summary>
    /// Polls the resource's assignments until one with the same id shows up or the caller cancels,
    /// and returns normally in both cases.
    /// </summary>
    public static async Task WaitForAppRoleAssignmentAsync(this GraphServiceClient graphServiceClient, AppRoleAssignment appRoleAssignment, CancellationToken cancellationToken)
    {
        // The resource id says which service principal to poll.
        Guard.Throw.ArgumentException(appRoleAssignment.ResourceId.HasValue is false, nameof(appRoleAssignment.ResourceId));

        // The linked source lets a match end both the enumeration and the polling loop without
        // cancelling the caller's token.
        using var enumCancelation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

        // Each round reads again from the first page, with no pause between rounds.
        while(enumCancelation.Token.IsCancellationRequested is false)
        {
            await foreach(var assignment in graphServiceClient.GetAllAppRoleAssignmentsAsync(appRoleAssignment.ResourceId!.Value, enumCancelation.Token))
            {
                if(assignment.Id == appRoleAssignment.Id)
                {
                    // Cancelling stops the stream at its next check, so the rest of the page is
                    // not yielded and the outer loop exits.
                    await enumCancelation.CancelAsync();
                }
            }
        }
    }

    /// <summary>
    /// Returns the single user on the first page that has one, paging on past empty pages; null
    /// when no page yields a user. A page holding more than one user makes SingleOrDefault throw.
    /// </summary>
    private static async Task<User?> UserFirstOrDefaultAsync(this UsersRequestBuilder query, string filter, CancellationToken cancellationToken)
    {
        var page = await query.GetAsync(r => r.QueryParameters.Filter = filter, cancellationToken).ConfigureAwait(false);

        while(page is not null)
        {
            var user = page.Value?.SingleOrDefault();

            if(user is not null)
                return user;

            page = page.OdataNextLink is null ? null : await query.WithUrl(page.OdataNextLink).GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        return null;
    }

    private static string FilterByUpn(string upnOrMail)
    {
        if(upnOrMail.Contains("#EXT#@"))
            return $"UserPrincipalName eq '{EscapeFilterValue(upnOrMail)}'";

        // Escaped once here and inserted below without a second escape.
        var filterName = EscapeFilterValue($"{upnOrMail.Replace("@", "_")}#EXT#@");
        
        return $"{nameof(User.UserPrincipalName)} eq '{EscapeFilterValue(upnOrMail)}' or startswith({nameof(User.UserPrincipalName)},'{filterName}')";
    }
    
    /// <summary>
    /// The server's Retry-After hint in seconds when the response has one, otherwise the given
    /// delay.
    /// </summary>
    private static TimeSpan TryGetRetryDelay(this ApiException exception, TimeSpan defaultDelay)
        => exception.ResponseHeaders.TryGetValue("Retry-After", out var values) && int.TryParse(values.FirstOrDefault(), out var seconds)
            ? TimeSpan.FromSeconds(seconds)
            : defaultDelay;

    /// <summary>
    /// Applies every FilterPatterns replacement in order; null becomes an empty string.
    /// </summary>
    private static string EscapeFilterValue(string? value)
    {
        if(value is null)
            return string.Empty;

        foreach(var (pattern, replacement) in FilterPatterns)
        {
            value = pattern.Replace(value, replacement);
        }

        return value;
    }

    /// <summary>
    /// Finds an application by display name together with its service principal; null if either is
    /// missing, and throws if several applications share the name.
    /// </summary>
    private static async Task<(Application Application, ServicePrincipal ServicePrincipal)?> GetExistingApplicationAsync(this GraphServiceClient graphServiceClient, string displayName, CancellationToken cancellationToken = default)
    {
        var applications = await graphServiceClient.Applications.GetAsync(r => r.QueryParameters.Filter = $"DisplayName eq '{EscapeFilterValue(displayName)}'", cancellationToken).ConfigureAwait(false);
        var clientApplication = applications?.Value?.SingleOrDefault();

        if(clientApplication is not null)
        {
            var clientServicePrincipal = await GetServicePrincipalForApplicationAsync(graphServiceClient, clientApplication, cancellationToken).ConfigureAwait(false);

            if(clientServicePrincipal is not null)
            {
                return (clientApplication, clientServicePrincipal);
            }
        }

        return null;
    }

    /// <summary>
    /// Creates one enabled, user-assignable app role whose display name and value are the
    /// qualifier's name, which is what TryGetAppRoles and the lookups on Value rely on. Each call
    /// draws a fresh random id.
    /// </summary>
    private static AppRole AppRolesForNewApplication(RoleQualifier roleQualifier) => new()
                                                                                     {
                                                                                         AllowedMemberTypes = ["User"],
                                                                                         Description = $"{roleQualifier} application role",
                                                                                         DisplayName = roleQualifier.ToString(),
                                                                                         Id = Guid.NewGuid(),
                                                                                         IsEnabled = true,
                                                                                         Origin = "Application",
                                                                                         Value = roleQualifier.ToString()
                                                                                     };

    /// <summary>
    /// Registers a client application with four roles and required access to Graph and to
    /// torrinixApplication, creates its service principal, then consents: Graph delegated scopes
    /// tenant-wide, plus either one application role or the user_impersonation scope on
    /// torrinixServicePrincipal.
    /// </summary>
    private static async Task<(Application Application, ServicePrincipal ServicePrincipal)> CreateMsGraphPublicClientApplicationAsync(this GraphServiceClient graphServiceClient, ServicePrincipal torrinixServicePrincipal, string clientApplicationName, bool isSpa, bool? requiresApplicationPermissions, RoleQualifier? roleQualifier, CancellationToken cancellationToken = default)
    {
        // Finds the Graph service principal by display name; Single throws unless exactly one
        // matches.
        async Task<string> GetMsGraphServicePrincipalId()
            => (await graphServiceClient.ServicePrincipals.GetAsync(r => r.QueryParameters.Filter = "DisplayName eq 'Microsoft Graph'", cancellationToken).ConfigureAwait(false))!.Value!.Single().Id!;

        // These four roles are what let the new service principal pass TryGetAppRoles later.
        var principalRoles = new[]
                             {
                                 RoleQualifier.ValidUser,
                                 RoleQualifier.Reader,
                                 RoleQualifier.Contributor,
                                 RoleQualifier.Administrator
                             };

        // torrinixApplication must exist in this tenant; its roles and scopes feed the required
        // access.
        var torrinixApplication = Guard.Verify.IsNotNull(await graphServiceClient.GetApplicationForAppIdAsync(torrinixServicePrincipal.AppId, cancellationToken).ConfigureAwait(false), nameof(Application));
        // Without a role qualifier, Administrator is used for the application permission.
        var notNullRoleQualifier = roleQualifier ?? RoleQualifier.Administrator;

        var applicationToAdd = new Application
                               {
                                   AppRoles = principalRoles.Select(AppRolesForNewApplication).ToList(),
                                   DisplayName = clientApplicationName,
                                   RequiredResourceAccess = new List<RequiredResourceAccess>
                                                            {
                                                                new RequiredResourceAccess
                                                                {
                                                                    ResourceAppId = MsGraphAppId,
                                                                    ResourceAccess = TorrinixResourceAccess.DelegatedGraphResources().Select(s => s.Convert()).ToList()
                                                                },
                                                                new RequiredResourceAccess
                                                                {
                                                                    ResourceAppId = torrinixApplication.AppId,
                                                                    ResourceAccess = requiresApplicationPermissions == true
                                                                                         ? new List<ResourceAccess>
                                                                                           {
                                                                                               new()
                                                                                               {
                                                                                                   // Picks the app role of torrinixApplication whose
                                                                                                   // Value equals the qualifier's enum name; First
                                                                                                   // throws if none does.
                                                                                                   Id = torrinixApplication.AppRoles.First(role => role.Value.Equals(Enum.GetName(typeof(RoleQualifier), notNullRoleQualifier)))
                                                                                                                         .Id,
                                                                                                   Type = "Role"
                                                                                               }
                                                                                           }
                                                                                         : torrinixApplication.Api.Oauth2PermissionScopes.Select(scope => new ResourceAccess {Id = scope.Id, Type = "Scope"}).ToList()
                                                                }
                                                            }
                               };

        // SPA clients get a spa redirect set through AdditionalData plus implicit access and ID
        // token issuance on the web platform.
        if(isSpa)
        {
            applicationToAdd.IsFallbackPublicClient = false;
            applicationToAdd.AdditionalData = new Dictionary<string, object> {{"spa", new Dictionary<string, string[]> {{"redirectUris", DefaultRedirectUris}}}};
            applicationToAdd.Web = new WebApplication
                                   {
                                       ImplicitGrantSettings = new ImplicitGrantSettings
                                                               {
                                                                   EnableAccessTokenIssuance = true,
                                                                   EnableIdTokenIssuance = true,
                                                                   OdataType = null
                                                               }
                                   };
            
            // For an SPA with no stated preference, the required access is rebuilt with delegated
            // scopes of torrinixApplication.
            if(requiresApplicationPermissions.HasValue is false)
            {
                applicationToAdd.RequiredResourceAccess = new List<RequiredResourceAccess>
                                                          {
                                                              new RequiredResourceAccess
                                                              {
                                                                  ResourceAppId = MsGraphAppId,
                                                                  ResourceAccess = TorrinixResourceAccess.DelegatedGraphResources().Select(s => s.Convert()).ToList()
                                                              },
                                                              new RequiredResourceAccess
                                                              {
                                                                  ResourceAppId = torrinixApplication.AppId,
                                                                  ResourceAccess = torrinixApplication.Api.Oauth2PermissionScopes.Select(scope => new ResourceAccess {Id = scope.Id, Type = "Scope"}).ToList()
                                                              }
                                                          };
            }
        }
        else
        {
            // Native clients are public clients with the loopback, out-of-band and native-client
            // redirect URIs.
            applicationToAdd.IsFallbackPublicClient = true;
            applicationToAdd.PublicClient = new PublicClientApplication
                                            {
                                                RedirectUris = new List<string>
                                                               {
                                                                   "http://localhost",
                                                                   "urn:ietf:wg:oauth:2.0:oob",
                                                                   "https://login.microsoftonline.com/common/oauth2/nativeclient"
                                                               }
                                            };
        }

        // The application is posted first because the service principal needs the AppId Graph
        // assigns to it.
        var application = (await graphServiceClient.Applications.PostAsync(applicationToAdd, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        // If this or a later step fails, the application created above stays registered.
        var servicePrincipal = (await graphServiceClient.ServicePrincipals.PostAsync(new ServicePrincipal
                                                                                              {
                                                                                                  AppId = application.AppId,
                                                                                                  DisplayName = application.DisplayName
                                                                                              }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
        
        // Graph's service principal id is the resource of the delegated Graph consent.
        var msGraphServicePrincipalId = await GetMsGraphServicePrincipalId().ConfigureAwait(false);
        var requiredTorrinixScopes = new[] {"user_impersonation"};

        // Consents to the scope names of the same delegated Graph resources listed in the required
        // access.
        await graphServiceClient.ExecuteDelegatedUserAdminConsentAsync(servicePrincipal.Id, msGraphServicePrincipalId, TorrinixResourceAccess.DelegatedGraphResources().Select(s => s.Scope)).ConfigureAwait(false);
        
        // true means an application role grant; false or null means delegated user_impersonation
        // consent, matching what RequiredResourceAccess asked for.
        if(requiresApplicationPermissions == true)
        {
            // Grants the chosen app role to the new service principal with
            // torrinixServicePrincipal as the resource.
            await graphServiceClient.ExecuteApplicationAdminConsentAsync(servicePrincipal.Id, Guid.Parse(torrinixServicePrincipal.Id), new List<Guid> {torrinixApplication.AppRoles.First(role => role.Value.Equals(Enum.GetName(typeof(RoleQualifier), notNullRoleQualifier))).Id!.Value});
        }
        else
        {
            await graphServiceClient.ExecuteDelegatedUserAdminConsentAsync(servicePrincipal.Id, torrinixServicePrincipal.Id, requiredTorrinixScopes).ConfigureAwait(false);
        }
        
        // Returns both objects as Graph returned them from the posts.
        return (application, servicePrincipal);
    }
}
