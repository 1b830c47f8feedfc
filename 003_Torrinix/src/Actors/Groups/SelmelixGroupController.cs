/*
 * Manages a group actor that holds Selmelix devices and principal role assignments in a graph
 * store, and exposes request builders for reading and changing such groups. Most write paths in
 * the builders fetch the group's controller, wrap the call in a request message and run one of the
 * controller's private On… handlers through HandleRequestAsync. Each relationship is stored as a
 * pair of edges that share one id: one edge in the group's partition and one in the partition of
 * the device or principal. Removal therefore queries both sides. Default-group creation is
 * serialized by a static semaphore, and manufacturing groups get per-owner names with a numeric
 * suffix.
 */
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Groups.Edges;
using Device = Torrinix.Actors.Groups.Edges.Device;
using Torrinix.Actors.Groups.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using static Torrinix.Graph.CollectionRequest;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.Users;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups;

public sealed partial record SelmelixGroupController : VirtualActorGroupController, ISelmelixGroup
{
    /// <summary>
    /// Mutable connection context that OnRemoveGroupAsync uses to build its nested remove messages.
    /// EntityRequest.RemoveAsync sets it just before that handler runs, and the handler returns
    /// false while it is still null.
    /// </summary>
    private Torrinix.Graph.Responses.ConnectedResponseMessage connectedResponseMessage;
    /// <summary>
    /// Backing fields for the init-only properties. They stay null when the JSON given to the
    /// constructor lacks the key, and ToJson writes them back through the Safe writers.
    /// </summary>
    private readonly long? creationDate;
    private readonly bool? isDefault;
    /// <summary>
    /// Used both to build manufacturing group names and to recognize an owner's existing one
    /// through a case-insensitive StartsWith. Changing it stops older groups from being found.
    /// </summary>
    private static readonly string GroupNamePrefix = "Manufacturing";
    /// <summary>
    /// An initial count of 1 makes this a mutex. Because it is static, it serializes default-group
    /// creation across every instance and builder in this process, but not across processes.
    /// </summary>
    private static readonly SemaphoreSlim DefautGroupSemaphore = new(1);
    /// <summary>
    /// Static id read by GetOrAddDefaultGroupAsync. While it has no value, that method falls back
    /// to scanning all groups.
    /// </summary>
    private static Guid? DefaultGroupId = null;

    /// <summary>
    /// Maps group-side role edge discriminators (Actors.Edges types) to qualifiers, for reading the
    /// Relationship of edges stored in the group's partition. An unknown discriminator makes the
    /// indexer throw KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRoleType = new()
    {
        [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Administrator>()] = RoleQualifier.Administrator,
        [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Contributor>()] = RoleQualifier.Contributor,
        [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Reader>()] = RoleQualifier.Reader,
        [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.ValidUser>()] = RoleQualifier.ValidUser,
    };

    /// <summary>
    /// Inverse of the map above. It gives the discriminator of the group-side edge to search for
    /// when a role is removed.
    /// </summary>
    private static readonly Dictionary<RoleQualifier, string> OutEdgeDescriminatorForRoleQualifier = new()
    {
        [RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Administrator>(),
        [RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Contributor>(),
        [RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Reader>(),
        [RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<Actors.Edges.ValidUser>(),
    };

    /// <summary>
    /// Maps the same qualifiers to the principal-side edge types (Principals.Edges). Those edges
    /// live in the principal's partition and mirror the group-side edge.
    /// </summary>
    private static readonly Dictionary<RoleQualifier, string> InEdgeDescriminatorForRoleQualifier = new()
    {
        [RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Administrator>(),
        [RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Contributor>(),
        [RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Reader>(),
        [RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.ValidUser>(),
    };


    /// <summary>
    /// Reads the two group-specific fields after the base constructor has parsed the common ones.
    /// The key names must match those written by ToJson so a group round-trips.
    /// </summary>
    internal SelmelixGroupController(JsonElement json) : base(json)
    {
        CreationDate = json.TryGetInt64("creationDate");
        IsDefault = json.TryGetBoolean("isDefault");
    }

    /// <summary>
    /// Record equality compares EqualityContract, so two instances are equal only when both report
    /// this exact type.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixGroupController);

    /// <summary>
    /// TryGetDefaultGroupAsync falls back to this exact, case-sensitive name when no group carries
    /// the IsDefault flag. A newly created default group is also given this name.
    /// </summary>
    public static string DefaultGroupName => "Default Group";

    /// <summary>
    /// Serialized under the key "pk". OnAddSelmelixAsync and AddDeviceAsync also store this value
    /// on device-side edges as the type of the related group.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Groups/SelmelixGroup";

    [JsonPropertyName("creationDate")]
    [XmlElement("creationDate")]
    public long? CreationDate
    {
        get => creationDate;
        init => creationDate = value;
    }

    [JsonPropertyName("isDefault")]
    [XmlElement("isDefault")]
    public bool? IsDefault
    {
        get => isDefault;
        init => isDefault = value;
    }

    /// <summary>
    /// Writes the base fields first, then the two nullable fields under the same keys the
    /// constructor reads.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteInt64("creationDate", CreationDate);
        writer.SafeWriteBoolean("isDefault", IsDefault);
    }


    /// <summary>
    /// Handler behind EntityRequest.RemoveAsync. It detaches every Selmelix device and every
    /// role-holding principal, and deletes the group vertex only when all of those detachments
    /// report true. Exceptions are tracked and turned into an exception response instead of being
    /// thrown.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveGroupAsync(RemoveGroupRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
        try
        {
            // The nested messages below reuse this connection. Without it the group is left
            // untouched and false is returned.
            if (connectedResponseMessage is null)
            {
                return new BooleanResponseMessage(message, false);
            }

            // Each Selmelix device in the group is unpaired through the same handler used for a
            // single removal; the query is resolved now, but the unpairing runs only when
            // Task.WhenAll enumerates the sequence.
            var deviceTasks = (await TorrinixGraphClient.Groups[message.Request.Id].Devices.Request()
                    .OfType<SelmelixDevice>()
                    .ResolveAsync(cancellationToken)
                    .ConfigureAwait(false))
                .Select(d => ValidatePairingAsync(d.SubjectId));

            // Each principal edge's Relationship is mapped to its qualifier inside the lazy
            // Select. An unknown relationship therefore throws only when Task.WhenAll enumerates
            // the sequence, and the exception lands in the catch below.
            var principalTasks =
                (await TorrinixGraphClient.Groups[message.Request.Id].Principals.Request()
                        .ResolveAsync(cancellationToken)
                        .ConfigureAwait(false))
                    .Select(p => ValidateRoleAssignmentAsync(p.SubjectId,
                            RoleQualifierForRoleType[p.Relationship]));

            // Device removals run concurrently with each other and all finish before principal
            // removals start. An exception from either WhenAll goes to the catch.
            var deviceIds = await Task.WhenAll(deviceTasks);
            var principalIds = await Task.WhenAll(principalTasks);

            // Example: two devices unpair with true and one principal removal returns false,
            // giving principalIds [false]. The method then returns false and the vertex stays.
            if (deviceIds.Contains(false) || principalIds.Contains(false))
            {
                return new BooleanResponseMessage(message, false);
            }

            // Reached only after every device unpairing and role removal returned true.
            await TorrinixGraphClient.TorrinixGraph.RemoveVertexAsync(this, cancellationToken);
            return new BooleanResponseMessage(message, true);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }

        // Calls the single-device handler directly on this instance instead of through
        // HandleRequestAsync, reusing the stored connection and this group's Id.
        async Task<bool> ValidatePairingAsync(Guid selmelixId)
        {
            var response = await OnRemoveSelmelixAsync(
                new RemoveSelmelixRequestMessage(connectedResponseMessage, Id, new SelmelixRequest(selmelixId)),
                cancellationToken);
            return response.Result;
        }

        // Same pattern for roles. OnRemovePrincipalFromRoleAsync has no catch of its own, so its
        // exceptions surface through this helper and the WhenAll above.
        async Task<bool> ValidateRoleAssignmentAsync(Guid principalId, RoleQualifier role)
        {
            var response = await OnRemovePrincipalFromRoleAsync(
                new RemoveFromRoleRequestMessage(connectedResponseMessage, Id, new RoleRequest(principalId, role)),
                cancellationToken);
            return response.Result;
        }
    }

    /// <summary>
    /// Handler behind EntityRequest.UpdateAsync, which validates first in EnsureGroupUpdateAsync.
    /// The request's group must be a Vertex for the cast; otherwise the InvalidCastException
    /// becomes an exception response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnUpdateGroupAsync(UpdateGroupRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
        try
        {
            var result =
                await TorrinixGraphClient.VertexContainer.UpdateAsync((Vertex)message.Request.SelmelixGroup, cancellationToken);
            return new BooleanResponseMessage(message, result);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Throws when the group already has a device edge whose RelatedPartitionKey equals the given
    /// type string. This limits a group to one device per type.
    /// </summary>
    private async Task EnsureNoDuplicateDeviceAsync(string type, CancellationToken cancellationToken)
    {
        var existingEdge =
            await TorrinixGraphClient.Groups[Id].Devices.Request()
                .SingleOrDefaultEdge(e => e.RelatedPartitionKey == type)
                .GetAsync(cancellationToken).ConfigureAwait(false);

        if (existingEdge is not null)
        {
            throw new InvalidOperationException("Multiple devices of type: '" + type + "' is not supported.");
        }
    }

    /// <summary>
    /// Handler behind DeviceCollectionRequest.AddAsync. It links a device by writing an edge pair:
    /// a Device edge owned by the group and a SelmelixGroup edge owned by the device.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddSelmelixAsync(
        AddSelmelixRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
        try
        {
            var request = message.Request;
            // The related type is always the SelmelixDevice discriminator, whatever vertex
            // request.Id points at.
            var edgeGroupDevice = new Device(
                DateTimeOffset.UtcNow,
                Guid.NewGuid(),
                GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>(),
                request.Id,
                Id);

            // Reuses the group-side edge's Id so both halves of the pair share one identifier.
            // Type here is this group's discriminator.
            var edgeDevice = new Devices.Edges.SelmelixGroup(
                edgeGroupDevice.Id,
                Type,
                request.Id,
                Id);

            // Both edges go to a single AddAsync call, and its boolean becomes the response
            // result.
            var success = await TorrinixGraphClient.Edges.AddAsync(edgeGroupDevice, edgeDevice, cancellationToken)
                .ConfigureAwait(false);
            return new BooleanResponseMessage(message, success);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Handler that unpairs one device. It is called by DeviceCollectionRequest.RemoveAsync and,
    /// once per device, by OnRemoveGroupAsync.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveSelmelixAsync(
        RemoveSelmelixRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
        try
        {
            var selmelixDevice = message.Request;

            // Group-side half: searched in the group's partition (Id) for the edge whose related
            // id is the device.
            var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId",
                    new[] { new QuerySpecParameter("@deviceId", selmelixDevice.Id.ToString()) }),
                Id.ToString(),
                jsonElement => new Device(jsonElement));

            // Device-side half: searched in the device's partition for the edge whose related id
            // is this group.
            var inEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId",
                    new[] { new QuerySpecParameter("@deviceId", Id.ToString()) }),
                selmelixDevice.Id.ToString(),
                jsonElement => new Devices.Edges.SelmelixGroup(jsonElement));

            // First() throws InvalidOperationException when either query returns nothing. The
            // catch turns that into an exception response instead of true.
            await TorrinixGraphClient.Edges.RemoveAsync(outEdge.First(), inEdge.First(), cancellationToken)
                .ConfigureAwait(false);

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Links a device and creates its vertex. The device-side edge gets a new id that the
    /// group-side edge reuses, and the related type comes from the device's own Type. The edge pair
    /// is written before the vertex, and only the edge result is returned; a failure in CreateAsync
    /// propagates as an exception.
    /// </summary>
    private async Task<bool> AddDeviceAsync(EdgeDevice device, CancellationToken cancellationToken)
    {
        var edgeEdge = new Devices.Edges.SelmelixGroup(
            Guid.NewGuid(),
            Type,
            device.Id,
            Id);

        var edgeGroupDevice = new Device(
            DateTimeOffset.UtcNow,
            edgeEdge.Id,
            device.Type,
            device.Id,
            Id);

        var result = await TorrinixGraphClient.Edges.AddAsync(edgeGroupDevice, edgeEdge, cancellationToken)
            .ConfigureAwait(false);

        await TorrinixGraphClient.VertexContainer.CreateAsync(device, cancellationToken);
        return result;
    }

    /// <summary>
    /// Returns true at once because the callers write the role edges themselves after this handler.
    /// AddPrincipalToRoleAsync and AddUserToRoleAsync look only at the response Error.
    /// </summary>
    private ValueTask<BooleanResponseMessage> OnAddPrincipalToRoleAsync(AddToRoleRequestMessage message,
        CancellationToken cancellationToken)
    {
        //This is Handled in an edgecollectionrequest
        return new ValueTask<BooleanResponseMessage>(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Removes one role assignment by locating both halves of its edge pair and deleting them
    /// together. This handler has no try/catch, so an empty query result (First) or an unmapped
    /// role throws to the caller.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemovePrincipalFromRoleAsync(
        RemoveFromRoleRequestMessage message, CancellationToken cancellationToken)
    {
        var request = message.Request;
        // Group-side edge: in this group's partition, the relationship is the Actors.Edges
        // discriminator for the role and rid is the principal.
        var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
            new QuerySpec($"SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
                new[]
                {
                    new QuerySpecParameter("@rid", request.PrincipalId.ToString()),
                    new QuerySpecParameter("@relationship", OutEdgeDescriminatorForRoleQualifier[request.Role])
                }),
            Id.ToString(),
            EdgeOutJsonSerializer.GetEdgeOut);

        // Principal-side edge: in the principal's partition, the relationship is the
        // Principals.Edges discriminator and rid is this group.
        var inEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
            new QuerySpec($"SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
                new[]
                {
                    new QuerySpecParameter("@rid", Id.ToString()),
                    new QuerySpecParameter("@relationship", InEdgeDescriminatorForRoleQualifier[request.Role])
                }),
            request.PrincipalId.ToString(),
            EdgeInJsonSerializer.GetEdgeIn);

        await TorrinixGraphClient.Edges.RemoveAsync(outEdge.First(), inEdge.First(), cancellationToken)
            .ConfigureAwait(false);

        return new BooleanResponseMessage(message, true);
    }

    /// <summary>
    /// Entry point for queries over all groups. The indexer yields a per-group builder, and
    /// Request() reads SelmelixGroup entities.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Creates a new RequestBuilder on each access, so its lazily created child builders are
        /// not shared between calls.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        public CollectionRequest<SelmelixGroup> Request()
        {
            return new CollectionRequest<SelmelixGroup>(TorrinixGraphClient, SelmelixGroupJsonSerializer.GetSelmelixGroup);
        }

        /// <summary>
        /// Collection query over groups, with helpers that find or create the default group and a
        /// principal's manufacturing group.
        /// </summary>
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>> where T : Vertex, ISelmelixGroup
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(
                torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Returns the default group, creating one when none is found. The lookup runs once
            /// without the lock and again under the semaphore, so a caller that waited does not
            /// create a second group after another caller already created one.
            /// </summary>
            public async Task<SelmelixGroup> GetOrAddDefaultGroupAsync(CancellationToken cancellationToken = default)
            {
                // Fast path: when the static id has a value, that group is fetched directly with
                // no scan.
                if (DefaultGroupId.HasValue)
                {
                    return await TorrinixGraphClient.Groups[DefaultGroupId.Value].Request().GetAsync(cancellationToken)
                        .ConfigureAwait(false);
                }

                var defaultGroup = await TryGetDefaultGroupAsync(cancellationToken);

                if (defaultGroup is null)
                {
                    // Waiting honors cancellation. If cancelled here, the semaphore was never
                    // taken and the finally block is not reached.
                    await DefautGroupSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Second check under the lock. It catches a group created by a caller that
                        // held the semaphore first.
                        defaultGroup = await TryGetDefaultGroupAsync(cancellationToken);
                        if (defaultGroup is not null)
                        {
                            return defaultGroup;
                        }

                        // The definition gets DefaultGroupName, the current time in Unix seconds,
                        // two null arguments and true as its last argument.
                        var groupDefinition = new SelmelixGroupDefinition(DefaultGroupName,
                            DateTimeOffset.UtcNow.ToUnixTimeSeconds(), null, null, true);
                        defaultGroup = await TorrinixGraphClient.TorrinixApplication.Groups.Request()
                            .AddAsync(groupDefinition, cancellationToken).ConfigureAwait(false);
                    }
                    finally
                    {
                        // Released in finally so an exception from the lookup or from AddAsync
                        // does not leave later callers blocked.
                        DefautGroupSemaphore.Release();
                    }
                }

                return defaultGroup;
            }

            /// <summary>
            /// Returns the manufacturing group a principal owns, or creates one and assigns its
            /// roles. Only groups reached through the principal's actor edges are searched, and the
            /// OwnerId check skips groups the principal merely belongs to.
            /// </summary>
            internal async Task<SelmelixGroup> GetOrAddManufacturingGroupAsync(Guid principalId,
                CancellationToken cancellationToken)
            {
                var groups = await TorrinixGraphClient.Principals[principalId]
                    .Actors.Request().OfType<SelmelixGroup>().GetAsync(cancellationToken).ConfigureAwait(false);

                var manufacturingGroup = groups.FirstOrDefault(group =>
                    group.Name.StartsWith(GroupNamePrefix, StringComparison.InvariantCultureIgnoreCase) &&
                    group.OwnerId == principalId);

                if (manufacturingGroup is not null)
                {
                    return manufacturingGroup;
                }

                // Creation and role assignment run in sequence because the roles need the new
                // group's Id.
                manufacturingGroup = await AddManufacturingGroupAsync(principalId, cancellationToken)
                    .ConfigureAwait(false);
                await AssignRolesToManufacturingGroupAsync(manufacturingGroup.Id, principalId, cancellationToken)
                    .ConfigureAwait(false);
                return manufacturingGroup;
            }

            /// <summary>
            /// Builds a name of the form "Manufacturing &lt;display name&gt; &lt;n&gt;" that no
            /// existing group uses, creates the group vertex and returns it.
            /// </summary>
            private async Task<SelmelixGroup> AddManufacturingGroupAsync(
                Guid principalId,
                CancellationToken cancellationToken = default)
            {
                // Total length budget. The display name is cut so that the prefix, two spaces and
                // the counter still fit.
                const int maxGroupNameSize = 50;
                int groupNameCounter = 0;
                string groupName = string.Empty;
                const string groupNameFormat = "{0} {1} {2}";
                // Template measured with an empty name and counter 0: "Manufacturing" (13
                // characters) plus two spaces plus "0" gives 16. The display name may therefore
                // keep at most 50 - 16 = 34 characters.
                string groupNameAttempt =
                    string.Format(groupNameFormat, GroupNamePrefix, string.Empty, groupNameCounter);

                var userPrincipal = await TorrinixGraphClient.Principals[principalId].Request()
                    .GetAsync(cancellationToken).ConfigureAwait(false);
                // A user contributes their trimmed DisplayName (null if absent), a service
                // principal its trimmed ServicePrincipalName, and any other principal an empty
                // string.
                string? userDisplayName = userPrincipal switch
                {
                    TorrinixUser user => user.DisplayName?.Trim(),
                    TorrinixServicePrincipal servicePrincipal => servicePrincipal.ServicePrincipalName.Trim(),
                    _ => string.Empty
                };

                // The guard is given true for a null or empty name, including one that was all
                // whitespace before trimming. This check runs before any group is created.
                Guard.Throw.InvalidOperationException(string.IsNullOrEmpty(userDisplayName),
                    "Group name must not be empty.");

                // Example: a 40-character name exceeds 34, so Substring keeps its first 34
                // characters.
                if (userDisplayName.Length > maxGroupNameSize - groupNameAttempt.Length)
                {
                    userDisplayName =
                        userDisplayName.Substring(0, maxGroupNameSize - groupNameAttempt.Length);
                }

                // All groups are loaded once. The loop compares against this snapshot, so a group
                // created concurrently with the same name is not seen.
                var groups = await TorrinixGraphClient.Groups.Request().GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                // The counter is 1 on the first pass. Example: if "Manufacturing Ann 1" exists in
                // any casing, the next attempt is "Manufacturing Ann 2". When groups is null, the
                // first attempt is taken.
                do
                {
                    groupNameCounter++;
                    groupNameAttempt =
                        string.Format(groupNameFormat, GroupNamePrefix, userDisplayName, groupNameCounter);

                    if (groups is null || !groups.Any(@group =>
                            @group.Name.Equals(groupNameAttempt, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        groupName = groupNameAttempt;
                    }
                } while (string.IsNullOrEmpty(groupName));

                // The principal becomes the owner, and the creation time is stored in Unix
                // seconds.
                var newSelmelixGroup = new SelmelixGroup(
                    Guid.NewGuid(),
                    groupName,
                    principalId,
                    DateTimeOffset.UtcNow.ToUnixTimeSeconds());

                // CreateAsync receives true as its second argument, and a null result triggers the
                // guard below.
                var result =
                    await TorrinixGraphClient.VertexContainer.CreateAsync<SelmelixGroup>(newSelmelixGroup, true,
                        cancellationToken).ConfigureAwait(false);

                Guard.Throw.Exception(result is null, "Unable to create the manufacturing group.");

                return result;
            }

            /// <summary>
            /// Assigns roles to the manufacturing group for the given principal ID.
            /// The owner is assigned the Contributor role in the group.
            /// All application administrators that are users are assigned the Administrator role in the group.
            /// </summary>
            /// <param name="groupId">Group Id</param>
            /// <param name="ownerId">The principal ID of the owner.</param>
            /// <param name="cancellationToken">The cancellation token.</param>
            private async Task AssignRolesToManufacturingGroupAsync(Guid groupId, Guid ownerId,
                CancellationToken cancellationToken)
            {
                // The owner's Contributor edge is written first. The administrator assignments
                // below run only after it completes.
                await TorrinixGraphClient.Groups[groupId].Principals.Request()
                    .AddUserToRoleAsync(RoleQualifier.Contributor, ownerId, cancellationToken).ConfigureAwait(false);
                // The administrator list is fetched, then one AddUserToRoleAsync per user runs
                // concurrently. Any exception thrown by those calls surfaces from WhenAll.
                await Task.WhenAll((await TorrinixGraphClient.TorrinixApplication.Principals.Administrators.Request()
                            .GetAsync(cancellationToken)
                            .ConfigureAwait(false))
                        .Where(principal => principal is TorrinixUser)
                        .Select(principal =>
                            TorrinixGraphClient.Groups[groupId].Principals.Request()
                                .AddUserToRoleAsync(RoleQualifier.Administrator, principal.Id, cancellationToken)))
                    .ConfigureAwait(false);
            }

            /// <summary>
            /// Looks for a default group among all groups, first by the IsDefault flag (null counts
            /// as false), then by exact name. A name match is promoted by persisting IsDefault =
            /// true. Returns null when neither lookup finds a group.
            /// </summary>
            private async Task<SelmelixGroup?> TryGetDefaultGroupAsync(CancellationToken cancellationToken)
            {
                var defaultGroups = await TorrinixGraphClient.Groups.Request().GetAsync(cancellationToken)
                    .ConfigureAwait(false);

                var defaultGroup = defaultGroups.FirstOrDefault(g => g.IsDefault.GetValueOrDefault());

                if (defaultGroup is null)
                {
                    defaultGroup = defaultGroups.FirstOrDefault(g => g.Name.Equals(DefaultGroupName));
                    if (defaultGroup is not null)
                    {
                        // The with expression makes a copy. The copy is what gets saved and
                        // returned, while the instance read from the list keeps its old flag.
                        var updatedDefaultGroup = defaultGroup with { IsDefault = true };
                        //Since It's a update, we can tolerate having a duplicated group name or duplicated VirtualId, since
                        //we know that the underlying group already exists
                        await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedDefaultGroup, cancellationToken);
                        return updatedDefaultGroup;
                    }
                }

                return defaultGroup;
            }
        }
    }

    /// <summary>
    /// Per-group builder keyed by ControllerId. It leads to the group's devices, its principals,
    /// the group entity and the group's controller.
    /// </summary>
    public record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Created lazily on first access through ??= and reused for later accesses on this
        /// builder.
        /// </summary>
        private DeviceCollectionRequestBuilder devices;
        private PrincipalCollectionRequestBuilder principals;

        protected override Type EqualityContract => typeof(RequestBuilder);

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId,
            torrinixGraphClient)
        {
        }

        public DeviceCollectionRequestBuilder Devices =>
            devices ??= new DeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        public PrincipalCollectionRequestBuilder Principals =>
            principals ??= new PrincipalCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Uses the same id as Controller(), but its allocator yields the SelmelixGroup entity
        /// instead of the controller.
        /// </summary>
        public SelmelixGroupController.EntityRequest<SelmelixGroup> Request()
        {
            return new SelmelixGroupController.EntityRequest<SelmelixGroup>(ControllerId, TorrinixGraphClient,
                SelmelixGroupJsonSerializer.GetSelmelixGroup);
        }

        /// <summary>
        /// Its allocator yields SelmelixGroupController, whose private handlers the write paths
        /// call.
        /// </summary>
        internal SelmelixGroupController.EntityRequest<SelmelixGroupController> Controller()
        {
            return new SelmelixGroupController.EntityRequest<SelmelixGroupController>(ControllerId, TorrinixGraphClient,
                SelmelixGroupJsonSerializer.GetSelmelixGroupController);
        }
    }

    /// <summary>
    /// Single-group request that adds remove and update operations. Each one validates the group
    /// and then goes through the controller's request pipeline.
    /// </summary>
    public record EntityRequest<T> : VirualActorGroupController.RequestBuilder.EntityRequest<T>
        where T : Vertex, ISelmelixGroup
    {
        internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
            : base(id, torrinixGraphClient, allocator)
        {
        }

        /// <summary>
        /// Deletes the group, refusing the default group. An unsuccessful response is rethrown as
        /// RequestException, so the method either returns true or throws.
        /// </summary>
        public async Task<bool> RemoveAsync(CancellationToken cancellationToken = default)
        {
            using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
            try
            {
                //We need to check the priviledge from the controller not the actor.
                await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                // Runs after the controller is fetched. If it throws, await using still disposes
                // the controller.
                await EnsureNotDefaultGroupAsync(cancellationToken);
                // Must be set before HandleRequestAsync, because OnRemoveGroupAsync returns false
                // while this field is null.
                controller.connectedResponseMessage = controller.Context.ConnectedResponse;
                var request = new RemoveGroupRequestMessage(
                    controller.Context.ConnectedResponse, controller.Id, new GroupRequest(Id));

                var response = await controller.HandleRequestAsync(request, controller.OnRemoveGroupAsync,
                    BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                if (response.Succeeded())
                {
                    return true;
                }

                // Also reached when the handler returned a plain false, for example when a device
                // could not be unpaired, not only for exceptions.
                throw RequestException.ForError(response.Error);
            }
            catch (Exception exception)
            {
                operation.TrackException(exception);
                throw;
            }
        }

        /// <summary>
        /// Validates the new name and default flag, then persists through the controller. It
        /// returns the handler's boolean, so an error response yields false instead of an
        /// exception.
        /// </summary>
        public async Task<bool> UpdateAsync(ISelmelixGroup updatedGroup, CancellationToken cancellationToken = default)
        {
            using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
            try
            {
                await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                await EnsureGroupUpdateAsync(updatedGroup, cancellationToken);
                var request = new UpdateGroupRequestMessage(
                    controller.Context.ConnectedResponse, controller.Id,
                    new AddSelmelixGroupRequest(updatedGroup));

                var response = await controller.HandleRequestAsync(request, controller.OnUpdateGroupAsync,
                    BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                // Unlike RemoveAsync, Error is not inspected here.
                return response.Result;
            }
            catch (Exception exception)
            {
                operation.TrackException(exception);
                throw;
            }
        }

        /// <summary>
        /// Reads the stored group and hands the guard its IsDefault flag, with null treated as
        /// false.
        /// </summary>
        private async Task EnsureNotDefaultGroupAsync(CancellationToken cancellationToken)
        {
            var referenceGroup = await TorrinixGraphClient.Groups[Id].Request().GetAsync(cancellationToken)
                .ConfigureAwait(false);
            Guard.Throw.InvalidOperationException(referenceGroup.IsDefault.GetValueOrDefault(),
                Strings.InvalidOperationException_DefaultGroupCannotBeDeleted);
        }

        /// <summary>
        /// Enforces two rules. No other group may already have the new name (exact string
        /// equality), and the default flag may not change. Example: stored true with new false is
        /// refused, stored false or null with new true is refused, and equal flags pass.
        /// </summary>
        private async Task EnsureGroupUpdateAsync(ISelmelixGroup newGroupDefinition, CancellationToken cancellationToken)
        {
            // g.Id != Id leaves out the group itself, so keeping its current name passes.
            var groupMatchName = await TorrinixGraphClient.Groups.Request()
                .SingleOrDefault(g => g.Name == newGroupDefinition.Name && g.Id != Id).GetAsync(cancellationToken)
                .ConfigureAwait(false);

            Guard.Throw.ArgumentException(groupMatchName is not null, Strings.ArgumentException_DuplicateGroupName,
                nameof(ISelmelixGroup.Name));

            var originalGroup = await TorrinixGraphClient.Groups[Id].Request().GetAsync(cancellationToken)
                .ConfigureAwait(false);

            // The default group always remains the default group.
            if (originalGroup.IsDefault.GetValueOrDefault())
            {
                // For the default group, only a new definition that is also default passes.
                Guard.Throw.InvalidOperationException(!newGroupDefinition.IsDefault.GetValueOrDefault(),
                    Strings.InvalidOperationException_IsDefaultFlagCannotBeChanged);
                return;
            }

            // For a non-default group, the new definition may not claim to be the default.
            Guard.Throw.InvalidOperationException(newGroupDefinition.IsDefault.GetValueOrDefault(),
                Strings.InvalidOperationException_IsDefaultFlagCannotBeChanged);
        }

        /// <summary>
        /// Factory handed to SafeGetControllerAsync. It loads this group's controller with no
        /// cancellation token, so the caller's token does not cancel the fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private Task<SelmelixGroupController> GetControllerAsync()
        {
            return TorrinixGraphClient.Groups[Id].Controller().GetAsync(default);
        }
    }

    /// <summary>
    /// Holds one id. Request() passes it on as the principal id, while the indexer passes the given
    /// id as actorId and the stored id as principalId.
    /// </summary>
    public class RoleCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal RoleCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        public PrincipalMemberRequestBuider this[Guid id] => new(id, controllerId, torrinixGraphClient);

        public PrincipalMemberCollectionRequestBuider Request()
        {
            return new PrincipalMemberCollectionRequestBuider(controllerId, torrinixGraphClient);
        }

        public record PrincipalMemberCollectionRequestBuider
        {
            /// <summary>
            /// Keyed by principal-side discriminators (Principals.Edges) because the edges read
            /// here come from the principal's partition.
            /// </summary>
            private static readonly
                Dictionary<string, RoleQualifier> RoleQualifierForRole = new()
                {
                    [GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Administrator>()] =
                        RoleQualifier.Administrator,
                    [GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Contributor>()] =
                        RoleQualifier.Contributor,
                    [GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Reader>()] = RoleQualifier.Reader,
                    [GraphTypeExtensions.DiscriminatorForType<Principals.Edges.ValidUser>()] =
                        RoleQualifier.ValidUser,
                };

            private readonly Guid principalId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal PrincipalMemberCollectionRequestBuider(Guid principalId, TorrinixGraphClient torrinixGraphClient)
            {
                this.principalId = principalId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Lists the groups a principal holds roles in, one GroupRole of group id and qualifier
            /// per edge. The Select is lazy, so an unmapped relationship throws
            /// KeyNotFoundException only when the result is enumerated.
            /// </summary>
            public async Task<IEnumerable<IGroupRole>> GetGroupRolesAsync(CancellationToken cancellationToken = default)
            {
                return (await torrinixGraphClient
                        .Principals[principalId].Actors.Request().OfType<SelmelixGroup>()
                        .ResolveAsync(cancellationToken).ConfigureAwait(false))
                    .Select(e => new GroupRole(e.SubjectId, RoleQualifierForRole[e.Relationship]));
            }
        }

        public record PrincipalMemberRequestBuider
        {
            /// <summary>
            /// Keyed by group-side discriminators to match edges resolved from the actor's
            /// partition.
            /// </summary>
            private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole = new()
            {
                [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Administrator>()] = RoleQualifier.Administrator,
                [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Contributor>()] = RoleQualifier.Contributor,
                [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Reader>()] = RoleQualifier.Reader,
                [GraphTypeExtensions.DiscriminatorForType<Actors.Edges.ValidUser>()] = RoleQualifier.ValidUser,
            };

            private readonly Guid actorId;
            private readonly Guid principalId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal PrincipalMemberRequestBuider(Guid actorId, Guid principalId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.principalId = principalId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Resolves the actor's principal edges whose SinkId is this principal. A principal
            /// holding two roles yields two qualifiers, mapped lazily on enumeration.
            /// </summary>
            public async Task<IEnumerable<RoleQualifier>> GetRolesAsync(CancellationToken cancellationToken = default)
            {
                var roles = await torrinixGraphClient.Actors[actorId].Principals.Request()
                    .ResolveAsync(e => e.SinkId == principalId, cancellationToken).ConfigureAwait(false);
                return roles.Select(e => RoleQualifierForRole[e.Relationship]);
            }
        }
    }

    public sealed partial class DeviceCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Reads device entities over this group's device edges. Controller() below uses the same
        /// edges but yields device controllers.
        /// </summary>
        public CollectionRequest<EdgeDevice> Request()
        {
            return new CollectionRequest<EdgeDevice>(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);
        }

        internal CollectionRequest<EdgeDeviceController> Controller()
        {
            return new CollectionRequest<EdgeDeviceController>(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);
        }

        public partial record CollectionRequest<T> : EdgeCollectionRequest<Device, T, CollectionRequest<T>>
            where T : Vertex, IEdgeDevice
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }

            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<Device, bool>> edgeExpression)
                : base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

            private static readonly Expression<Func<Device, bool>> IsValidRelationship;

            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <summary>
            /// Narrows the query to one concrete device type by filtering on RelatedPartitionKey
            /// equal to TOut's discriminator. Example: OfType&lt;SelmelixDevice&gt;() keeps only
            /// edges whose related type is the SelmelixDevice discriminator.
            /// </summary>
            public new CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice
            {
                return new CollectionRequest<TOut>(
                    ControllerId,
                    TorrinixGraphClient,
                    new ResourceAllocator<TOut>(TransformOut<TOut>),
                    device => device.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType(ValidateType<TOut>()));
            }

            /// <summary>
            /// Pairs a device through OnAddSelmelixAsync. Returns true or throws a RequestException
            /// built from the response error.
            /// </summary>
            public async Task<bool> AddAsync(Guid deviceId, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var request = new AddSelmelixRequestMessage(
                        controller.Context.ConnectedResponse, controller.Id, new SelmelixRequest(deviceId));

                    var response = await controller.HandleRequestAsync(request, controller.OnAddSelmelixAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if (response.Succeeded())
                    {
                        return true;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Unpairs a device through OnRemoveSelmelixAsync, using the same true-or-throw
            /// contract as AddAsync.
            /// </summary>
            public async Task<bool> RemoveAsync(Guid deviceId, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var request = new RemoveSelmelixRequestMessage(
                        controller.Context.ConnectedResponse, controller.Id, new SelmelixRequest(deviceId));

                    var response = await controller.HandleRequestAsync(request, controller.OnRemoveSelmelixAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if (response.Succeeded())
                    {
                        return true;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Reads one page of Selmelix devices linked to this group, filtered by filter.GetQuery
            /// and sorted by SerialNumber. When the group has no device edges, an empty page
            /// without a continuation token is returned.
            /// </summary>
            public async Task<PagedResult<SelmelixDevice>> GetPagedResultAsync(SelmelixListFilter filter,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                // Only an explicit true selects descending order; null or false give ascending.
                var inDescOrder = filter.InDescOrder is not null && filter.InDescOrder == true;

                try
                {
                    var edges = await ResolveEdgesAsync(cancellationToken).ConfigureAwait(false);

                    if (edges.Count > 0)
                    {
                        PagedResult<SelmelixDevice> pageResult = null;

                        // Edges are grouped by partition key and a paged vertex query is prepared
                        // per group, each with the quoted ids of its own group. Because Select is
                        // lazy, First() starts and awaits only the first group's query.
                        pageResult = await edges.GroupBy(n => n.PartitionKey)
                            .Select(partition =>
                                TorrinixGraphClient.TorrinixGraph.ExecutePagedQueryAsync(
                                    GraphContainer.Vertices,
                                    filter.GetQuery(BuildSubjectSet(partition)), partition.Key, filter.PageSize,
                                    jsonElement => new SelmelixDevice(jsonElement),
                                    filter.ContinuationToken, cancellationToken)).First();

                        // Sorting runs after the page is fetched, so it orders items within this
                        // page only. The continuation token is passed through unchanged.
                        var results = inDescOrder
                            ? pageResult.Results.OrderByDescending(d => d.SerialNumber).ToList()
                            : pageResult.Results.OrderBy(d => d.SerialNumber).ToList();

                        return new PagedResult<SelmelixDevice>(results, pageResult.ContinuationToken);
                    }

                    return new PagedResult<SelmelixDevice>(new List<SelmelixDevice>());
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }



            /// <summary>
            /// Abstract types are rejected because they have no single discriminator to filter on.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TDevice>()
            {
                var type = typeof(TDevice);
                Guard.Throw.ArgumentException(type.IsAbstract, "Abstract type resolution is not currently supported.");
                return type;
            }

            /// <summary>
            /// Loads the group controller with no cancellation token.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixGroupController> GetControllerAsync()
            {
                return TorrinixGraphClient.Groups[ControllerId].Controller().GetAsync(default);
            }

            /// <summary>
            /// An allocator result that is not a TOut becomes null through the as cast, and the
            /// verify check reports it with TOut's name.
            /// </summary>
            private TOut TransformOut<TOut>(JsonElement element) where TOut : EdgeDevice
            {
                return Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name);
            }

            /// <summary>
            /// Example: nodes with SubjectIds a and b give "'a','b'". The ids are inserted into the
            /// query text, not passed as parameters.
            /// </summary>
            internal static string BuildSubjectSet(IEnumerable<Node> values)
            {
                return string.Join(",", values.Select(v => $"'{v.SubjectId}'"));
            }
        }
    }

    public sealed partial class PrincipalCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        internal PrincipalCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Reads principal entities over this group's role edges, filtered to the four role
        /// relationships.
        /// </summary>
        public CollectionRequest<TorrinixPrincipal> Request()
        {
            return new CollectionRequest<TorrinixPrincipal>(controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);
        }

        public partial record CollectionRequest<T> : EdgeCollectionRequest<ActorRole, T, CollectionRequest<T>>
            where T : Vertex, ITorrinixPrincipal
        {
            /// <summary>
            /// This constructor applies the IsInRole filter. The second constructor replaces that
            /// filter entirely, as OfType does.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator, IsInRole) { }

            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<ActorRole, bool>> edgeExpression)
                : base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

            /// <summary>
            /// OR over the four group-side role discriminators. Any other edge kind in the group's
            /// partition is excluded.
            /// </summary>
            private static readonly Expression<Func<ActorRole, bool>>
                IsInRole = e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Administrator>() ||
                                e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Contributor>() ||
                                e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Reader>() ||
                                e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.Edges.ValidUser>();

            /// <summary>
            /// Edge factories built once per closed generic type. BuildEdges calls each with the
            /// edge id, the related type, the principal id and the group id, in that order.
            /// </summary>
            private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Administrator>
                CreateAdminIn = EdgeCollectionRequest.CreateInExpression<Principals.Edges.Administrator>();

            private static readonly
                Func<Guid, string, Guid, Guid, Actors.Edges.Administrator> CreateAdminOut =
                    EdgeCollectionRequest.CreateOutExpression<Actors.Edges.Administrator>();

            private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Contributor>
                CreateContributorIn = EdgeCollectionRequest.CreateInExpression<Principals.Edges.Contributor>();

            private static readonly Func<Guid, string, Guid, Guid, Actors.Edges.Contributor>
                CreateContributorOut = EdgeCollectionRequest.CreateOutExpression<Actors.Edges.Contributor>();


            private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Reader>
                CreateReaderIn = EdgeCollectionRequest.CreateInExpression<Principals.Edges.Reader>();

            private static readonly Func<Guid, string, Guid, Guid, Actors.Edges.Reader>
                CreateReaderOut = EdgeCollectionRequest.CreateOutExpression<Actors.Edges.Reader>();

            private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.ValidUser>
                CreateValidUserIn = EdgeCollectionRequest.CreateInExpression<Principals.Edges.ValidUser>();

            private static readonly Func<Guid, string, Guid, Guid, Actors.Edges.ValidUser>
                CreateValidUserOut = EdgeCollectionRequest.CreateOutExpression<Actors.Edges.ValidUser>();

            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <summary>
            /// The returned query filters only on the related type, without the IsInRole
            /// relationship filter. Example: OfType&lt;TorrinixUser&gt;() keeps edges whose related
            /// type is the TorrinixUser discriminator.
            /// </summary>
            public new CollectionRequest<TOut> OfType<TOut>() where TOut : TorrinixPrincipal
            {
                return new CollectionRequest<TOut>(
                    ControllerId,
                    TorrinixGraphClient,
                    new ResourceAllocator<TOut>(TransformOut<TOut>),
                    e => e.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType<TOut>());
            }


            /// <summary>
            /// Builds a map from qualifier to principals for this group. Loaded principals are
            /// matched to edges by SubjectId, and edges without a loaded principal are skipped. A
            /// role whose edges match no principal maps to an empty set, and roles without edges
            /// are absent.
            /// </summary>
            public async Task<Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>>
                GetByRoleAsync(CancellationToken cancellationToken = default)
            {
                var principalsByRole = new Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>();
                var principals = await base.GetAsync(cancellationToken).ConfigureAwait(false);
                var ids = await ResolveEdgesAsync(cancellationToken)
                    .ConfigureAwait(false);

                foreach (var roleList in ids.GroupBy(e => e.Relationship))
                {
                    var principalsForRoleQualifier = ImmutableHashSet.CreateBuilder<TorrinixPrincipal>();
                    // Uses the outer class's group-side map, so an unknown relationship throws
                    // KeyNotFoundException.
                    var roleQualifier = RoleQualifierForRoleType[roleList.Key];

                    foreach (var principal in roleList)
                    {
                        var foundPrincipal = principals.FirstOrDefault(u => u.Id == principal.SubjectId);

                        if (foundPrincipal is not null)
                        {
                            if (foundPrincipal is TorrinixPrincipal torrinixPrincipal)
                            {
                                principalsForRoleQualifier.Add(torrinixPrincipal);
                            }
                        }
                    }

                    principalsByRole[roleQualifier] = principalsForRoleQualifier.ToImmutable();
                }

                return principalsByRole;
            }

            /// <summary>
            /// Runs the request through the controller pipeline with a no-op handler, and if there
            /// is no error, writes the edge pair here. Returns the AddAsync result.
            /// </summary>
            public async Task<bool> AddPrincipalToRoleAsync(RoleQualifier roleQualifier, ITorrinixPrincipal principal, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var roleRequest = new RoleRequest(principal.Id, roleQualifier);
                    var request = new AddToRoleRequestMessage(
                        controller.Context.ConnectedResponse, ControllerId, roleRequest);
                    var response = await controller.HandleRequestAsync(request,
                        controller.OnAddPrincipalToRoleAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if (response.Error is not null)
                    {
                        throw RequestException.ForError(response.Error);
                    }
                    // The out edge records the principal's type, and the in edge records the group
                    // controller's type.
                    var (outEdge, inEdge) = BuildEdges(roleQualifier, principal.Id, principal.Type, controller.Type);

                    return await TorrinixGraphClient.Edges.AddAsync(outEdge, inEdge, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Builds the edge pair for a role. The in edge reuses outEdge.Id so both halves share
            /// one identifier. Any qualifier other than the four handled throws ArgumentException.
            /// </summary>
            private (EdgeOut outEdge, EdgeIn inEdge) BuildEdges(RoleQualifier roleQualifier, Guid principalId, string principalType, string controllerType)
            {
                EdgeOut outEdge = null!;
                EdgeIn inEdge = null!;
                switch (roleQualifier)
                {
                    case RoleQualifier.Administrator:
                        outEdge = CreateAdminOut(Guid.NewGuid(), principalType, principalId, ControllerId);
                        inEdge = CreateAdminIn(outEdge.Id, controllerType, principalId, ControllerId);
                        break;
                    case RoleQualifier.Contributor:
                        outEdge = CreateContributorOut(Guid.NewGuid(), principalType, principalId, ControllerId);
                        inEdge = CreateContributorIn(outEdge.Id, controllerType, principalId, ControllerId);
                        break;
                    case RoleQualifier.Reader:
                        outEdge = CreateReaderOut(Guid.NewGuid(), principalType, principalId, ControllerId);
                        inEdge = CreateReaderIn(outEdge.Id, controllerType, principalId, ControllerId);
                        break;
                    case RoleQualifier.ValidUser:
                        outEdge = CreateValidUserOut(Guid.NewGuid(), principalType, principalId, ControllerId);
                        inEdge = CreateValidUserIn(outEdge.Id, controllerType, principalId, ControllerId);
                        break;
                    default:
                        throw new ArgumentException("RoleQuailified invalid");
                }
                return (outEdge, inEdge);
            }

            /// <summary>
            /// Same flow as AddPrincipalToRoleAsync but takes a bare id and always records the
            /// related type as TorrinixUser. GetOrAddManufacturingGroupAsync uses it for the owner
            /// and the administrators.
            /// </summary>
            public async Task<bool> AddUserToRoleAsync(RoleQualifier roleQualifier, Guid userId,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixGroupController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var roleRequest = new RoleRequest(userId, roleQualifier);
                    var request = new AddToRoleRequestMessage(
                        controller.Context.ConnectedResponse, ControllerId, roleRequest);
                    var response = await controller.HandleRequestAsync(request,
                        controller.OnAddPrincipalToRoleAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if (response.Error is not null)
                    {
                        throw RequestException.ForError(response.Error);
                    }
                    var (outEdge, inEdge) = BuildEdges(roleQualifier, userId,
                        GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(), controller.Type);

                    return await TorrinixGraphClient.Edges.AddAsync(outEdge, inEdge, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Delegates to the id overload. Telemetry is recorded under VirtualActorController.
            /// </summary>
            public async Task<bool> RemovePrincipalFromRoleAsync(RoleQualifier roleQualifier,
                ITorrinixPrincipal principal, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<VirtualActorController>();
                try
                {
                    return await RemovePrincipalFromRoleAsync(roleQualifier, principal.Id, cancellationToken);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Counts Administrator edges among this request's resolved edges. Example: one admin
            /// edge gives true, while zero or two give false.
            /// </summary>
            private async Task<bool> HasGroupOnlyOneAdminAsync(CancellationToken cancellationToken)
            {
                var currentAdmins = await ResolveEdgesAsync(cancellationToken)
                    .ConfigureAwait(false);
                var adminCount = currentAdmins.Count(e =>
                    e.Relationship == GraphTypeExtensions.DiscriminatorForType<Actors.Edges.Administrator>());

                return adminCount == 1;
            }

            /// <summary>
            /// Removes a role through OnRemovePrincipalFromRoleAsync in the controller pipeline.
            /// Before that, removing an Administrator is refused when exactly one Administrator
            /// edge exists, whichever principal is named.
            /// </summary>
            public async Task<bool> RemovePrincipalFromRoleAsync(RoleQualifier roleQualifier, Guid principalId,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<VirtualActorController>();
                try
                {
                    if (roleQualifier == RoleQualifier.Administrator)
                    {
                        if (await HasGroupOnlyOneAdminAsync(cancellationToken))
                        {
                            throw new InvalidOperationException(Strings.InvalidOperationException_CannotRemoveLastAdmin);
                        }
                    }

                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var roleRequest = new RoleRequest(principalId, roleQualifier);
                    var request = new RemoveFromRoleRequestMessage(
                        controller.Context.ConnectedResponse, ControllerId, roleRequest);
                    var response = await controller.HandleRequestAsync(request,
                        controller.OnRemovePrincipalFromRoleAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    if (response.Error is not null)
                    {
                        throw RequestException.ForError(response.Error);
                    }

                    // Returns true whenever the response carries no error; the response Result is
                    // not read.
                    return true;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixGroupController> GetControllerAsync()
            {
                // Loads the group controller with no cancellation token.
                return TorrinixGraphClient.Groups[ControllerId].Controller().GetAsync(default);
            }

            private TOut TransformOut<TOut>(JsonElement element) where TOut : TorrinixPrincipal
            {
                // A principal that is not a TOut becomes null through the as cast, and the verify
                // check reports it with TOut's name.
                return Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name);
            }
        }
    }
}
