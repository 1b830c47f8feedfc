/*
 * Acts as the service-principal vertex of the Torrinix graph and handles its requests: device and
 * certificate provisioning, reconciling Microsoft Graph app role assignments into Torrinix role
 * edges, and creating, syncing, reading and updating directory users and their extension-attribute
 * profiles. Callers go through the nested request builders. Each builder call loads a controller
 * for the principal id, wraps its input in a request message that carries the context's connected
 * response, and passes that message with an On... handler to HandleRequestAsync. It then turns an
 * error response into a RequestException and disposes the controller. Most handlers catch their
 * own exceptions, track them and return an error response instead of throwing. An instance caches
 * the Graph service principal, its app roles and the verified domains after the first fetch, while
 * the extensions app id is cached in a static field shared by all instances.
 */
using System.Xml.Serialization;
using Torrinix.Actors.Applications;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Authentication.Certificates;
using Torrinix.Authentication.Certificates.Edges;
using Torrinix.Environments;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals.Groups;
using Torrinix.Principals.ServicePrincipals.Edges;
using Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Principals.ServicePrincipals.Responses;
using Torrinix.Principals.Users;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Graph.ServicePrincipals.Item.AppRoleAssignedTo;
using Microsoft.Graph.Users.Item;
using Microsoft.Extensions.Hosting;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.Kiota.Abstractions;
using ServicePrincipal = Microsoft.Graph.Models.ServicePrincipal;
using AddDeviceRequestMessage = Torrinix.Principals.ServicePrincipals.Requests.AddDeviceRequestMessage;
using AddDeviceCertificateRequestMessage = Torrinix.Principals.ServicePrincipals.Requests.AddDeviceCertificateRequestMessage;
using AddToRoleRequestMessage = Torrinix.Principals.ServicePrincipals.Requests.AddToRoleRequestMessage;
using System.Collections.Immutable;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.ServicePrincipals
{
    /// <summary>
    /// A vertex that represents a service principal.
    /// </summary>
    public sealed record TorrinixServicePrincipalController : TorrinixPrincipalController, ITorrinixServicePrincipal
    {
        /// <summary>
        /// Map from role qualifier to Graph app role. TryGetAppRoles fills it on the first full
        /// sync and later syncs on the same instance reuse it. It stays null until then, which is
        /// what makes the full sync load it.
        /// </summary>
        private IImmutableDictionary<RoleQualifier, AppRole>? appRoles;
        /// <summary>
        /// Graph service principal for this vertex's Id. GetMsGraphServicePrincipalAsync fills it
        /// on first use and returns it unchanged afterwards, so changes made in Graph later are not
        /// seen by this instance.
        /// </summary>
        private ServicePrincipal? servicePrincipal;
        /// <summary>
        /// Verified domains cached by GetDomainsAsync for the B2C user handlers. The role sync
        /// paths fetch their own copy each time instead of reading this one.
        /// </summary>
        private IEnumerable<VerifiedDomain>? verifiedDomains;
        /// <summary>
        /// Static, so the extensions app id picked for the hosting environment is computed once and
        /// then shared by every instance of the controller.
        /// </summary>
        private static string? currentAppId;
        /// <summary>
        /// Options with a string enum converter. They are used both to write the feature list when
        /// updating a profile and to read it back when getting one, so stored features hold enum
        /// names rather than numbers and the two sides stay in step.
        /// </summary>
        private readonly JsonSerializerOptions jsonSerializerOptions;

        /// <summary>
        /// Copies Graph app role assignments for this service principal into Torrinix role edges.
        /// assignmentPredicate narrows the Graph side and torrinixPredicate narrows the Torrinix side.
        /// Both should select the same principals, or matched edges will be removed as stale.
        /// </summary>
        private async Task SynchronizeRoleAssignmentsAsync(Func<AppRoleAssignment, bool>? assignmentPredicate = default, System.Linq.Expressions.Expression<Func<ApplicationRole, bool>>? torrinixPredicate = default, CancellationToken cancellationToken = default)
        {
            // A null predicate becomes accept-all, so a full sync considers every Graph assignment
            // of the service principal.
            assignmentPredicate ??= v => true;
            GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
            // Fetched fresh on each sync rather than taken from the verifiedDomains cache. The
            // default domain name is used only in trace messages here.
            IEnumerable<VerifiedDomain> verifiedDomains = await graphServiceClient.GetVerifiedDomainsAsync(cancellationToken);
            // Single throws when the tenant has no default verified domain or more than one, so
            // the sync stops before any Torrinix edge is touched.
            VerifiedDomain verifiedDomain = verifiedDomains.Single(d => d.IsDefault.GetValueOrDefault());
            ServicePrincipal servicePrincipal = await GetMsGraphServicePrincipalAsync().ConfigureAwait(false);
            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Role assignment synchronization starting: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'...", TorrinixLogLevel.Debug);
            // Guid.Parse throws a FormatException when AppId is not a GUID, before any Graph
            // paging starts. The parsed id addresses the Torrinix application whose role edges are
            // reconciled.
            Guid applicationId = Guid.Parse(servicePrincipal.AppId!);

            // Request for the first page of principals assigned to this service principal's app
            // roles. After each page it is replaced with a request for the next-page URL.
            AppRoleAssignedToRequestBuilder? graphAssignmentRequest = graphServiceClient.ServicePrincipals[servicePrincipal.Id].AppRoleAssignedTo;
            // Keeps only app roles whose display name parses as a RoleQualifier, keyed by role id,
            // with a null id mapped to Guid.Empty. Enum.TryParse is case-sensitive here and also
            // accepts numeric text, so a display name of "1" is kept while a lower-case
            // "administrator" is dropped. ToDictionary throws if two kept roles share an id,
            // including two roles that both have no id.
            var appRoles = servicePrincipal.AppRoles.Where(appRole => Enum.TryParse<RoleQualifier>(appRole.DisplayName, out _)).ToDictionary(a => a.Id ?? Guid.Empty, a => Enum.Parse<RoleQualifier>(a.DisplayName));
            // Throws an authentication exception unless the Torrinix context reports a successful
            // connection, before any store request is built.
            _ = Guard.Throw.AuthenticationException(!TorrinixGraphClient.TorrinixContext.ConnectedResponse.Succeeded());
            // Request for the application's principal role edges. It is built only after the
            // connection check above has passed.
            ApplicationController.RoleCollectionRequestBuilder.CollectionRequest<TorrinixPrincipal>? torrinixAssignmentRequest = TorrinixGraphClient.Applications[applicationId].Principals.Request();

            // A null torrinixPredicate leaves the snapshot unfiltered, so every role edge of the
            // application becomes a candidate for removal if Graph has no matching assignment.
            if (torrinixPredicate is not null)
                torrinixAssignmentRequest = torrinixAssignmentRequest.WhereEdge(torrinixPredicate);

            // Snapshot of the existing Torrinix role edges. Each edge that matches a Graph
            // assignment is removed from this set, so whatever is left after paging has no
            // counterpart in Graph.
            ImmutableHashSet<CollectionRequest.Node> torrinixAssignments = await torrinixAssignmentRequest.ResolveAsync(cancellationToken).ConfigureAwait(false);

            while (graphAssignmentRequest is not null)
            {
                // A null response is read as an empty page. Its next link is then null as well,
                // which ends the loop.
                AppRoleAssignmentCollectionResponse? graphAssignments = await graphAssignmentRequest.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                foreach (AppRoleAssignment graphAssignment in graphAssignments?.Value ?? [])
                {
                    // The inner if runs only when the predicate accepts the assignment. An
                    // assignment that passes both checks reaches the continue and skips the
                    // warning below, while every other assignment falls through to it.
                    if (assignmentPredicate(graphAssignment))
                        if (graphAssignment.PrincipalId is not null && appRoles.TryGetValue(graphAssignment.AppRoleId ?? Guid.Empty, out RoleQualifier roleQualifier))
                        {
                            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Ensuring TorrinixPrincipal: '{graphAssignment.PrincipalDisplayName}' is in role: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}/{roleQualifier}'.", TorrinixLogLevel.Trace);

                            // SingleOrDefault throws if two Torrinix edges share the same role and
                            // subject. An assignment counts as matched only when both the role
                            // qualifier and the principal id agree.
                            CollectionRequest.Node? torrinixAssignment = torrinixAssignments.SingleOrDefault(n => ApplicationController.RoleQualifierForRole(n.Edge) == roleQualifier && n.SubjectId == graphAssignment.PrincipalId.Value);
                            // With no matching edge, the principal is first read from or created
                            // in the store, and the new role edge is then added, keyed by the
                            // Graph assignment id.
                            if (torrinixAssignment is null)
                            {
                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Creating Edge relationship in Application: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' for TorrinixPrincipal: '{graphAssignment.PrincipalDisplayName}' in role: '{roleQualifier}'.", TorrinixLogLevel.Debug);
                                await TorrinixGraphClient.Applications[applicationId].Principals.Request()
                                    .AddAsync(roleQualifier, await GetOrAddTorrinixPrincipalAsync(graphAssignment.PrincipalId.Value).ConfigureAwait(false), graphAssignment.Id!, cancellationToken)
                                    .ConfigureAwait(false);
                            }
                            else
                            {
                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Edge relationship in Application: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' already exists for TorrinixPrincipal: '{graphAssignment.PrincipalDisplayName}' in role: '{roleQualifier}'.", TorrinixLogLevel.Debug);
                                // ImmutableHashSet.Remove returns a new set, so the result must be
                                // reassigned. Dropping the matched edge here is what keeps it from
                                // being deleted in the cleanup loop after paging.
                                torrinixAssignments = torrinixAssignments.Remove(torrinixAssignment);
                            }
                            continue;
                        }

                    // Reached for an assignment that the predicate rejects, that has no principal
                    // id, or whose role id is not among the kept app roles. Nothing is written for
                    // such an assignment.
                    Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: The {nameof(AppRoleAssignment)} in Application: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' for Principal: '{graphAssignment.PrincipalDisplayName}' Resource: '{graphAssignment.ResourceDisplayName}' is invalid.", TorrinixLogLevel.Warning);

                    // Reads the principal from the Torrinix store first. It is built from Graph and
                    // added only when it is missing, so a principal that already exists is never
                    // re-added.
                    async Task<TorrinixPrincipal> GetOrAddTorrinixPrincipalAsync(Guid id)
                    {
                        // DefaultIfMissing makes a principal that is missing from the store come
                        // back as null instead of failing the read.
                        TorrinixPrincipal? torrinixPrincipal = await TorrinixGraphClient.Principals[id].Request().DefaultIfMissing().GetAsync(cancellationToken).ConfigureAwait(false);
                        if (torrinixPrincipal is null)
                        {
                            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Creating TorrinixPrincipal: '{graphAssignment.PrincipalDisplayName}' for resource: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}/{graphAssignment.ResourceDisplayName}'.", TorrinixLogLevel.Debug);
                            // Builds the principal vertex from Graph according to its principal
                            // type. It is stored before being returned, so the edge that the
                            // caller adds points at a vertex that already exists.
                            torrinixPrincipal = await GetTorrinixPrincipalAsync(graphServiceClient, graphAssignment, cancellationToken).ConfigureAwait(false);
                            await TorrinixGraphClient.Principals.Request().AddAsync(torrinixPrincipal, cancellationToken).ConfigureAwait(false);
                        }

                        return torrinixPrincipal;
                    }
                }

                // Graph returns assignments in pages. A null OdataNextLink ends the loop after
                // the last page.
                graphAssignmentRequest = graphAssignments?.OdataNextLink is null ? null : graphAssignmentRequest.WithUrl(graphAssignments.OdataNextLink);
            }

            // The leftover edges have no counterpart in Graph: each is logged and removed, as the
            // principal's role is removed through the application.
            foreach (CollectionRequest.Node torrinixAssignment in torrinixAssignments)
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: The Torrinix role assignment in Application: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' for Principal: '{torrinixAssignment.SubjectId}' Role: '{torrinixAssignment.Relationship}' does not exist in the MsGraph and will be removed.", TorrinixLogLevel.Warning);
                // RemoveAsync takes the principal vertex, so each leftover edge's subject is read
                // from the store first, one read per edge. The role qualifier is derived from the
                // edge itself.
                await TorrinixGraphClient.Applications[applicationId].Principals.Request()
                    .RemoveAsync(ApplicationController.RoleQualifierForRole(torrinixAssignment.Edge), await TorrinixGraphClient.Principals[torrinixAssignment.SubjectId].Request().GetAsync(cancellationToken).ConfigureAwait(false), cancellationToken)
                    .ConfigureAwait(false);
            }

            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Role assignment synchronization completed: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Debug);
        }

        /// <summary>
        /// Ensures that a unified group named after the service principal exists, with owners and
        /// members taken from roleAssignments. It then ensures a team on that group with
        /// Administrator and Contributor private channels and adds each assigned user to the
        /// channel of their role. Unauthorized or Forbidden from the team steps is only logged. Any
        /// other ApiException is logged with its status and rethrown.
        /// </summary>
        [Obsolete("Teams management is handled by the services cli")]
        private async Task SynchronizeTeamsAsync(IEnumerable<(DirectoryObject?, RoleQualifier)> roleAssignments)
        {
            try
            {
                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                ServicePrincipal servicePrincipal = await GetMsGraphServicePrincipalAsync().ConfigureAwait(false);

                // The group is looked up first. The team and channel steps then run on the group
                // that was found or on the one created below.
                Group? group = await graphServiceClient.SafeGetGroupAsync(servicePrincipal).ConfigureAwait(false);
                if (group is null)
                {
                    Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Creating Group: '{servicePrincipal.DisplayName}'", TorrinixLogLevel.Trace);
                    // Select is deferred. The switch, which throws for a directory object that is
                    // neither a User nor a ServicePrincipal, runs only when the ToList calls below
                    // enumerate it, once for owners and once for members. Each entry becomes a
                    // beta bind URL for its object id.
                    var managedRoleAssignments = roleAssignments.Select(a => (a.Item1, a.Item2, a.Item1 switch
                    {
                        User => $"https://graph.microsoft.com/beta/users('{a.Item1!.Id}')",
                        ServicePrincipal => $"https://graph.microsoft.com/beta/serviceprincipals('{a.Item1!.Id}')",
                        _ => throw new InvalidOperationException("DirectoryObject must be of type 'User' ot 'ServicePrincipal'.")
                    }));

                    // Owners are the distinct Administrator entries, users or service principals.
                    // Members are the distinct entries that are not service principals, in any
                    // role. For example, a user and a service principal both assigned as
                    // Administrator give two owners and one member.
                    var groupOwners = managedRoleAssignments.Where(a => a.Item2 == RoleQualifier.Administrator).Select(a => a.Item3).Distinct().ToList();
                    var groupMembers = managedRoleAssignments.Where(a => a.Item1 is not ServicePrincipal).Select(a => a.Item3).Distinct().ToList();

                    // With no user members, a fallback account is used: the interactive user if
                    // there is one, or else a fixed test account. That account is added as both
                    // owner and member. If neither is found, no group or team is created and the
                    // method returns early.
                    if (groupMembers.Count == 0)
                    {
                        User? owner = (await graphServiceClient.GetInteractiveUserAsync().ConfigureAwait(false)) ?? await graphServiceClient.GetGraphUserAsync("TestAdmin@dev.example").ConfigureAwait(false);
                        if (owner is null)
                        {
                            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}:  create a Team for the application because an owner cannot be deduced.", TorrinixLogLevel.Warning);
                            return;
                        }

                        groupOwners.Add($"https://graph.microsoft.com/beta/users('{owner.Id}')");
                        groupMembers.Add($"https://graph.microsoft.com/beta/users('{owner.Id}')");
                    }

                    // Creates a unified, private, mail-enabled and security-enabled group. Owners
                    // and members are bound at creation through the odata.bind entries rather than
                    // added afterwards. MailNickname comes from SafeMailNickName.
                    group = new Group()
                    {
                        DisplayName = servicePrincipal.DisplayName,
                        Description = servicePrincipal.DisplayName,
                        MailNickname = servicePrincipal.SafeMailNickName(),
                        Visibility = "Private",
                        GroupTypes = new List<string> { "Unified" },
                        MailEnabled = true,
                        SecurityEnabled = true,
                        AdditionalData = new Dictionary<string, object>() { ["owners@odata.bind"] = groupOwners.ToArray(), ["members@odata.bind"] = groupMembers.ToArray() }
                    };
                    // The created group replaces the local object, so the team lookup and the PUT
                    // below use the id that Graph returned.
                    group = await graphServiceClient.Groups.PostAsync(group).ConfigureAwait(false);
                }

                try
                {
                    // A team is created only when none exists for the group. An existing team is
                    // used with its current settings, which are not compared with the ones below.
                    Team? team = await graphServiceClient.SafeGetTeamAsync(group).ConfigureAwait(false);
                    if (team is null)
                    {
                        // Guests and members cannot create, update or delete channels, users may
                        // edit and delete their messages, and Giphy is allowed at the strict
                        // rating. OdataType is cleared on each settings object and on the team.
                        team = new Team() // Creating the Team with specific settings.
                        {
                            GuestSettings = new TeamGuestSettings()
                            {
                                AllowCreateUpdateChannels = false,
                                AllowDeleteChannels = false,
                                OdataType = null
                            },
                            MemberSettings = new TeamMemberSettings()
                            {
                                AllowCreateUpdateChannels = false,
                                OdataType = null
                            },
                            MessagingSettings = new TeamMessagingSettings()
                            {
                                AllowUserEditMessages = true,
                                AllowUserDeleteMessages = true,
                                OdataType = null
                            },
                            FunSettings = new TeamFunSettings()
                            {
                                AllowGiphy = true,
                                GiphyContentRating = GiphyRatingType.Strict,
                                OdataType = null
                            },
                            OdataType = null
                        };

                        // The PUT goes through the retrying helper below, which repeats on
                        // NotFound.
                        team = await SafePutTeamAsync(group, team).ConfigureAwait(false);
                    }

                    // Existing channels keyed by the role qualifier they serve. Only the missing
                    // ones are created in the loop below.
                    IImmutableDictionary<RoleQualifier, Channel> existingChannels = await graphServiceClient.GetChannelsForRolesAsync(team).ConfigureAwait(false);

                    // The caller's directory object has to be a User, because it becomes the owner
                    // of any channel created below. Otherwise the verification fails.
                    User owner = Guard.Verify.IsNotNull(await Context.GetDirectoryObjectAsync().ConfigureAwait(false) as User, nameof(User));

                    // Only Administrator and Contributor get channels. Assignments in any other
                    // role add no one.
                    foreach (RoleQualifier roleQualifier in new RoleQualifier[] { RoleQualifier.Administrator, RoleQualifier.Contributor })
                    {
                        if (!existingChannels.TryGetValue(roleQualifier, out Channel channel))
                        {
                            channel = await SafeCreateChannelAsync(team, roleQualifier, owner).ConfigureAwait(false);
                        }

                        // Only the User entries of the current role are added, and service
                        // principals are skipped. A failure for one user is logged, and the loop
                        // moves on to the next user.
                        foreach (User? channelMember in roleAssignments.Where(a => a.Item1 is User && a.Item2 == roleQualifier).Select(a => (User)a.Item1!))
                        {
                            try
                            {
                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Ensuring that '{channelMember.DisplayName}' is in Teams channel '{channel.DisplayName}' for application '{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Trace);
                                await graphServiceClient.SafeAddUserToChannelAsync(channelMember, team, channel).ConfigureAwait(false);
                            }
                            catch (Exception ex)
                            {
                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Failed to add '{channelMember.DisplayName}' to Teams channel '{channel.DisplayName}' for application '{servicePrincipal.DisplayName}'. Error: {ex:.Message}.", TorrinixLogLevel.Warning);
                            }
                        }
                    }
                }
                catch (ApiException serviceException) when ((HttpStatusCode)serviceException.ResponseStatusCode is System.Net.HttpStatusCode.Unauthorized or System.Net.HttpStatusCode.Forbidden)
                {
                    // An Unauthorized or Forbidden response from any team or channel step above
                    // lands here. It is logged, and the method goes on to the completion trace.
                    Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Microsoft Teams support for application '{servicePrincipal.DisplayName}' is not available.", TorrinixLogLevel.Warning);
                }

                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Group & Team: '{group.DisplayName}' verification completed.", TorrinixLogLevel.Trace);

                // Recursive retry on NotFound. Attempt 0 is the first call, and each NotFound with
                // an attempt below 5 waits 5 seconds and calls again. That allows at most six PUTs
                // and 25 seconds of waiting before the sixth NotFound is thrown. Other status
                // codes are thrown at once.
                async Task<Team> SafePutTeamAsync(Group group, Team team, int attempt = 0)
                {
                    try
                    {
                        Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}:  Team: '{group.DisplayName}' (attempt: {attempt})", TorrinixLogLevel.Trace);
                        return (await graphServiceClient.Groups[group.Id].Team.PutAsync(team).ConfigureAwait(false))!;
                    }
                    catch (ApiException ex) when ((HttpStatusCode)ex.ResponseStatusCode == HttpStatusCode.NotFound && attempt < 5)
                    {
                        await Task.Delay(5000).ConfigureAwait(false);
                        attempt = attempt + 1;
                        return await SafePutTeamAsync(group, team, attempt).ConfigureAwait(false);
                    }
                }

                // Retries NotFound or BadGateway in the same way, allowing at most six POSTs. It
                // waits through Retry.ExponentialWaitAsync after raising the attempt to a value
                // from 1 to 5. The new channel is private, is named after the role qualifier and
                // has the owner as its only initial member.
                async Task<Channel> SafeCreateChannelAsync(Team team, RoleQualifier roleQualifier, User owner, int attempt = 0, CancellationToken cancellationToken = default)
                {
                    try
                    {
                        Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Creating Channel: '{team.DisplayName}/{roleQualifier}' (attempt: {attempt})", TorrinixLogLevel.Trace);
                        return (await graphServiceClient.Teams[team.Id].Channels.PostAsync(new Channel()
                        {
                            DisplayName = $"{roleQualifier}",
                            Description = $"Application {roleQualifier} channel",
                            MembershipType = ChannelMembershipType.Private,
                            Members = CreateChannelMembers(owner)
                        }, cancellationToken: cancellationToken).ConfigureAwait(false))!;
                    }
                    catch (ApiException ex) when (((HttpStatusCode)ex.ResponseStatusCode == HttpStatusCode.NotFound || (HttpStatusCode)ex.ResponseStatusCode == HttpStatusCode.BadGateway) && attempt < 5)
                    {
                        await Retry.ExponentialWaitAsync(++attempt, cancellationToken).ConfigureAwait(false);
                        return await SafeCreateChannelAsync(team, roleQualifier, owner, attempt, cancellationToken).ConfigureAwait(false);
                    }
                }

                // Builds the one-member list that makes the given user the channel owner through a
                // beta user bind URL.
                static List<ConversationMember> CreateChannelMembers(User owner)
                {
                    List<ConversationMember> members = new List<ConversationMember>();
                    members.Add(new AadUserConversationMember()
                    {
                        Roles = new List<string> { "owner" },
                        AdditionalData = new Dictionary<string, object>() { ["user@odata.bind"] = $"https://graph.microsoft.com/beta/users('{owner.Id}')" }
                    });
                    return members;
                }
            }
            catch (ApiException ex)
            {
                // Any ApiException from the group or team steps that was not handled above is
                // logged with its status code and rethrown unchanged.
                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: {(HttpStatusCode)ex.ResponseStatusCode} ", TorrinixLogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Builds the Torrinix vertex for an assignment's principal by reading it from Graph
        /// according to PrincipalType: User, ServicePrincipal or Group. The vertex is not stored
        /// here. The caller adds it to the store.
        /// </summary>
        private async ValueTask<TorrinixPrincipal> GetTorrinixPrincipalAsync(GraphServiceClient graphServiceClient, AppRoleAssignment assignment, CancellationToken cancellationToken)
        {
            // Refuses to build principals when this service principal's tenant differs from the
            // context's tenant. The new vertices are stamped with this TenantId.
            Guard.Throw.InvalidOperationException(TenantId != this.Context.TenantId, "The tenant for the caller and service princiapl must be the same.");

            // Yields the Guid value of the nullable principal id, or fails when the id is missing.
            Guid principalId = Guard.Verify.IsNotNull(assignment.PrincipalId, nameof(assignment.PrincipalId));

            switch (assignment.PrincipalType)
            {
                case "User":
                    User? user = await graphServiceClient.Users[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                    // The display name wins when it is present. Otherwise the name is the given
                    // name and surname joined by a space and trimmed, so a given name "A" with no
                    // surname gives "A", and two empty parts give an empty name.
                    if (string.IsNullOrEmpty(user!.DisplayName) == false)
                    {
                        string name = $"{user!.DisplayName}";
                        return new TorrinixUser(principalId, this.TenantId, user.UserPrincipalName!, null, name);
                    }

                    string name1 = string.Join(" ", new string[] { user!.GivenName!, user.Surname! }).Trim();

                    return new TorrinixUser(principalId, this.TenantId, user.UserPrincipalName!, null, name1);

                case "ServicePrincipal":
                    ServicePrincipal? servicePrincipal = await graphServiceClient.ServicePrincipals[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                    // The new service principal vertex carries this controller's ApplicationId,
                    // the context tenant and this TenantId. After the check above, the two tenant
                    // values are equal.
                    return new TorrinixServicePrincipal(this.ApplicationId, principalId, Context.TenantId, servicePrincipal.DisplayName, TenantId, null);

                case "Group":
                    Group? group = await graphServiceClient.Groups[principalId.ToString()].GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                    // The group vertex is stamped with the context account id and this TenantId.
                    return new TorrinixGroup(principalId, group.DisplayName, Context.AccountId, this.TenantId);

                // Any other principal type, null included, throws.
                default:
                    throw new NullReferenceException(nameof(assignment.PrincipalType));
            }
        }

        /// <summary>
        /// Shared by the add-device and signing-authority handlers. It stores two edge pairs: a
        /// certificate edge from this principal with its reverse edge, then a device edge with its
        /// reverse edge. Any exception, including a failure to parse the PEM, is tracked and turned
        /// into false rather than thrown.
        /// </summary>
        private async ValueTask<bool> AddDeviceFromRequestAsync(IAddDeviceRequest request, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                // The PEM is parsed before the certificate edge is stored. If the device id check
                // below fails, no edge is stored, and the method returns false.
                X509Certificate2Collection certificates = request.Certificate.Cer.PemImportCertificateCollection();
                // The device id is the object identifier read from the first certificate in the
                // PEM. An empty collection makes the indexer throw, which also ends as false.
                Guard.Throw.ArgumentException(!certificates[0].TryGetObjectIdentifier(out Guid deviceId), "The device id is invalid", "Id");

                // Each forward edge gets a new Guid and records the type, id and thumbprint from
                // the request. The reverse edge reuses that edge id and links back to this
                // principal's type and Id.
                Edges.Certificate certificate = new(Guid.NewGuid(), request.Certificate.Type, request.Certificate.Id, request.Certificate.Thumbprint, this.Id);
                Authentication.Certificates.Edges.ServicePrincipal credentialCertificate = new(certificate.Id, this.Type, request.Certificate.Id, Id);
                // The certificate pair is stored before the device pair, so a failure while adding
                // the device leaves the certificate edges in place and the method still returns
                // false.
                await TorrinixGraphClient.Edges.AddAsync(certificate, credentialCertificate, cancellationToken).ConfigureAwait(false);

                // The device edge targets the id read from the certificate. Of request.Device,
                // only the type is used.
                Edges.Device serviceDevice = new(Guid.NewGuid(), request.Device.Type, deviceId, Id);
                Actors.Devices.Edges.ServicePrincipal edgeDevice = new(serviceDevice.Id, this.Type, deviceId, Id);
                await TorrinixGraphClient.Edges.AddAsync(serviceDevice, edgeDevice, cancellationToken).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps the shared helper. A false result from the helper becomes a successful response
        /// that holds false. Only an exception thrown outside the helper produces an error
        /// response.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnAddDeviceAsync(AddDeviceRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                return new BooleanResponseMessage(message, await AddDeviceFromRequestAsync(message.Request, cancellationToken));
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Repacks the signing-authority request's certificate and device into an AddDeviceRequest,
        /// so that the same helper and the same edge layout are used.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnCreateDeviceForSigningAuthorityRequestAsync(CreateDeviceForSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                AddDeviceRequest request = new AddDeviceRequest(message.Request.Certificate, message.Request.Device);
                return new BooleanResponseMessage(message, await AddDeviceFromRequestAsync(request, cancellationToken));
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Stores only the certificate edge pair, without parsing a PEM or adding device edges. The
        /// result is true unless the add throws.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnAddDeviceCertificateAsync(AddDeviceCertificateRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                IAddDeviceCertificateRequest request = message.Request;
                Edges.Certificate certificate = new(Guid.NewGuid(), request.Certificate.Type, request.Certificate.Id, request.Certificate.Thumbprint, this.Id);
                Authentication.Certificates.Edges.ServicePrincipal servicePrincipalCertificate = new(certificate.Id, this.Type, request.Certificate.Id, Id);
                await TorrinixGraphClient.Edges.AddAsync(certificate, servicePrincipalCertificate, cancellationToken).ConfigureAwait(false);
                return new BooleanResponseMessage(message, true);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Adds a Graph app role assignment for a user or a service principal and returns its id.
        /// If the add yields no assignment, the result is an empty string.
        /// </summary>
        private async ValueTask<StringResponseMessage> OnAddPrincipalToRoleAsyncAsync(AddToRoleRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                GraphServiceClient graphClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                DirectoryObject? principal = await graphClient.SafeGetUserOrServicePrincipalAsync(message.Request.PrincipalId, cancellationToken).ConfigureAwait(false);
                // The client is passed on, so fetching the service principal reuses it when the
                // principal is not yet cached.
                ServicePrincipal servicePrincipal = await GetMsGraphServicePrincipalAsync(graphClient).ConfigureAwait(false);
                var assignment = await graphClient.SafeAddAppRoleAssignmentAsync(servicePrincipal, principal, message.Request.Role, cancellationToken: cancellationToken).ConfigureAwait(false);
                return new StringResponseMessage(message, assignment?.Id ?? string.Empty);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return StringResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Full Graph sync for the application. It loads the service principal and the default
        /// verified domain, loads the app roles once, and assigns the service principal and the
        /// caller to Administrator in Graph. It then reconciles all Graph assignments into Torrinix
        /// edges.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnSynchronizeWithMicrosoftGraphAsync(ApplicationSynchronizationRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                // Loaded first, so the cached copy also serves SynchronizeRoleAssignmentsAsync
                // later in this handler.
                ServicePrincipal servicePrincipal = await GetMsGraphServicePrincipalAsync().ConfigureAwait(false);

                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                IEnumerable<VerifiedDomain> verifiedDomains = await graphServiceClient.GetVerifiedDomainsAsync(cancellationToken);
                // Single throws if the tenant has no default domain or has more than one. The
                // error becomes an error response.
                VerifiedDomain verifiedDomain = verifiedDomains.Single(d => d.IsDefault.GetValueOrDefault());

                // The app roles are cached on the instance after the first success. A service
                // principal with no Torrinix role qualifiers is marked unmanaged, and no assignment
                // sync is done for it.
                if (this.appRoles is null && servicePrincipal.TryGetAppRoles(out this.appRoles) == false)
                {
                    Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Application: '{verifiedDomain.Name}/{servicePrincipal.DisplayName}' does not contain any Torrinix Application role qualifiers. MsGraph Role Assignment and Teams collaboration will not be available.", TorrinixLogLevel.Warning);
                    servicePrincipal.SetAsUnmanagedApplication(this.TenantId);
                    return new BooleanResponseMessage(message, false);
                }

                // Both the service principal itself and the caller's directory object are given
                // Administrator. AssignToMsGraphRolesAsync receives them together with the cached
                // role map.
                List<(DirectoryObject?, RoleQualifier)> onerousRoleAssignments = new() { (servicePrincipal, RoleQualifier.Administrator), (await Context.GetDirectoryObjectAsync().ConfigureAwait(false), RoleQualifier.Administrator) };
                // An empty role map skips both the Graph assignment and the edge reconcile, yet
                // the response is still true.
                if (appRoles.Count > 0)
                {
                    await graphServiceClient.AssignToMsGraphRolesAsync(servicePrincipal, verifiedDomain, onerousRoleAssignments, appRoles).ConfigureAwait(false);
                    // Runs with no predicates, so every role edge of the application is reconciled
                    // against every Graph assignment.
                    await SynchronizeRoleAssignmentsAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                }

                return new BooleanResponseMessage(message, true);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Reconciles the role edges of a single principal. Any failure is carried back through the
        /// error response.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnSynchronizePrincipalWithMicrosoftGraphAsync(PrincipalRoleSynchronizationRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                // The Graph side is filtered by PrincipalId and the Torrinix side by SinkId, so only
                // one principal's edges are reconciled.
                await SynchronizeRoleAssignmentsAsync(a => a.PrincipalId == message.PrincipalId, c => c.SinkId == message.PrincipalId, cancellationToken).ConfigureAwait(false);
                // This returns true when the synchronization succeeds. Failures are reported
                // through the error response below.
                return new BooleanResponseMessage(message, true);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// A full reconcile with no filters. Unlike OnSynchronizeWithMicrosoftGraphAsync, it
        /// neither loads the role map into the cache nor assigns Administrator in Graph.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnSynchronizePrincipalsWithMicrosoftGraphAsync(RoleSynchronizationRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                await SynchronizeRoleAssignmentsAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
                // True is returned when the synchronization succeeds, as by the single-principal
                // handler. Failures are reported through the error response below.
                return new BooleanResponseMessage(message, true);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Walks all app role assignments page by page and adds each User assignee to the team
        /// channel of their role. It runs only when the group, the team and at least one role
        /// channel all exist. Otherwise it just logs start and completion.
        /// </summary>
        [Obsolete("Teams management is handled by the services cli")]
        private async Task SynchorizeTeamsChannelsAsync()
        {
            ServicePrincipal servicePrincipal = await GetMsGraphServicePrincipalAsync().ConfigureAwait(false);
            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Starting: '{servicePrincipal.DisplayName}'...", TorrinixLogLevel.Trace);
            GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
            Group? group = await graphServiceClient.SafeGetGroupAsync(servicePrincipal).ConfigureAwait(false);
            if (group is not null)
            {
                Team? team = await graphServiceClient.SafeGetTeamAsync(group).ConfigureAwait(false);
                if (team is not null)
                {
                    IImmutableDictionary<RoleQualifier, Channel> teamChannels = await graphServiceClient.GetChannelsForRolesAsync(team).ConfigureAwait(false);
                    if (teamChannels.Count > 0)
                    {
                        Guid applicationId = Guid.Parse(servicePrincipal.AppId!);
                        AppRoleAssignedToRequestBuilder? graphAssignmentRequest = graphServiceClient.ServicePrincipals[servicePrincipal.Id].AppRoleAssignedTo;
                        // Uses the same role map rules as SynchronizeRoleAssignmentsAsync: role
                        // display names that parse as a RoleQualifier, keyed by role id.
                        var appRoles = servicePrincipal.AppRoles.Where(appRole => Enum.TryParse<RoleQualifier>(appRole.DisplayName, out _)).ToDictionary(a => a.Id ?? Guid.Empty, a => Enum.Parse<RoleQualifier>(a.DisplayName));
                        while (graphAssignmentRequest is not null)
                        {
                            AppRoleAssignmentCollectionResponse? appRoleAssignments = await graphAssignmentRequest.GetAsync().ConfigureAwait(false);
                            foreach (AppRoleAssignment assignment in appRoleAssignments?.Value ?? [])
                            {
                                // An assignment with a principal and a kept role ends at the
                                // continue, whether or not its role has a channel and whether or
                                // not its principal is a user.
                                if (assignment.PrincipalId is not null && appRoles.TryGetValue(assignment.AppRoleId ?? Guid.Empty, out RoleQualifier roleQualifier))
                                {
                                    if (teamChannels.TryGetValue(roleQualifier, out Channel? channel))
                                    {
                                        try
                                        {
                                            // PrincipalType is compared to "User" ignoring case.
                                            // Groups and service principals are not added to
                                            // channels.
                                            if (string.Compare(assignment.PrincipalType, nameof(User), true) == 0)
                                            {
                                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Ensuring that '{assignment.PrincipalDisplayName}' is in Teams channel '{channel.DisplayName}' for application '{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Trace);
                                                await graphServiceClient.SafeAddUserToChannelAsync(assignment, team, channel).ConfigureAwait(false);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Failed to add '{assignment.PrincipalDisplayName}' to Teams channel '{channel.DisplayName}' for application '{servicePrincipal.DisplayName}'. Error: {ex:.Message}.", TorrinixLogLevel.Warning);
                                        }
                                    }
                                    continue;
                                }
                                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: ", TorrinixLogLevel.Warning);
                            }
                            // Moves to the next page, or stops when Graph returns no next link.
                            graphAssignmentRequest = appRoleAssignments?.OdataNextLink is null ? null : graphAssignmentRequest.WithUrl(appRoleAssignments.OdataNextLink);

                        }
                    }
                }
            }
            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixServicePrincipalController)}: Completed: '{servicePrincipal.DisplayName}'.", TorrinixLogLevel.Trace);
        }

        /// <summary>
        /// Returns the cached service principal, fetching it from Graph by this vertex's Id on
        /// first use. A supplied client is used only for that first fetch. Otherwise the context's
        /// client is obtained.
        /// </summary>
        private async ValueTask<ServicePrincipal> GetMsGraphServicePrincipalAsync(GraphServiceClient graphServiceClient = default)
        {
            if (servicePrincipal is null)
            {
                graphServiceClient ??= await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                return servicePrincipal = await graphServiceClient.ServicePrincipals[Id.ToString()].GetAsync().ConfigureAwait(false);
            }
            return servicePrincipal;
        }

        /// <summary>
        /// Picks the extensions app id according to whether the host runs in production, removes
        /// its dashes, and keeps the result for the rest of the process. The extension attribute
        /// names are built from this value.
        /// </summary>
        private static string CurrentB2cExtensionsAppId
        {
            get
            {
                if (currentAppId is null)
                {
                    currentAppId = CurrentEnvironment.Hosting.IsProduction() ? "PRODUCTION-B2C-EXTENSIONS-APP-ID".Replace("-", string.Empty) : "DEVELOPMENT-B2C-EXTENSIONS-APP-ID".Replace("-", string.Empty);
                }

                return currentAppId;
            }
        }

        /// <summary>
        /// Fetches the verified domains once per instance. The guard fails if the fetch returned
        /// null.
        /// </summary>
        private async ValueTask<IEnumerable<VerifiedDomain>> GetDomainsAsync()
        {
            if (verifiedDomains is null)
            {
                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                verifiedDomains = await graphServiceClient.GetVerifiedDomainsAsync().ConfigureAwait(false);
            }

            return Guard.Verify.IsNotNull(verifiedDomains, nameof(verifiedDomains));
        }

        /// <summary>
        /// Creates a local-account user who signs in with an email address. It then stores a
        /// matching Torrinix user vertex and returns the Graph user id, which the vertex shares.
        /// </summary>
        private async ValueTask<GuidResponseMessage> OnAddB2CUserAsync(AddB2CUserRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                IB2CUserDefinition request = message.Request;
                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                IEnumerable<VerifiedDomain> verifiedDomains = await GetDomainsAsync();

                // A user who already signs in with this email address produces a Conflict error
                // response before anything is created.
                User? user = await graphServiceClient.GetUserBySignInNameAsync(request.EmailAddress, verifiedDomains, cancellationToken).ConfigureAwait(false);

                if (user is not null)
                {
                    throw RequestException.Conflict(Strings.RequestException_UserExists);
                }

                // The password and the forced-change flag come from the request, and password
                // expiry is disabled for the account.
                user = await graphServiceClient.Users.PostAsync(new User()
                {
                    AccountEnabled = true,
                    CreationType = "LocalAccount",
                    Identities = new List<ObjectIdentity>()
                    {
                        new()
                        {
                            // The identity's issuer is the default verified domain. Single throws
                            // unless exactly one domain is the default.
                            SignInType = "emailAddress",
                            IssuerAssignedId = request.EmailAddress,
                            Issuer = verifiedDomains.Single(d => d.IsDefault.GetValueOrDefault()).Name,
                        },
                    },
                    PasswordProfile = new PasswordProfile()
                    {
                        Password = request.Password,
                        ForceChangePasswordNextSignIn = request.ForceChangePasswordNextSignIn
                    },
                    PasswordPolicies = "DisablePasswordExpiration",
                    GivenName = request.GivenName,
                    Surname = request.Surname,
                    DisplayName = request.DisplayName
                }, cancellationToken: cancellationToken).ConfigureAwait(false);

                User graphUser = Guard.Verify.IsNotNull(user);
                // The Torrinix vertex is created with the same id as the Graph user, parsed from
                // its string form.
                Guid userId = Guid.Parse(graphUser.Id);

                // Same name rule as GetTorrinixPrincipalAsync: the display name, or else the given
                // name and surname joined and trimmed.
                string name = string.IsNullOrEmpty(graphUser.DisplayName) ? string.Join(" ", new string[] { graphUser.GivenName, graphUser.Surname }).Trim() : graphUser.DisplayName;

                // The email address from the request is passed in the position where
                // GetTorrinixPrincipalAsync passes UserPrincipalName.
                await this.TorrinixGraphClient.Principals.Users.Request().AddAsync(new TorrinixUser(userId, this.TenantId, request.EmailAddress, null, name), cancellationToken).ConfigureAwait(false);

                return new GuidResponseMessage(message, userId);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return GuidResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Ensures that a Torrinix user vertex exists for a Graph user found by sign-in email, and
        /// returns that user's id. An unknown email produces a NotFound error response.
        /// </summary>
        private async ValueTask<GuidResponseMessage> OnSynchronizeUserAsync(SynchronizeUserRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                GraphServiceClient graphClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                IEnumerable<VerifiedDomain> verifiedDomains = await GetDomainsAsync();

                User? graphUser = await graphClient.GetUserBySignInNameAsync(message.EmailAddress, verifiedDomains, cancellationToken).ConfigureAwait(false) ?? throw RequestException.NotFound();

                try
                {
                    string name = string.IsNullOrEmpty(graphUser.DisplayName) ? string.Join(" ", new string[] { graphUser.GivenName, graphUser.Surname }).Trim() : graphUser.DisplayName;

                    // A Conflict from this add means the vertex already exists. It is absorbed by
                    // the catch below, so the call still returns the id.
                    await this.TorrinixGraphClient.Principals.Users.Request().AddAsync(new TorrinixUser(Guid.Parse(graphUser.Id), this.TenantId, message.EmailAddress, null, name), cancellationToken).ConfigureAwait(false);
                }
                catch (RequestException gex) when (gex.StatusCode == HttpStatusCode.Conflict)
                {
                    // We are trying to synchronize/cache the user to make sure that that
                    // This is not an error.
                }

                return new GuidResponseMessage(message, Guid.Parse(graphUser.Id));
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return GuidResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Reads a user's profile. It selects the base fields and the nine extension attributes by
        /// their full names, converts each value that is present into a JsonElement, and maps the
        /// results into a UserProfile, using defaults for the values that are missing.
        /// </summary>
        private async ValueTask<GetB2CUserProfileResponseMessage> OnGetB2CUserProfileAsync(GetB2CUserProfileRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                IEnumerable<VerifiedDomain> verifiedDomains = await GetDomainsAsync();
                // The select list is built as one comma-joined string and then split back into an
                // array with one entry per field.
                User? graphUser = await graphServiceClient.Users[message.UserProfileId.ToString()].GetAsync(r => r.QueryParameters.Select = (
                    $"id,displayName,identities,userPrincipalName,{GetCompleteAttributeName(nameof(UserProfile.UserCompletedConfigurationWizard))},{GetCompleteAttributeName(nameof(UserProfile.UserAcceptedMobileTerms))},{GetCompleteAttributeName(nameof(UserProfile.MobileTermsAcceptanceDate))},{GetCompleteAttributeName(nameof(UserProfile.UnitOfMeasurement))},{GetCompleteAttributeName(nameof(UserProfile.ResidentialSiteId))},{GetCompleteAttributeName(nameof(UserProfile.SelmelixDeviceId))},{GetCompleteAttributeName(nameof(UserProfile.Language))},{GetCompleteAttributeName(nameof(UserProfile.IsTester))},{GetCompleteAttributeName(nameof(UserProfile.ActiveFeatures))}").Split(','),
                    cancellationToken).ConfigureAwait(false);

                if (graphUser is null)
                {
                    throw RequestException.NotFound();
                }

                // With no additional data at all, a default profile is returned: Imperial units,
                // wizard not completed, no features, tester unknown, no acceptance date, the UPN
                // in the email position and empty strings elsewhere.
                if (graphUser.AdditionalData is null)
                {
                    return new GetB2CUserProfileResponseMessage(message, new UserProfile(string.Empty, graphUser.DisplayName, graphUser.UserPrincipalName, string.Empty, "Imperial", false, graphUser.Id, null, null, string.Empty, null, false));
                }

                // The email is the issuer-assigned id of the first identity whose sign-in type is
                // emailAddress. The UPN is used below when there is none.
                string? emailAddress = graphUser.Identities.FirstOrDefault(i => i.SignInType == "emailAddress")?.IssuerAssignedId;

                // TryGetValue leaves the out value null when an attribute is absent. ToJsonElement
                // keeps that null, so the defaults further down apply.
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.UserCompletedConfigurationWizard)), out object? userCompletedConfigurationWizard);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.UnitOfMeasurement)), out object? unitOfMeasurement);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.ResidentialSiteId)), out object? residentialSiteId);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.SelmelixDeviceId)), out object? selmelixDeviceId);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.Language)), out object? language);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.IsTester)), out object? isTester);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.UserAcceptedMobileTerms)), out object? userAcceptedMobileTerms);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.MobileTermsAcceptanceDate)), out object? mobileTermsAcceptanceDate);
                graphUser.AdditionalData.TryGetValue(GetCompleteAttributeName(nameof(UserProfile.ActiveFeatures)), out object? activeFeatures);

                // The Graph client reads extension attributes as plain values (string, bool,
                // date); each is turned back into a JsonElement for the reads below.
                JsonElement? userCompletedConfigurationWizard2 = ToJsonElement(userCompletedConfigurationWizard);
                JsonElement? unitOfMeasurement2 = ToJsonElement(unitOfMeasurement);
                JsonElement? residentialSiteId2 = ToJsonElement(residentialSiteId);
                JsonElement? selmelixDeviceId2 = ToJsonElement(selmelixDeviceId);
                JsonElement? language2 = ToJsonElement(language);
                JsonElement? isTester2 = ToJsonElement(isTester);
                JsonElement? userAcceptedMobileTerms2 = ToJsonElement(userAcceptedMobileTerms);
                JsonElement? mobileTermsAcceptanceDate2 = ToJsonElement(mobileTermsAcceptanceDate);
                JsonElement? activeFeatures2 = ToJsonElement(activeFeatures);
                DateTimeOffset? mobileTermsAcceptedAt = default;
                // The acceptance date is taken only when the stored string parses as a date.
                // Otherwise it stays null.
                if (mobileTermsAcceptanceDate2.HasValue && ((JsonElement)mobileTermsAcceptanceDate2).TryGetDateTimeOffset(out var value))
                {
                    mobileTermsAcceptedAt = value;
                }

                // Features are stored as a JSON string that holds a serialized list. The element
                // is therefore read first as a string, and that string is then parsed as the list
                // with the enum-name converter. For example, the stored text ["X"] for a feature
                // named X yields a one-item list.
                IReadOnlyList<Features>? activeFeatures3 = null;
                if (activeFeatures2.HasValue)
                {
                    activeFeatures3 = JsonSerializer.Deserialize<IReadOnlyList<Features>>(JsonSerializer.Deserialize<string>((JsonElement)activeFeatures2)!, jsonSerializerOptions);
                }
                // Missing values fall back to empty strings for the device id, site id and
                // language, to Imperial units, to false for the wizard and mobile terms flags, and
                // to null for the tester flag and acceptance date. GetString and GetBoolean throw
                // if the stored value has a different kind.
                return new GetB2CUserProfileResponseMessage(message, new UserProfile(
                    selmelixDeviceId2?.GetString() ?? string.Empty,
                    graphUser.DisplayName,
                    emailAddress ?? graphUser.UserPrincipalName,
                    residentialSiteId2?.GetString() ?? string.Empty,
                    unitOfMeasurement2?.GetString() ?? "Imperial",
                    userCompletedConfigurationWizard2?.GetBoolean() ?? false,
                    graphUser.Id,
                    activeFeatures3,
                    isTester2?.GetBoolean(),
                    language2?.GetString() ?? string.Empty,
                    mobileTermsAcceptedAt,
                    userAcceptedMobileTerms2?.GetBoolean() ?? false)
                );
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return GetB2CUserProfileResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Overwrites all nine extension attributes of an existing Graph user with the values from
        /// the profile. Unlike the other handlers, it rethrows failures as a RequestException
        /// instead of returning an error response.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnUpdateB2CUserProfileAsync(UpdateB2CUserProfileRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
            try
            {
                IUserProfile updatedUserProfile = message.Request;
                GraphServiceClient graphServiceClient = await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                await Context.GetGraphServiceClientAsync().ConfigureAwait(false);
                await GetDomainsAsync();

                // The Graph user is addressed by the profile's UserId string as given, and the
                // same builder serves both the read and the patch.
                UserItemRequestBuilder requestBuilder = graphServiceClient.Users[updatedUserProfile.UserId];

                // The read only confirms that the user exists. A null user gives NotFound before
                // any patch is sent.
                User? graphUser = await requestBuilder.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

                if (graphUser is null)
                {
                    throw RequestException.NotFound();
                }

                // Step 1: Extract configuration and measurement settings
                bool userCompletedConfigurationWizard = updatedUserProfile.UserCompletedConfigurationWizard;
                string unitOfMeasurement = updatedUserProfile.UnitOfMeasurement;

                // Step 2: Extract site and device identification
                string residentialSiteId = updatedUserProfile.ResidentialSiteId;
                string selmelixDeviceId = updatedUserProfile.SelmelixDeviceId;

                // Step 3: Extract localization and UI preferences
                string language = updatedUserProfile.Language;

                // Step 4: Extract user status and terms acceptance
                bool? isTester = updatedUserProfile.IsTester;
                bool? userAcceptedMobileTerms = updatedUserProfile.UserAcceptedMobileTerms;
                DateTimeOffset? termsExpiration = updatedUserProfile.MobileTermsAcceptanceDate;

                // Step 5: Serialize and prepare feature flags
                string? activeFeatures = updatedUserProfile.ActiveFeatures == null
                    ? null
                    : System.Text.Json.JsonSerializer.Serialize(updatedUserProfile.ActiveFeatures, this.jsonSerializerOptions);

                // Step 6: Construct the Graph API update model with all prepared values
                User user = new()
                {
                    AdditionalData = new Dictionary<string, object>()
                    {
                        { GetCompleteAttributeName(nameof(UserProfile.UserCompletedConfigurationWizard)), userCompletedConfigurationWizard },
                        { GetCompleteAttributeName(nameof(UserProfile.UnitOfMeasurement)), unitOfMeasurement },
                        { GetCompleteAttributeName(nameof(UserProfile.ResidentialSiteId)), residentialSiteId },
                        { GetCompleteAttributeName(nameof(UserProfile.SelmelixDeviceId)), selmelixDeviceId },
                        { GetCompleteAttributeName(nameof(UserProfile.Language)), language },
                        { GetCompleteAttributeName(nameof(UserProfile.IsTester)), isTester },
                        { GetCompleteAttributeName(nameof(UserProfile.UserAcceptedMobileTerms)), userAcceptedMobileTerms },
                        { GetCompleteAttributeName(nameof(UserProfile.MobileTermsAcceptanceDate)), termsExpiration },
                        { GetCompleteAttributeName(nameof(UserProfile.ActiveFeatures)), activeFeatures }
                    }
                };

                // Every attribute is sent, and a null value from the profile is placed in the
                // payload as null. The feature list is sent as a JSON string of enum names, which
                // is the form OnGetB2CUserProfileAsync reads back.
                try
                {
                    await requestBuilder.PatchAsync(user, cancellationToken: cancellationToken).ConfigureAwait(false);
                }
                catch (ClientException)
                {
                    throw;
                }

                return new BooleanResponseMessage(message, true);
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                throw RequestException.FromException(ex);
            }
        }

        /// <summary>
        /// Updates the Torrinix user vertex, not the Graph user. It reads the vertex by the
        /// profile's UserId, replaces its SelmelixProfile in a record copy and saves that copy. A
        /// missing vertex fails the verification and produces an error response.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnUpdateUserProfileAsync(UpdateUserSelmelixProfileRequestMessage message, CancellationToken cancellationToken)
        {
            using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixUserController>();
            try
            {
                IUserProfile profile = message.Request;

                // Guid.Parse throws for a UserId that is not a GUID, which also ends as an error
                // response.
                TorrinixUser? torrinixUser = await TorrinixGraphClient.VertexContainer.GetAsync<TorrinixUser>(Guid.Parse(profile.UserId), TorrinixUserJsonSerializer.GetTorrinixUser, cancellationToken);

                Guard.Verify.IsNotNull(torrinixUser, nameof(TorrinixUser));

                TorrinixUser updatedTorrinixUser = torrinixUser with { SelmelixProfile = profile };

                // The response result is the value that UpdateAsync reports for the saved copy.
                return new BooleanResponseMessage(message, await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedTorrinixUser, cancellationToken));
            }
            catch (Exception ex)
            {
                operation!.TrackException(ex);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
            }
        }

        /// <summary>
        /// Null stays null, a value that is already a JsonElement is used as it is, and anything
        /// else is serialized into an element. For example, the boolean true becomes a True element
        /// and the string "Metric" becomes a String element.
        /// </summary>
        private static JsonElement? ToJsonElement(object? value)
            => value is null ? null : value as JsonElement? ?? JsonSerializer.SerializeToElement(value);

        /// <summary>
        /// Builds the directory extension attribute name: "extension_", then the current extensions
        /// app id, an underscore and the property name, so Language becomes extension_{app
        /// id}_Language. Blank names are rejected.
        /// </summary>
        private static string GetCompleteAttributeName(string attributeName)
        {
            Guard.Throw.ArgumentException(string.IsNullOrWhiteSpace(attributeName), "Parameter cannot be null", nameof(attributeName));
            return $"extension_{CurrentB2cExtensionsAppId}_{attributeName}";
        }

        /// <summary>
        /// Reads the service principal fields from the stored JSON after the base constructor has
        /// read its own. The keys must match the ones written by ToJson.
        /// </summary>
        internal TorrinixServicePrincipalController(JsonElement json)
            : base(json)
        {
            this.jsonSerializerOptions = new() { Converters = { new JsonStringEnumConverter() } };
            this.ApplicationId = json.GetGuid("appId");
            this.OwnerId = json.GetGuid("ownerId");
            this.RoleScopes = Torrinix.Graph.Vertices.RoleScopesJsonSerializer.TryGetRoleScopes(json, "roleScopes");
            this.ServicePrincipalName = json.GetString("spn");
        }

        /// <summary>
        /// Transforms the vertex into its JSON representation.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/> for the vertex.</param>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The base fields are written first. The appId, spn, ownerId and roleScopes keys below
            // are the ones the JSON constructor reads back.
            base.ToJson(writer);

            writer.WriteGuid("appId", this.ApplicationId);
            writer.WriteString("spn", this.ServicePrincipalName);

            writer.WriteGuid("ownerId", this.OwnerId);

            writer.SafeWriteObject("roleScopes", this.RoleScopes);
        }

        /// <summary>
        /// Gets the the object identifier of the application.
        /// </summary>
        [JsonPropertyName("appId")]
        [XmlElement("appId")]
        public Guid ApplicationId { get; init; }

        /// <summary>
        /// Gets the Cosmos DB partition key for the vertex.
        /// </summary>
        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Principals/ServicePrincipals/TorrinixServicePrincipal";

        /// <summary>
        /// Gets the fully qualified string representation of the service principal.
        /// </summary>
        [JsonPropertyName("spn")]
        [XmlElement("spn")]
        public string ServicePrincipalName { get; init; }

        /// <summary>
        /// Gets the object identifier of the owner.
        /// </summary>
        /// <remarks>
        /// Depending on requirements, the owner may only have to be represented as a <see cref="Tenant"/>. The owner identifier will then comprise of ("z", {tenant identifier}).
        /// </remarks>
        [JsonPropertyName("ownerId")]
        [XmlElement("ownerId")]
        public Guid OwnerId { get; init; }

        /// <summary>
        /// Gets the verified scopes granted to the client on behalf of the owner.
        /// </summary>
        /// <remarks>
        /// Delegated permissions are typically established during the on-boarding process of the application. Permissions are granted for <see cref="Torrinix.Graph.Vertices.Tenant"/>.
        /// Individuals whom are members of the owner belonging to a <see cref="Torrinix.Graph.Vertices.Tenant"/> inherit these permissions.
        /// </remarks>
        [JsonPropertyName("roleScopes")]
        [XmlElement("roleScopes")]
        public IRoleScopes RoleScopes { get; init; }

        /// <summary>
        /// Defines a <see cref="TorrinixServicePrincipalController"/> collection request builder.
        /// </summary>
        public class CollectionRequestBuilder : VertexCollectionRequestBuilder
        {
            internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient) { }

            /// <summary>
            /// Returns the request builder for a <see cref="TorrinixServicePrincipalController"/> having the specified object identifier.
            /// </summary>
            /// <param name="id">The object identifier of a torrinix application.</param>
            /// <returns>Returns the request builder for the <see cref="TorrinixServicePrincipalController"/>.</returns>
            public RequestBuilder this[Guid id] => new RequestBuilder(id, TorrinixGraphClient);
        }

        /// <summary>
        /// Defines a <see cref="TorrinixServicePrincipalController"/> request builder.
        /// </summary>
        public sealed new record RequestBuilder : TorrinixPrincipalController.RequestBuilder
        {
            /// <summary>
            /// The sub-builders are created on first access and then reused for the lifetime of
            /// this request builder.
            /// </summary>
            private CertificateCollectionRequestBuilder? certificates;
            private DeviceCollectionRequestBuilder? devices;
            private PrincipalCollectionRequestBuilder? principals;

            internal RequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
                : base(id, torrinixGraphClient) { }

            public CertificateCollectionRequestBuilder Certificates => certificates ??= new CertificateCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

            public DeviceCollectionRequestBuilder Devices => devices ??= new DeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

            public PrincipalCollectionRequestBuilder Principals => principals ??= new PrincipalCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

            /// <summary>
            /// Returns the plain service principal vertex. Controller below loads the controller
            /// type that holds the message handlers.
            /// </summary>
            public new TorrinixServicePrincipalRequest<TorrinixServicePrincipal> Request()
                => new TorrinixServicePrincipalRequest<TorrinixServicePrincipal>(ControllerId, TorrinixGraphClient, TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipal);

            /// <summary>
            /// Loads the controller form of the same vertex, which the request methods use to
            /// dispatch their messages.
            /// </summary>
            internal TorrinixServicePrincipalRequest<TorrinixServicePrincipalController> Controller()
                => new TorrinixServicePrincipalRequest<TorrinixServicePrincipalController>(ControllerId, TorrinixGraphClient, TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipalController);

            /// <summary>
            /// Each operation follows the same steps. It loads the controller, builds a message
            /// with the context's connected response and passes it with the matching handler and
            /// ForException factory to HandleRequestAsync. It then throws a RequestException for an
            /// error response and disposes the controller in finally.
            /// </summary>
            public record TorrinixServicePrincipalRequest<T> : EntityRequest<T> where T : Vertex, ITorrinixServicePrincipal
            {
                internal TorrinixServicePrincipalRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                    : base(id, torrinixGraphClient, allocator) { }

                internal async Task<string> AddPrincipalToRoleAsync(Guid principalId, RoleQualifier roleQualifier, CancellationToken cancellationToken = default)
                {
                    TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    try
                    {
                        AddToRoleRequestMessage message = new(controller.Context.ConnectedResponse, controller.Id, new RoleRequest(principalId, roleQualifier));
                        StringResponseMessage response = await controller.HandleRequestAsync(message, controller.OnAddPrincipalToRoleAsyncAsync, StringResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                        // The discard throws when the response carries an error. Otherwise the
                        // result is returned on the next line.
                        _ = response.Error != null ? throw RequestException.ForError(response.Error) : response.Result;
                        return response.Result;
                    }
                    finally
                    {
                        // Disposal runs whether the handler succeeds or the error check throws.
                        if (controller is not null)
                            await controller.DisposeAsync();
                    }
                }

                /// <summary>
                /// Runs the full sync handler, which also assigns Administrator roles in Graph. It
                /// returns false when the application has no Torrinix role qualifiers and is marked
                /// unmanaged.
                /// </summary>
                public async Task<bool> SynchronizeWithMicrosoftGraphAsync(CancellationToken cancellationToken = default)
                {
                    TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    try
                    {
                        // The message carries this request's Id, which is the same id the
                        // controller was loaded by.
                        ApplicationSynchronizationRequestMessage message = new(controller.Context.ConnectedResponse, this.Id);
                        BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnSynchronizeWithMicrosoftGraphAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                        _ = response.Error != null ? throw RequestException.ForError(response.Error) : response.Result;
                        return response.Result;
                    }
                    finally
                    {
                        if (controller is not null)
                            await controller.DisposeAsync();
                    }
                }

                /// <summary>
                /// Reconciles only the given principal's role edges, with Graph filtered by
                /// PrincipalId and the store filtered by SinkId.
                /// </summary>
                public async Task<bool> SynchronizePrincipalWithMicrosoftGraphAsync(Guid principalId, CancellationToken cancellationToken = default)
                {
                    TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    try
                    {
                        PrincipalRoleSynchronizationRequestMessage message = new(controller.Context.ConnectedResponse, this.Id, principalId);
                        BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnSynchronizePrincipalWithMicrosoftGraphAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                        _ = response.Error != null ? throw RequestException.ForError(response.Error) : response.Result;
                        return response.Result;
                    }
                    finally
                    {
                        if (controller is not null)
                            await controller.DisposeAsync();
                    }
                }

                /// <summary>
                /// Reconciles the edges of all principals without changing any Graph role
                /// assignments.
                /// </summary>
                public async Task<bool> SynchronizePrincipalsWithMicrosoftGraphAsync(CancellationToken cancellationToken = default)
                {
                    TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    try
                    {
                        var message = new RoleSynchronizationRequestMessage(controller.Context.ConnectedResponse, this.Id);
                        BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnSynchronizePrincipalsWithMicrosoftGraphAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                        _ = response.Error != null ? throw RequestException.ForError(response.Error) : response.Result;
                        return response.Result;
                    }
                    finally
                    {
                        if (controller is not null)
                            await controller.DisposeAsync();
                    }
                }

                private Task<TorrinixServicePrincipalController> GetControllerAsync() => TorrinixGraphClient.Principals.ServicePrincipals[Id].Controller().GetAsync();
            }
        }

        /// <summary>
        /// Defines a <see cref="TorrinixServicePrincipalController"/> certificate collection request builder.
        /// </summary>
        public class CertificateCollectionRequestBuilder
        {
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            internal CertificateCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Gets the request builder for a certificate having the specified thumbprint.
            /// </summary>
            /// <param name="thumbprint">The thumbprint of the certificate.</param>
            /// <returns>Gets the request builder for the certificate.</returns>
            public CertificateRequestBuilder this[string thumbprint] => new CertificateRequestBuilder(thumbprint, this.controllerId, this.torrinixGraphClient);

            /// <summary>
            /// Returns a certificate collection request.
            /// </summary>
            /// <returns>A <see cref="CollectionRequest"/>.</returns>
            public CollectionRequest Request() => new CollectionRequest(controllerId, torrinixGraphClient);

            /// <summary>
            /// Defines a certificate request builder.
            /// </summary>
            public class CertificateRequestBuilder
            {
                private readonly string thumbprint;
                private readonly TorrinixGraphClient torrinixGraphClient;
                private readonly Guid controllerId;

                internal CertificateRequestBuilder(string thumbprint, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
                {
                    this.thumbprint = thumbprint;
                    this.controllerId = controllerId;
                    this.torrinixGraphClient = torrinixGraphClient;
                }

                /// <summary>
                /// Returns a certificate request.
                /// </summary>
                /// <returns>A <see cref="CertificateRequestBuilder.CertificateRequest"/>.</returns>
                public CertificateRequest Request() => new CertificateRequest(this);

                public class CertificateRequest
                {
                    private readonly CertificateRequestBuilder parent;

                    internal CertificateRequest(CertificateRequestBuilder parent)
                    {
                        this.parent = parent;
                    }

                    /// <summary>
                    /// Finds the certificate through the service principal's certificate collection
                    /// by matching the stored thumbprint.
                    /// </summary>
                    public Task<Authentication.Certificates.Certificate> GetAsync() => this.parent.torrinixGraphClient.Principals.ServicePrincipals[this.parent.controllerId].Certificates.Request().Single(e => e.Thumbprint == parent.thumbprint).GetAsync();

                    /// <summary>
                    /// Same thumbprint lookup, returned as a builder that allows no match.
                    /// </summary>
                    public EdgeCollectionRequest<Edges.Certificate, Authentication.Certificates.Certificate>.SingleOrDefaultBuilder SingleOrDefault() => this.parent.torrinixGraphClient.Principals.ServicePrincipals[this.parent.controllerId].Certificates.Request().SingleOrDefaultEdge(e => e.Thumbprint == parent.thumbprint);
                }
            }

            /// <summary>
            /// Defines a certificate collection request.
            /// </summary>
            public record CollectionRequest : EdgeCollectionRequest<Edges.Certificate, Authentication.Certificates.Certificate, CertificateCollectionRequestBuilder.CollectionRequest>
            {
                /// <summary>
                /// Limits the collection to outgoing edges whose Relationship equals the
                /// certificate edge discriminator, so device edges from the same principal are
                /// excluded.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
                    : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Certificate>(), Authentication.Certificates.CertificateJsonSerializer.GetCertificate, EdgeType.Out)
                {
                }

                private Task<TorrinixServicePrincipalController> GetControllerAsync() => TorrinixGraphClient.Principals.ServicePrincipals[ControllerId].Controller().GetAsync();
            }
        }

        /// <summary>
        /// Defines a <see cref="TorrinixServicePrincipalController"/> device collection request builder.
        /// </summary>
        public class DeviceCollectionRequestBuilder
        {
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Defines a device collection request.
            /// </summary>
            /// <returns>A <see cref="DeviceCollectionRequestBuilder.CollectionRequest{T}"/>.</returns>
            public CollectionRequest<EdgeDevice> Request() => new CollectionRequest<EdgeDevice>(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);

            /// <summary>
            /// Controller form of the same device query. It yields edge device controllers instead
            /// of plain device vertices.
            /// </summary>
            internal CollectionRequest<EdgeDeviceController> Controller() => new CollectionRequest<EdgeDeviceController>(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);

            /// <summary>
            /// Defines a device collection request.
            /// </summary>
            public record CollectionRequest<T> : EdgeCollectionRequest<Edges.Device, T, DeviceCollectionRequestBuilder.CollectionRequest<T>> where T : Vertex, IEdgeDevice
            {
                /// <summary>
                /// Limits the collection to outgoing edges whose Relationship equals the device
                /// edge discriminator, so certificate edges are excluded.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                    : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Device>(), allocator, EdgeType.Out)
                {
                }

                /// <summary>
                /// Provisions a new device.
                /// </summary>
                /// <param name="request">A <see cref="IAddDeviceRequest"/> representing a certificate and device profile.</param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken"/> the propagate notification that operation #### should be cancelled.</param>
                /// <returns>The result of the operation.</returns>
                internal async Task<bool> AddAsync(IAddDeviceRequest request, CancellationToken cancellationToken = default)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            AddDeviceRequestMessage message = new(controller.Context.ConnectedResponse, controller.Id, request);
                            BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnAddDeviceAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            // Succeeded decides between returning true and throwing a
                            // RequestException built from the response error.
                            return response.Succeeded() ? true : throw RequestException.ForError(response.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        // Failures are tracked under this operation and then rethrown unchanged to
                        // the caller.
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Provisions a new device.
                /// </summary>
                /// <param name="request">A <see cref="ICreateDeviceForSigningAuthorityRequest"/> representing a certificate and device profile for the</param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken"/> the propagate notification that operation #### should be cancelled.</param>
                /// <returns>The result of the operation.</returns>
                internal async Task<bool> CreateDeviceForSigningAuthorityAsync(ICreateDeviceForSigningAuthorityRequest request, CancellationToken cancellationToken = default)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var message = new CreateDeviceForSigningAuthorityRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                            BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnCreateDeviceForSigningAuthorityRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            return response.Succeeded() ? true : throw RequestException.ForError(response.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Adds only the certificate edge pair, through OnAddDeviceCertificateAsync.
                /// </summary>
                internal async Task<bool> AddDeviceCertificateAsync(IAddDeviceCertificateRequest request, CancellationToken cancellationToken = default)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            AddDeviceCertificateRequestMessage message = new(controller.Context.ConnectedResponse, controller.Id, request);
                            BooleanResponseMessage response = await controller.HandleRequestAsync(message, controller.OnAddDeviceCertificateAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            return response.Succeeded() ? true : throw RequestException.ForError(response.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                private Task<TorrinixServicePrincipalController> GetControllerAsync() => TorrinixGraphClient.Principals.ServicePrincipals[ControllerId].Controller().GetAsync();
            }
        }

        /// <summary>
        /// Defines a <see cref="TorrinixServicePrincipalController"/> principal collection request builder.
        /// </summary>
        public class PrincipalCollectionRequestBuilder
        {
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            internal PrincipalCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Entry point for the user operations below, each of which runs on this service
            /// principal's controller.
            /// </summary>
            internal CollectionRequest Request() => new CollectionRequest(this);

            /// <summary>
            /// Defines a <see cref="TorrinixServicePrincipalController"/> request.
            /// </summary>
            public record CollectionRequest
            {
                private readonly PrincipalCollectionRequestBuilder parent;

                internal CollectionRequest(PrincipalCollectionRequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Registers a user from the current MS Graph instance.
                /// </summary>
                /// <param name="request">The <see cref="B2CUserDefinition"/> identifying the unique user.</param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken"/> the propagate notification that operation #### should be cancelled.</param>
                /// <returns>The result of the operation.</returns>
                internal async Task<TorrinixUser> AddAsync(B2CUserDefinition request, CancellationToken cancellationToken)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var result = await controller.HandleRequestAsync(new AddB2CUserRequestMessage(controller.Context.ConnectedResponse, controller.Id, request), controller.OnAddB2CUserAsync, GuidResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            // On success, the created user is read back from the Torrinix store by
                            // the returned id, so the caller receives the stored vertex.
                            if (result.Succeeded())
                                return await parent.torrinixGraphClient.Principals.Users[result.Result].Request().GetAsync(cancellationToken).ConfigureAwait(false);
                            throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Syncs an existing Graph user into the store by email. A Conflict inside the
                /// handler still counts as success, so the existing vertex is read back.
                /// </summary>
                internal async Task<TorrinixUser> AddAsync(string emailAddress, CancellationToken cancellationToken)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var result = await controller.HandleRequestAsync(new SynchronizeUserRequestMessage(controller.Context.ConnectedResponse, controller.Id, emailAddress), controller.OnSynchronizeUserAsync, GuidResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            if (result.Succeeded())
                                return await parent.torrinixGraphClient.Principals.Users[result.Result].Request().GetAsync(cancellationToken).ConfigureAwait(false);
                            throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Returns the profile built from the Graph user's extension attributes, or throws
                /// the handler's error.
                /// </summary>
                internal async Task<IUserProfile> GetB2CUserProfileAsync(Guid userId, CancellationToken cancellationToken)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var result = await controller.HandleRequestAsync(new GetB2CUserProfileRequestMessage(controller.Context.ConnectedResponse, controller.Id, userId), controller.OnGetB2CUserProfileAsync, GetB2CUserProfileResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            return result.Succeeded() ? result.Result : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Writes the profile to the Graph extension attributes. The handler rethrows
                /// failures instead of returning an error response.
                /// </summary>
                internal async Task<bool> UpdateB2CUserProfileAsync(IUserProfile updatedUserProfile, CancellationToken cancellationToken)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var result = await controller.HandleRequestAsync(new UpdateB2CUserProfileRequestMessage(controller.Context.ConnectedResponse, controller.Id, updatedUserProfile), controller.OnUpdateB2CUserProfileAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            return result.Succeeded() ? result.Result : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Updates the specified user profile.
                /// </summary>
                /// <param name="updatedUserProfile">The updated <see cref="IUserProfile"/>.</param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken"/> the propagate notification that operation #### should be cancelled.</param>
                /// <returns>The <see langword="true"/> if the request succeeded, otherwise <see langword="false"/>.</returns>
                internal async Task<bool> UpdateUserProfileAsync(IUserProfile updatedUserProfile, CancellationToken cancellationToken)
                {
                    using IDependencyTelemetry? operation = Telemetry.Telemetry.TrackOperation<TorrinixServicePrincipalController>();
                    try
                    {
                        TorrinixServicePrincipalController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            // Unlike UpdateB2CUserProfileAsync, this updates the stored Torrinix
                            // user vertex rather than the Graph user.
                            var result = await controller.HandleRequestAsync(new UpdateUserSelmelixProfileRequestMessage(controller.Context.ConnectedResponse, controller.Id, updatedUserProfile), controller.OnUpdateUserProfileAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                            result.EnsureSuccess();
                            return result.Result;
                        }
                        finally
                        {
                            if (controller is not null)
                                await controller.DisposeAsync();
                        }
                    }
                    catch (Exception fex)
                    {
                        operation!.TrackException(fex);
                        throw;
                    }
                }

                /// <summary>
                /// Loads the controller of the service principal this builder was created for.
                /// </summary>
                private Task<TorrinixServicePrincipalController> GetControllerAsync() => parent.torrinixGraphClient.Principals.ServicePrincipals[parent.controllerId].Controller().GetAsync();
            }
        }
    }
}
