/*
 * Builds the fluent request builders used to reach principals in the graph, and carries each
 * principal's tenant id through JSON. A caller starts from the client's principal collection,
 * indexes one principal by id, and walks from there to its related actors, edge devices, groups or
 * support companies. The builders hold only ids and the client, and they create request objects on
 * demand. Requests for related resources select edges by one of four role relationships, which
 * OfType can narrow to one concrete type. The public async operations record any exception on a
 * telemetry operation and then rethrow it.
 */
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Actors;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals.Edges;
using Torrinix.Principals.Groups;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.Technicians;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;
using ActorEdges = Torrinix.Actors.Edges;

namespace Torrinix.Principals;
/// <summary>
/// Base entity for serializable primary Torrinix Entities that support identity and authorization
/// </summary>
public abstract partial record TorrinixPrincipalController : VertexController, ITorrinixPrincipal
{
    #region De/Constructors

    /// <summary>
    /// Restores the base vertex state from JSON, then reads the tenant id from the "tid" property.
    /// ToJson writes the same key, so the two must stay in step for a round trip to work.
    /// </summary>
    protected TorrinixPrincipalController(JsonElement json) : base(json)
    {
        TenantId = json.GetGuid("tid");
    }

    /// <summary>
    /// Writes the base vertex properties first and appends "tid" last, which mirrors the
    /// constructor that reads the same key.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteGuid("tid", TenantId);
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// The System.Text.Json name and the XmlSerializer element both use "tid", the key the manual
    /// reader and writer use, so every serialization path agrees on the name.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("tid")]
    [XmlElement("tid")]
    public Guid TenantId { get; init; }

    #endregion /Public Properties
    
    #region Virtual Actor Endpoints

    /// <summary>
    /// Handler that EchoGrainAsync passes to HandleRequestAsync. It resolves the request forwarder
    /// from the client context on each call, hands the echo message to NextAsync, and returns
    /// whatever string response comes back.
    /// </summary>
    private protected async ValueTask<StringResponseMessage> OnEchoAsync(
        GrainEchoRequestMessage requestMessage, CancellationToken cancellationToken)
    {
        return await TorrinixGraphClient.TorrinixContext
            .GetRequiredService<IRequestForwarder>()
            .NextAsync<GrainEchoRequestMessage, StringResponseMessage>(requestMessage, cancellationToken: cancellationToken);
    }

    #endregion /Virtual Actor Endpoints

    #region RequestBuilders

    #region RequestBuilder

    /// <summary>
    /// RequestBuilder for navigating paths on a single <see cref="TorrinixPrincipal"/>
    /// </summary>
    /// <param name="controllerId"><see cref="Vertex.Id"/></param>
    /// <param name="torrinixGraphClient"><see cref="TorrinixGraphClient"/></param>
    public record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Stores only the principal id and the client; each navigation property below builds its
        /// own builder lazily.
        /// </summary>
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            : base(controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// RequestBuilder for requesting the related <see cref="VirtualActorController"/>
        /// </summary>
        public VirtualActorCollectionRequestBuilder Actors
            => virtualactors ??= new VirtualActorCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Created on the first read of Actors and reused afterwards on this builder. A builder
        /// obtained fresh from the collection indexer starts with an empty cache.
        /// </summary>
        private VirtualActorCollectionRequestBuilder? virtualactors;

        /// <summary>
        /// RequestBuilder for requesting the related <see cref="EdgeDevice"/>s
        /// </summary>
        public EdgeDeviceCollectionRequestBuilder EdgeDevices
            => devices ??= new EdgeDeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Cache behind EdgeDevices, filled on first access.
        /// </summary>
        private EdgeDeviceCollectionRequestBuilder? devices;
        
        /// <summary>
        /// RequestBuilder for requesting the related <see cref="SelmelixGroupController"/>s
        /// </summary>
        public SelmelixGroupController.RoleCollectionRequestBuilder Groups
            => groups ??= new SelmelixGroupController.RoleCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Cache behind Groups, filled on first access.
        /// </summary>
        private SelmelixGroupController.RoleCollectionRequestBuilder? groups;
        
        /// <summary>
        /// RequestBuilder for requesting the related <see cref="SupportCompanyController"/>s
        /// </summary>
        public SupportCompanyController.RoleCollectionRequestBuilder SupportCompanies
            => supportCompanies ??= new SupportCompanyController.RoleCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// Cache behind SupportCompanies, filled on first access.
        /// </summary>
        private SupportCompanyController.RoleCollectionRequestBuilder? supportCompanies;

        /// <summary>
        /// Builds the principal as its data type through the serializer's principal allocator; new
        /// hides the base member with the same name.
        /// </summary>
        public new EntityRequest<TorrinixPrincipal> Request()
            => new(ControllerId, TorrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

        /// <summary>
        /// Internal twin of Request that allocates the controller type instead. EchoGrainAsync
        /// needs the controller because OnEchoAsync lives there.
        /// </summary>
        internal new EntityRequest<TorrinixPrincipalController> Controller()
            => new(ControllerId, TorrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

        #region Requests

        /// <summary>
        /// Returns a single resource from the source request
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public record EntityRequest<T> : VertexRequest<T>
            where T : Vertex, ITorrinixPrincipal

        {
            /// <summary>
            /// The allocator turns each returned JSON element into T; the base request keeps it
            /// together with the id and the client.
            /// </summary>
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Round-trips a message through the principal's handler. It loads this principal's
            /// controller, wraps the message with the connected response and this id, and lets
            /// HandleRequestAsync run OnEchoAsync, with StringResponseMessage.ForException supplied
            /// as the exception factory. EnsureSuccess is called on the response before its Result
            /// is returned.
            /// </summary>
            public async Task<string?> EchoGrainAsync(string message, CancellationToken cancellationToken = default)
            {
                // The operation stays open until the method exits. On failure the exception is
                // recorded on it, and the bare throw rethrows it with its original stack.
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixPrincipalController>();
                try
                {
                    var controller = await GetControllerAsync();
                    // The controller's own context supplies the connected response that is sent
                    // with the message.
                    var requestMessage = new GrainEchoRequestMessage(controller.Context.ConnectedResponse, Id, message);
                    var responseMessage = await controller
                        .HandleRequestAsync<GrainEchoRequestMessage, StringResponseMessage>(
                            requestMessage,
                            controller.OnEchoAsync,
                            StringResponseMessage.ForException,
                            cancellationToken: cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();
                    return responseMessage.Result;
                }
                catch(Exception ex)
                {
                    operation!.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Goes back through the client by id rather than using this request, because T may be
            /// the data type while the echo handler lives on the controller.
            /// </summary>
            private Task<TorrinixPrincipalController> GetControllerAsync()
                => TorrinixGraphClient.Principals[Id].Controller().GetAsync();
        }

        #endregion /Requests
    }

    #endregion /RequestBuilder

    #region CollectionRequestBuilder

    /// <summary>
    /// RequestBuilder for navigating the collection of <see cref="TorrinixPrincipal"/>s
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Root builder for all principals; it holds only the client.
        /// </summary>
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// RequestBuilder for requesting <see cref="TorrinixGroupController"/>s
        /// </summary>
        public TorrinixGroupController.CollectionRequestBuilder Groups
            => groups ??= new TorrinixGroupController.CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// Cache behind Groups, created on first access.
        /// </summary>
        private TorrinixGroupController.CollectionRequestBuilder? groups;

        /// <summary>
        /// RequestBuilder for requesting <see cref="TorrinixServicePrincipalController"/>s
        /// </summary>
        public TorrinixServicePrincipalController.CollectionRequestBuilder ServicePrincipals
            => servicePrincipals ??= new TorrinixServicePrincipalController.CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// Cache behind ServicePrincipals, created on first access.
        /// </summary>
        private TorrinixServicePrincipalController.CollectionRequestBuilder? servicePrincipals;

        /// <summary>
        /// RequestBuilder for requesting <see cref="TorrinixUserController"/>s
        /// </summary>
        public TorrinixUserController.CollectionRequestBuilder Users
            => users ??= new TorrinixUserController.CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// Cache behind Users, created on first access.
        /// </summary>
        private TorrinixUserController.CollectionRequestBuilder? users;

        /// <summary>
        /// RequestBuilder for requesting <see cref="TorrinixTechnicianController"/>s
        /// </summary>
        public TorrinixTechnicianController.CollectionRequestBuilder Technicians
            => technicians ??= new TorrinixTechnicianController.CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// Cache behind Technicians, created on first access.
        /// </summary>
        private TorrinixTechnicianController.CollectionRequestBuilder? technicians;

        /// <summary>
        /// Gets a <see cref="RequestBuilder"/> for the specified principal id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        /// <summary>
        /// Returns a request for all principals
        /// </summary>
        /// <returns></returns>
        public CollectionRequest<TorrinixPrincipal> Request()
            => new(TorrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

        /// <summary>
        /// Internal counterpart of Request that allocates controllers rather than principal data.
        /// </summary>
        internal CollectionRequest<TorrinixPrincipalController> Controller()
            => new(TorrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

        #region Requests

        /// <summary>
        /// Provides a request for a list of <see cref="TorrinixPrincipal"/>s
        /// </summary>
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>>
            where T : Vertex, ITorrinixPrincipal
        {
            /// <summary>
            /// The allocator converts each element into T; the last base argument is left null.
            /// </summary>
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(torrinixGraphClient, allocator, null)
            {
            }
            
            /// <summary>
            /// Adds a principal to the vertex container
            /// </summary>
            /// <param name="torrinixPrincipal"></param>
            /// <param name="cancellationToken"></param>
            /// <returns></returns>
            public async Task<bool> AddAsync(TorrinixPrincipal torrinixPrincipal, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixPrincipalController>();
                try
                {
                    // Writes the principal straight into the client's vertex container. The call
                    // is awaited, so any failure surfaces inside this try.
                    await TorrinixGraphClient.VertexContainer
                        .CreateAsync(torrinixPrincipal, cancellationToken)
                        .ConfigureAwait(false);
                    // Reached only when CreateAsync finished without throwing. Every failure
                    // leaves through the catch, so false is never returned.
                    return true;
                }
                catch (Exception ex)
                {
                    operation!.TrackException(ex);
                    throw;
                }
            }
        }

        #endregion /Requests
    }

    #endregion /CollectionRequestBuilder

    #region EdgeDeviceCollectionRequestBuilder
    
    /// <summary>
    /// RequestBuilder to handle navigation to related <see cref="TorrinixPrincipal"/> devices
    /// </summary>
    /// <param name="controllerId"><see cref="Vertex.Id"/></param>
    /// <param name="torrinixGraphClient"><see cref="TorrinixGraphClient"/></param>
    public partial class EdgeDeviceCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        /// <summary>
        /// The principal whose devices are listed; it becomes the principal id of each per-device
        /// builder.
        /// </summary>
        private readonly Guid controllerId;

        /// <summary>
        /// Keeps only the id and the client; nothing is requested until a Request or an indexer
        /// result is used.
        /// </summary>
        internal EdgeDeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Gets an <see cref="EdgeDeviceRequestBuider"/> for the specified device id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EdgeDeviceRequestBuider this[Guid id] => new(id, controllerId, torrinixGraphClient);

        /// <summary>
        /// Returns a request for all devices
        /// </summary>
        /// <returns></returns>
        public CollectionRequest<EdgeDevice> Request()
            => new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);

        /// <summary>
        /// Internal form of Request that allocates device controllers instead of device data.
        /// </summary>
        internal CollectionRequest<EdgeDeviceController> Controller()
            => new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);

        /// <summary>
        /// Edge filter shared by every device collection request. An edge qualifies only when its
        /// relationship is one of the four role discriminators, so any other relationship between
        /// principal and device is ignored. Keeping it as an expression lets AndAlso combine it
        /// with further predicates.
        /// </summary>
        private static readonly Expression<Func<PrincipalRole, bool>> IsInRole
            = e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Administrator>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<Contributor>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<Reader>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<ValidUser>();

        #region Requests

        #region CollectionRequest

        /// <summary>
        /// Provides a request for a list of related <see cref="TorrinixPrincipal"/> devices
        /// </summary>
        public partial record CollectionRequest<T> : EdgeCollectionRequest<PrincipalRole, T, CollectionRequest<T>>
            where T : Vertex, IVirtualActor
        {
            /// <summary>
            /// Lists in-edges that match the role filter alone, with the given allocator turning
            /// each element into T.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, IsInRole, allocator, EdgeType.In, null)
            {
            }

            /// <summary>
            /// Narrows the role filter with an extra predicate, and OfType passes its type filter
            /// through here. Because the filter always starts again from IsInRole, a second OfType
            /// replaces the first edge type filter, although the earlier allocator stays wrapped.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator, Expression<Func<PrincipalRole, bool>> predicate)
                : base(controllerId, torrinixGraphClient, IsInRole.AndAlso(predicate), allocator, EdgeType.In, null)
            {
            }

            /// <summary>
            /// Returns a request for the specified derived device type
            /// </summary>
            /// <typeparam name="TOut"></typeparam>
            /// <returns></returns>
            public CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice
                => new(ControllerId, TorrinixGraphClient,
                    element => Guard.Verify
                        .IsNotNull(
                            Allocator.Invoke(element) as TOut,
                            typeof(TOut).Name, message: null),
                        e => e.RelatedPartitionKey == GraphTypeExtensions
                        .DiscriminatorForType(ValidateType<TOut>()));
            
            /// <summary>
            /// Returns a page of the related devices matching the specified filter
            /// </summary>
            /// <returns></returns>
            public async Task<PagedResult<SelmelixDevice>> GetPagedResultAsync(SelmelixListFilter filter, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                // A null InDescOrder counts as ascending; only an explicit true sorts the page in
                // descending order.
                var inDescOrder = filter.InDescOrder is true;
                try
                {
                    // Only edges to Selmelix devices are kept: the page holds Selmelix devices,
                    // which share one partition, while a role on another actor (a group, the
                    // application) lies in a partition of its own.
                    var nodes = (await ResolveEdgesAsync(cancellationToken).ConfigureAwait(false))
                        .Where(n => n.PartitionKey == GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>()).ToList();
                    // With no such edges there is nothing to query, and the result is an empty
                    // page with a null continuation token rather than an error.
                    if (nodes.Count > 0)
                    {
                        // Each partition group gets one paged vertex query, built from the filter
                        // and that group's quoted subject ids, using the filter's page size and
                        // continuation token. Resolver turns each vertex into a SelmelixDevice.
                        // The Select is lazy, so no query starts until First is awaited below, and
                        // only that one query runs.
                        var resolve = nodes.GroupBy(n => n.PartitionKey)
                            .Select(partition => TorrinixGraphClient.TorrinixGraph.ExecutePagedQueryAsync(GraphContainer.Vertices,
                                filter.GetQuery(Values(partition)), partition.Key, filter.PageSize,
                                Resolver,
                                filter.ContinuationToken,
                                cancellationToken));

                        // The edges kept above make a single partition, so its query is the only
                        // one.
                        var residents = await resolve.First().ConfigureAwait(false);
                        // Sorting by serial number happens after the query and covers only the
                        // devices in this page; the continuation token is passed on unchanged. For
                        // example, a page with serials B, A, C comes back as A, B, C, or as C, B,
                        // A when descending.
                        return new PagedResult<SelmelixDevice>(
                            inDescOrder
                                ? residents.Results.OrderByDescending(d => d.SerialNumber).ToList()
                                : residents.Results.OrderBy(d => d.SerialNumber).ToList(),
                            residents.ContinuationToken);
                    }

                    return new PagedResult<SelmelixDevice>(new List<SelmelixDevice>(), null);
                }
                catch (Exception ex)
                {
                    operation!.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Rejects abstract types, since OfType matches each edge against the discriminator of
            /// one concrete type. It is called inside the OfType predicate expression, so it runs
            /// when that expression is evaluated or translated, not when OfType returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TDevice>()
            {
                var type = typeof (TDevice);
                Guard.Throw.ArgumentException(type.IsAbstract, message: "Abstract type resolution is not currently supported.");
                return type;
            }

            /// <summary>
            /// Builds the id list for the query from each node's SubjectId in single quotes, joined
            /// by commas. For example, subject ids x and y give 'x','y'.
            /// </summary>
            internal static string Values(IEnumerable<Torrinix.Graph.CollectionRequest.Node> values) 
                => string.Join(",", values.Select(v => $"'{v.SubjectId}'"));
            /// <summary>
            /// Page items are built as SelmelixDevice from the raw vertex JSON, whatever this
            /// request's allocator and T are.
            /// </summary>
            internal static SelmelixDevice Resolver(JsonElement jsonElement) => new SelmelixDevice(jsonElement);
        }

        #endregion /CollectionRequest

        /// <summary>
        /// Builder for resolving a single resource against controller id and device id
        /// </summary>
        /// <param name="actorId"></param>
        /// <param name="principalId"></param>
        /// <param name="torrinixGraphClient"></param>
        public record EdgeDeviceRequestBuider
        {
            /// <summary>
            /// The device whose roles are checked; the collection indexer passes the device id
            /// here.
            /// </summary>
            private readonly Guid actorId;
            /// <summary>
            /// The principal whose roles on that device are looked up, taken from the owning
            /// builder's principal id.
            /// </summary>
            private readonly Guid principalId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal EdgeDeviceRequestBuider(Guid actorId, Guid principalId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.principalId = principalId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Maps each of the four role edge discriminators to its RoleQualifier. Lookups use the
            /// indexer, so an edge relationship outside these keys throws KeyNotFoundException when
            /// the roles are enumerated.
            /// </summary>
            private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole = new()
            {
                [GraphTypeExtensions.DiscriminatorForType<ActorEdges.Administrator>()] = RoleQualifier.Administrator,
                [GraphTypeExtensions.DiscriminatorForType<ActorEdges.Contributor>()] = RoleQualifier.Contributor,
                [GraphTypeExtensions.DiscriminatorForType<ActorEdges.Reader>()] = RoleQualifier.Reader,
                [GraphTypeExtensions.DiscriminatorForType<ActorEdges.ValidUser>()] = RoleQualifier.ValidUser
            };

            /// <summary>
            /// Returns the principal's roles on the device. Direct role edges take precedence, and
            /// roles inherited through groups shared by the principal and the device are used only
            /// when there are no direct edges. For example, with no direct edge, a principal
            /// holding Reader through group G1 and Administrator through G2, on a device that
            /// belongs only to G2, gets just Administrator.
            /// </summary>
            public async Task<IEnumerable<RoleQualifier>> GetRolesAsync(
                CancellationToken cancellationToken = default)
            {
                // Lists the device's principal edges and keeps those whose sink is this principal.
                var devicePrincipalNodes = await torrinixGraphClient.Actors[actorId].Principals.Request()
                    .ResolveAsync(e => e.SinkId == principalId, cancellationToken).ConfigureAwait(false);

                // This is lazy, so the dictionary lookup runs during Any and again whenever the
                // caller enumerates the result.
                var roles = devicePrincipalNodes.Select(e => RoleQualifierForRole[e.Relationship]);
                if (roles.Any())
                    return roles;

                // When the actor id equals the connected user's id, the group roles come from the
                // connected response already held by the context, which may be null. Otherwise
                // they are fetched through the principal's groups.
                var groupRoles = actorId == torrinixGraphClient.TorrinixContext.ConnectedResponse.UserId
                    ? torrinixGraphClient.TorrinixContext.ConnectedResponse.Result.GroupRoles?.ToImmutableList()
                    : (await torrinixGraphClient.Principals[principalId].Groups.Request()
                        .GetGroupRolesAsync(cancellationToken).ConfigureAwait(false)).ToImmutableList();

                // Null and empty group roles both skip the group lookup, which leaves the empty
                // direct result to be returned.
                if (groupRoles is not null && groupRoles.Any())
                {
                    // The device's groups are resolved only when there are group roles to match
                    // against them.
                    var controllerGroups = await torrinixGraphClient.Devices[actorId].Groups.Request()
                        .ResolveAsync(cancellationToken).ConfigureAwait(false);
                    var groupIds = controllerGroups.Select(e => e.SubjectId);
                    // Keeps the group roles whose group also contains the device. groupIds is
                    // lazy, so each Contains call re-enumerates the resolved groups.
                    var groups = groupRoles.Where(gr => groupIds.Contains(gr.GroupId));

                    // Distinct collapses a role granted by several shared groups into one entry.
                    roles = groups.Select(gr => gr.Role).Distinct();
                }

                return roles;
            }
        }

        #endregion /Requests
    }

    #endregion /EdgeDeviceCollectionRequestBuilder

    #region VirtualActorCollectionRequestBuilder

    /// <summary>
    /// RequestBuilder to handle navigation to related <see cref="TorrinixPrincipal"/> actors
    /// </summary>
    /// <param name="controllerId"><see cref="Vertex.Id"/></param>
    /// <param name="torrinixGraphClient"><see cref="TorrinixGraphClient"/></param>
    public sealed partial class VirtualActorCollectionRequestBuilder
    {
        private readonly TorrinixGraphClient torrinixGraphClient;
        /// <summary>
        /// The principal whose related actors are navigated; it is handed to each single-actor
        /// builder and collection request.
        /// </summary>
        private readonly Guid controllerId;

        internal VirtualActorCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Gets an <see cref="VirtualActorRequestBuilder"/> for the specified actor id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public VirtualActorRequestBuilder this[Guid id] => new(id, controllerId, torrinixGraphClient);

        /// <summary>
        /// Returns a request for all actors
        /// </summary>
        /// <returns></returns>
        public CollectionRequest<VirtualActor> Request()
            => new(controllerId, torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActor);

        /// <summary>
        /// Internal variant of Request that allocates actor controllers.
        /// </summary>
        internal CollectionRequest<VirtualActorController> Controller()
            => new(controllerId, torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActorController);

        /// <summary>
        /// Repeats the device builder's four-role edge filter as its own copy, so changing which
        /// roles are accepted means editing both copies.
        /// </summary>
        private static readonly Expression<Func<PrincipalRole, bool>> IsInRole
            = e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Administrator>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<Contributor>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<Reader>()
                || e.Relationship == GraphTypeExtensions.DiscriminatorForType<ValidUser>();

        #region Requests

        /// <summary>
        /// Single item builder for a related actor
        /// </summary>
        /// <param name="actorId"></param>
        /// <param name="controllerId"></param>
        /// <param name="torrinixGraphClient"></param>
        public class VirtualActorRequestBuilder
        {
            /// <summary>
            /// The actor to fetch, set from the indexer id.
            /// </summary>
            private readonly Guid actorId;
            /// <summary>
            /// The principal whose edges lead to the actor.
            /// </summary>
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            internal VirtualActorRequestBuilder(Guid actorId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.actorId = actorId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Gets a request for a single item
            /// </summary>
            /// <returns></returns>
            public VirtualActorRequest Request() => new(this);

            #region Requests

            public class VirtualActorRequest
            {
                /// <summary>
                /// The request reads the builder's private ids through this reference, which a
                /// nested class is allowed to access.
                /// </summary>
                private readonly VirtualActorRequestBuilder parent;

                /// <summary>
                /// Created by the builder's Request. GetAsync then starts from all actors of the
                /// principal, narrows the edges to type T with OfType, and asks for the single edge
                /// whose vertex id is the requested actor.
                /// </summary>
                internal VirtualActorRequest(VirtualActorRequestBuilder parent)
                {
                    this.parent = parent;
                }

                public Task<T?> GetAsync<T>(CancellationToken cancellationToken = default)
                    where T : VirtualActor
                    => new CollectionRequest<VirtualActor>(parent.controllerId, parent.torrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActor)
                        .OfType<T>()
                        .SingleEdge(e => e.VertexId == parent.actorId)
                        .GetAsync(cancellationToken);
            }

            #endregion /Requests
        }

        #region CollectionRequest

        /// <summary>
        /// Provides a request for a list of related <see cref="TorrinixPrincipal"/> actors
        /// </summary>
        public partial record CollectionRequest<T> : EdgeCollectionRequest<PrincipalRole, T, CollectionRequest<T>>
            where T : Vertex, IVirtualActor
        {
            /// <summary>
            /// Lists the principal's role-filtered in-edges to actors, with the allocator building
            /// each T.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, IsInRole, allocator, EdgeType.In, null)
            {
            }

            /// <summary>
            /// Adds an extra predicate on top of the role filter. OfType passes its type filter
            /// here, which replaces any earlier type filter.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient,
                ResourceAllocator<T> allocator, Expression<Func<PrincipalRole, bool>> predicate)
                : base(controllerId, torrinixGraphClient, IsInRole.AndAlso(predicate), allocator, EdgeType.In, null)
            {
            }

            /// <summary>
            /// Returns a request for the specified derived actor type
            /// </summary>
            /// <typeparam name="TOut"></typeparam>
            /// <returns></returns>
            public CollectionRequest<TOut> OfType<TOut>() where TOut : VirtualActor
                => new(ControllerId, TorrinixGraphClient, 
                    element => Guard.Verify
                        .IsNotNull(
                            Allocator.Invoke(element) as TOut,
                            typeof(TOut).Name, message: null), 
                        e => e.RelatedPartitionKey == GraphTypeExtensions
                        .DiscriminatorForType(ValidateType<TOut>()));
            
            /// <summary>
            /// Same abstract-type rejection as in the device request. Because it is called inside
            /// the OfType predicate expression, it runs when that expression is evaluated, not when
            /// OfType returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static Type ValidateType<TDevice>()
            {
                var type = typeof (TDevice);
                Guard.Throw.ArgumentException(type.IsAbstract, message: "Abstract type resolution is not currently supported.");
                return type;
            }
        }

        #endregion /CollectionRequest

        #endregion /Requests
    }

    #endregion /VirtualActorCollectionRequestBuilder

    #endregion /RequestBuilders
}
