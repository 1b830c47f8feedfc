/*
 * Hosts the graph vertex for a tariff management actor and serves its reset, resource-cleanup and
 * removal requests, along with the builders that callers use to reach it. Reset and cleanup are
 * handed straight to the context's IRequestForwarder. Removal runs in a fixed order inside
 * TariffManagementRequest.RemoveAsync: it loads the controller, stores the connected response on
 * it, runs cleanup, then removes every principal's role edges before deleting the vertex.
 * CollectionRequest.AddAsync creates a new vertex and immediately resets it. The three static maps
 * translate between role relationship discriminators and RoleQualifier so that edges found on
 * either side can be matched back to a role.
 */
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Actors.Tariffs.Requests;
using RemoveFromRoleRequestMessage = Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage;
using RoleRequest = Torrinix.Actors.Tariffs.Requests.RoleRequest;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using static Torrinix.Graph.CollectionRequest;
using JsonElement = System.Text.Json.JsonElement;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Torrinix.Actors.Tariffs;

public sealed record TariffManagementController : VirtualActorController, ITariffManagement
{
    /// <summary>
    /// Turns the relationship discriminator on a resolved principal edge back into its role.
    /// OnRemoveTariffManagementAsync indexes this map directly, so a relationship outside these
    /// four raises KeyNotFoundException inside its try block, and that method returns a failure
    /// response instead of throwing.
    /// </summary>
    private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRoleType =
        new()
        {
            [GraphTypeExtensions.DiscriminatorForType<Administrator>()] = RoleQualifier.Administrator,
            [GraphTypeExtensions.DiscriminatorForType<Contributor>()] = RoleQualifier.Contributor,
            [GraphTypeExtensions.DiscriminatorForType<Reader>()] = RoleQualifier.Reader,
            [GraphTypeExtensions.DiscriminatorForType<ValidUser>()] = RoleQualifier.ValidUser
        };

    /// <summary>
    /// Relationship value of the edge stored in the controller's own partition that points to a
    /// principal, looked up per role when deleting that edge.
    /// </summary>
    private static readonly Dictionary<RoleQualifier, string> OutEdgeDescriminatorForRoleQualifier = new()
    {
        [RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Administrator>(),
        [RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Contributor>(),
        [RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Reader>(),
        [RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<ValidUser>()
    };

    /// <summary>
    /// Relationship value of the matching edge stored in the principal's partition that points back
    /// to this controller, built from the Principals.Edges role types rather than the unqualified
    /// ones used above.
    /// </summary>
    private static readonly Dictionary<RoleQualifier, string> InEdgeDescriminatorForRoleQualifier = new()
    {
        [RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Administrator>(),
        [RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Contributor>(),
        [RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Reader>(),
        [RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.ValidUser>()
    };

    /// <summary>
    /// Set by RemoveAsync just before the removal handler runs; each per-principal removal message
    /// reuses it. While it is null, OnRemoveTariffManagementAsync returns false without touching
    /// anything.
    /// </summary>
    private ConnectedResponseMessage? connectedResponseMessage;

    /// <summary>
    /// Finds the paired edges that link this controller and one principal in a given role, then
    /// deletes both in a single RemoveAsync call. If either query returns nothing, First() throws,
    /// so a missing edge surfaces as an exception rather than a false result.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemovePrincipalFromRoleAsync(
        RemoveFromRoleRequestMessage message,
        CancellationToken cancellationToken)
    {
        var request = message.Request;

        // Queried under the controller's Id, this selects the edge whose rid is the principal and
        // whose relationship is the role's out-edge discriminator.
        var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync<EdgeOut>(new QuerySpec(
                    "SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
                    new[] { new QuerySpecParameter("@rid", request.PrincipalId.ToString()),
                    new QuerySpecParameter("@relationship", OutEdgeDescriminatorForRoleQualifier[request.Role]) }),
                Id.ToString(), json => EdgeOutJsonSerializer.GetEdgeOut(json),
                cancellationToken: cancellationToken)
            .ConfigureAwait(false);

        // The mirror query runs under the principal's id, matching rid against this controller's
        // Id and the role's in-edge discriminator.
        var inEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync<EdgeIn>(new QuerySpec(
                    "SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
                    new[] { new QuerySpecParameter("@rid", Id.ToString()),
                    new QuerySpecParameter("@relationship", InEdgeDescriminatorForRoleQualifier[request.Role]) }),
                request.PrincipalId.ToString(), json => EdgeInJsonSerializer.GetEdgeIn(json),
                cancellationToken: cancellationToken)
            .ConfigureAwait(false);

        await TorrinixGraphClient.Edges
            .RemoveAsync(outEdge.First(), inEdge.First(), cancellationToken)
            .ConfigureAwait(false);

        return new BooleanResponseMessage(message, true);
    }

    /// <summary>
    /// Reset has no local logic: the message is passed on through NextAsync with a null second
    /// argument, and any exception is tracked and turned into a failed BooleanResponseMessage.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnResetAsync(ResetTariffManagementRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TariffManagementController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<ResetTariffManagementRequestMessage, BooleanResponseMessage>(message, null,
                    cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message,
                RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Strips every principal from its role on this tariff management and only then deletes the
    /// vertex. Exceptions, including those from the role removals, become a failed response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveTariffManagementAsync(
        RemoveTariffManagementRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TariffManagementController>();
        try
        {
            if (connectedResponseMessage == null)
            {
                return new BooleanResponseMessage(message, false);
            }

            // Principals are resolved for the id carried in the request, not from this instance's
            // Id; RemoveAsync passes the builder's own Id.
            var nodes = await TorrinixGraphClient.TariffManagements[message.Request.Id].Principals.Request()
                .ResolveAsync(cancellationToken).ConfigureAwait(false);

            // Every role removal starts at once and Task.WhenAll waits for all of them. One false
            // result leaves the vertex in place. Removals that already finished are not rolled
            // back.
            if ((await Task.WhenAll(nodes
                    .Select(p => RemovePrincipalFromRoleAsync(p.SubjectId, RoleQualifierForRoleType[p.Relationship]))))
                .Contains(false))
            {
                return new BooleanResponseMessage(message, false);
            }

            // Reached only after every principal's edges are gone, so no role edges point at a
            // deleted vertex.
            await TorrinixGraphClient.TorrinixGraph.RemoveVertexAsync(this, cancellationToken);

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message,
                RequestException.FromException(e));
        }

        // Wraps one principal and role in a RemoveFromRoleRequestMessage built from the stored
        // connected response, and reduces the handler's reply to its Result flag.
        async Task<bool> RemovePrincipalFromRoleAsync(Guid principalId, RoleQualifier role)
        {
            return (await OnRemovePrincipalFromRoleAsync(
                    new RemoveFromRoleRequestMessage(connectedResponseMessage, Id, new RoleRequest(principalId, role)),
                    cancellationToken))
                .Result;
        }
    }

    /// <summary>
    /// Cleanup is forwarded unchanged, like reset, with exceptions tracked and returned as a failed
    /// response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnCleanResourcesAsync(CleanGrainResourcesRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TariffManagementController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<CleanGrainResourcesRequestMessage, BooleanResponseMessage>(message, null,
                    cancellationToken);
        }
        catch (Exception e)
        {
            operation.TrackException(e);
            return BooleanResponseMessage.ForException(message,
                RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Binds through the base class and then returns this controller as the bound vertex.
    /// </summary>
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient,
        CancellationToken cancellationToken)

    {
        await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

        return this;
    }

    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage,
        CancellationToken cancellationToken)
    {
        return await base.OnRequestAsync(requestMessage, cancellationToken);
    }

    /// <summary>
    /// Reads the base fields and then executionTimeUTC; ToJson writes the same property name, so
    /// the two must stay in step to round-trip.
    /// </summary>
    internal TariffManagementController(JsonElement json) : base(json)
    {
        ExecutionTimeUTC = json.GetString("executionTimeUTC");
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteString("executionTimeUTC", ExecutionTimeUTC);
    }

    /// <summary>
    /// A fixed type string, serialized under the name "pk" for both JSON and XML.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Tariffs/TariffManagement";

    /// <summary>
    ///     Time of execution.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("executionTimeUTC")]
    [XmlElement("executionTimeUTC")]
    public string ExecutionTimeUTC { get; init; }

    /// <summary>
    /// Builds requests for the principals attached to one controller id. Results are deserialized
    /// with TorrinixPrincipalJsonSerializer.
    /// </summary>
    public sealed class PrincipalCollectionRequestBuilder
    {
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal PrincipalCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        public CollectionRequest<TorrinixPrincipal> Request()
        {
            return new CollectionRequest<TorrinixPrincipal>(controllerId, torrinixGraphClient,
                TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);
        }

        private static readonly Expression<Func<Edges.ActorRole, bool>> IsInRole =
            e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Administrator>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Contributor>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Reader>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<ValidUser>();

        /// <summary>
        /// Edge-based collection request over ActorRole edges, restricted to vertex types that
        /// implement ITorrinixPrincipal.
        /// </summary>
        public record CollectionRequest<T> : EdgeCollectionRequest<Edges.ActorRole,
            T,
            CollectionRequest<T>>
            where T : Vertex, ITorrinixPrincipal
        {
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator) { }
        }
    }

    /// <summary>
    /// Entry point for tariff management vertices in general: the indexer returns a builder for one
    /// id, and Request returns the collection request that can add new ones.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        public RequestBuilder this[Guid id] =>
            new(id, TorrinixGraphClient);

        public CollectionRequest Request()
        {
            return new CollectionRequest(TorrinixGraphClient);
        }

        public sealed record CollectionRequest : VertexCollectionRequest<TariffManagement,
            CollectionRequest>
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient,
                TariffManagementJsonSerializer.GetTariffManagement)
            {
            }

            /// <summary>
            /// The new vertex gets a fresh Guid and the context's account id, and is stored through
            /// the base AddAsync. A reset is then sent through the ordinary request path. If the
            /// reset reports false, InvalidOperationException is thrown, but the vertex that was
            /// already added is not removed.
            /// </summary>
            public async Task<TariffManagement> AddAsync(TariffManagementDefinition tariffManagementDefinition)
            {
                var tariffManagement = new TariffManagement(
                    tariffManagementDefinition.ExecutionTimeUTC,
                    Guid.NewGuid(), tariffManagementDefinition.Name,
                    TorrinixGraphClient.TorrinixContext.AccountId, tariffManagementDefinition.Description);

                var tariffResult = await AddAsync(tariffManagement);

                if (!await TorrinixGraphClient.TariffManagements[tariffResult.Id].Request().ResetAsync(
                        new ResetTariffManagementRequest())
                    .ConfigureAwait(false))
                {
                    throw new InvalidOperationException("Reset of the tariff management failed.");
                }

                return tariffResult;
            }
        }
    }

    public sealed record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Created lazily on first access and reused for the lifetime of this builder.
        /// </summary>
        private PrincipalCollectionRequestBuilder? principals;

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId,
            torrinixGraphClient)
        {
        }

        /// <summary>
        ///     Gets the Principals property.
        /// </summary>
        public PrincipalCollectionRequestBuilder Principals
        {
            get => principals ??= new PrincipalCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        }

        public TariffManagementRequest<TariffManagement> Request()
        {
            return new TariffManagementRequest<TariffManagement>(ControllerId, TorrinixGraphClient,
                TariffManagementJsonSerializer.GetTariffManagement);
        }

        /// <summary>
        /// Deserializes into the controller type itself, so the request methods below can invoke
        /// its private handlers directly.
        /// </summary>
        internal TariffManagementRequest<TariffManagementController> Controller()
        {
            return new TariffManagementRequest<TariffManagementController>(ControllerId, TorrinixGraphClient,
                TariffManagementJsonSerializer.GetTariffManagementController);
        }

        /// <summary>
        /// Per-entity request that either returns the plain TariffManagement or the controller. Its
        /// Reset and Remove operations always load the controller through GetControllerAsync.
        /// </summary>
        public sealed record TariffManagementRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ITariffManagement
        {
            internal TariffManagementRequest(Guid id, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Loads the controller, runs OnResetAsync through HandleRequestAsync with ForException
            /// as the failure factory, and returns the response's Result. The controller is
            /// disposed when the method leaves. Exceptions are tracked and rethrown.
            /// </summary>
            public async Task<bool> ResetAsync(IResetTariffManagementRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TariffManagementController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync);
                    return (await controller!.HandleRequestAsync(
                            new ResetTariffManagementRequestMessage(controller.Context.ConnectedResponse,
                                controller.Id, message),
                            controller.OnResetAsync, BooleanResponseMessage.ForException, cancellationToken))
                        .Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Removal needs three steps in this order: store the connected response on the
            /// controller, run cleanup, then run the removal handler. A failed removal response is
            /// rethrown as a RequestException, so callers only ever see true or an exception.
            /// </summary>
            public async Task<bool> RemoveAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TariffManagementController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // This must come before the removal handler, which returns false while the
                    // field is still null.
                    controller!.connectedResponseMessage = controller.Context.ConnectedResponse;

                    // The cleanup response is not inspected, so removal goes ahead even if cleanup
                    // reports failure.
                    await controller
                        .HandleRequestAsync(
                            new CleanGrainResourcesRequestMessage(controller.Context.ConnectedResponse, controller.Id),
                            controller.OnCleanResourcesAsync, BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    var booleanResponseMessage = await controller
                        .HandleRequestAsync(
                            new RemoveTariffManagementRequestMessage(controller.Context.ConnectedResponse,
                                controller.Id,
                                new RemoveTariffManagementRequest(Id)), controller.OnRemoveTariffManagementAsync,
                            BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    // With Succeeded() false, Error is expected to be set, and it is rethrown
                    // through RequestException.ForError.
                    if (!booleanResponseMessage.Succeeded())
                    {
                        throw RequestException.ForError(booleanResponseMessage.Error!);
                    }

                    return true;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Resolves the controller for this Id through the client's TariffManagements indexer.
            /// It is passed to SafeGetControllerAsync as a delegate.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TariffManagementController> GetControllerAsync()
            {
                return TorrinixGraphClient.TariffManagements[Id].Controller().GetAsync();
            }
        }
    }
}
