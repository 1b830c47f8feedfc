using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Principals.Edges;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Principals.Users;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Graph;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Applications;

/// <summary>
/// Represents an application in the Torrinix actor model.
/// </summary>
public abstract record ApplicationController : VirtualActorController, IApplication
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ApplicationController"/> class from its JSON representation.
    /// </summary>
    /// <param name="json">
    /// The JSON representation of the application.
    /// </param>
    protected ApplicationController(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Gets the role qualifier that corresponds to the specified application role edge.
    /// </summary>
    /// <param name="applicationRole">
    /// The application role edge.
    /// </param>
    /// <returns>
    /// The role qualifier for the edge.
    /// </returns>
    public static RoleQualifier RoleQualifierForRole(Torrinix.Graph.Edges.Edge applicationRole)
    {
        // Any edge that is not one of the four application role edges is rejected rather than
        // mapped to a default qualifier.
        return applicationRole switch
        {
            Edges.Administrator => RoleQualifier.Administrator,
            Edges.Contributor => RoleQualifier.Contributor,
            Edges.Reader => RoleQualifier.Reader,
            Edges.ValidUser => RoleQualifier.ValidUser,
            _ => throw new ArgumentOutOfRangeException(nameof(applicationRole)),
        };
    }

    /// <summary>
    /// Creates a compiled factory for application role edges of the specified type.
    /// </summary>
    /// <returns>
    /// A factory taking the app role assignment id, the edge id, the related partition key, the sink id and the vertex id.
    /// </returns>
    internal static Func<string, Guid, string, Guid, Guid, TOut> CreateApplicationRoleExpression<TOut>() where TOut : ApplicationRole
    {
        var appRoleAssignmentId = Expression.Parameter(typeof(string), "appRoleAssignmentId");
        var id = Expression.Parameter(typeof(Guid), "id");
        var sinkId = Expression.Parameter(typeof(Guid), "sinkId");
        var relatedPartitionKey = Expression.Parameter(typeof(string), "relatedPartitionKey");
        var vertexId = Expression.Parameter(typeof(Guid), "vertexId");
        // The factory only works if TOut has a public constructor taking exactly (string, Guid,
        // string, Guid, Guid); otherwise the guard fails here, once per closed type, when the
        // static field that holds the factory is initialized.
        var constructor = Guard.Verify.IsNotNull(typeof(TOut).GetConstructor(new[] { typeof(string), typeof(Guid), typeof(string), typeof(Guid), typeof(Guid) }), nameof(System.Type.GetConstructor));
        // Parameter order must match the constructor: assignment id, edge id, related partition
        // key, sink id, vertex id. Note that the lambda signature lists sinkId before
        // relatedPartitionKey's position is reused, so callers pass (assignmentId, newId,
        // partitionKey, sinkId, vertexId).
        var parameters = new[] { appRoleAssignmentId, id, relatedPartitionKey, sinkId, vertexId };
        // Compiling the expression once gives a strongly typed delegate that avoids
        // reflection-based construction on every role edge created.
        return Expression.Lambda<Func<string, Guid, string, Guid, Guid, TOut>>(Expression.New(constructor, parameters), parameters).Compile();
    }

    /// <summary>
    /// Maps the generic role edge type to its qualifier; any type other than the four application
    /// roles throws.
    /// </summary>
    private static RoleQualifier RoleQualifierForRole<T>() where T : ApplicationRole
    {
        var type = typeof(T);
        if (type == typeof(Edges.Administrator))
        {
            return RoleQualifier.Administrator;
        }

        if (type == typeof(Edges.Contributor))
        {
            return RoleQualifier.Contributor;
        }

        if (type == typeof(Edges.Reader))
        {
            return RoleQualifier.Reader;
        }

        if (type == typeof(Edges.ValidUser))
        {
            return RoleQualifier.ValidUser;
        }

        throw new ArgumentOutOfRangeException(nameof(T));
    }

    /// <summary>
    /// A helper class used for working with collections of application vertices.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        private TorrinixApplications.TorrinixApplicationController.CollectionRequestBuilder? torrinixAppications;

        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// A helper class used for working with Torrinix applications.
        /// </summary>
        public TorrinixApplications.TorrinixApplicationController.CollectionRequestBuilder Torrinix => torrinixAppications ??= new TorrinixApplications.TorrinixApplicationController.CollectionRequestBuilder(TorrinixGraphClient);

        private ClientApplications.TorrinixClientApplicationController.CollectionRequestBuilder? clientApplications;

        /// <summary>
        /// A helper class used for working with Client applications.
        /// </summary>
        public ClientApplications.TorrinixClientApplicationController.CollectionRequestBuilder Client => clientApplications ??= new ClientApplications.TorrinixClientApplicationController.CollectionRequestBuilder(TorrinixGraphClient);

        /// <summary>
        /// A helper class used to constrain collections of applications by a partition key.
        /// </summary>
        /// <param name="id">
        /// The unique identifier for the application.
        /// </param>
        public RequestBuilder this[Guid id] => new (id, TorrinixGraphClient);

        /// <summary>
        /// A helper class used for requesting applications.
        /// </summary>
        /// <returns>
        /// The request builder.
        /// </returns>
        public CollectionRequest Request() => new (TorrinixGraphClient);

        /// <summary>
        /// A helper class used to request multiple vertices matching the specified query.
        /// </summary>
        public record CollectionRequest : VertexCollectionRequest<Application, CollectionRequest>
        {
            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient, ApplicationJsonSerializer.GetApplication)
            {
            }
        }
    }

    /// <summary>
    /// A helper class used for requesting application vertices.
    /// </summary>
    public record RequestBuilder : VertexRequestBuilder
    {
        private RoleCollectionRequestBuilder? principals;

        private VirtualActorController.ScopeCollectionRequestBuilder? scopes;

        private ServicePrincipalCollectionRequestBuilder? servicePrincipals;

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// A helper class used for requesting roles and principals assigned to this application.
        /// </summary>
        public RoleCollectionRequestBuilder Principals => principals ??= new (ControllerId, TorrinixGraphClient);

        /// <summary>
        /// A helper class used for requesting roles that this application is assigned to.
        /// </summary>
        public VirtualActorController.ScopeCollectionRequestBuilder Scopes => scopes ??= new VirtualActorController.ScopeCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// A helper class used for requesting service principals associated with this application.
        /// </summary>
        public ServicePrincipalCollectionRequestBuilder ServicePrincipals => servicePrincipals ??= new (ControllerId, TorrinixGraphClient);

        /// <summary>
        /// A helper class used to request the application vertex that is the subject of this collection of requests.
        /// </summary>
        /// <returns>
        /// A helper class for requesting application vertices.
        /// </returns>
        public EntityRequest<Application> Request() => new (ControllerId, TorrinixGraphClient, ApplicationJsonSerializer.GetApplication);

        internal EntityRequest<ApplicationController> Controller() => new (ControllerId, TorrinixGraphClient, ApplicationJsonSerializer.GetApplicationController);
    }

    /// <inheritdoc cref="VertexRequest{T}"/>
    public sealed record EntityRequest<T> : VertexRequest<T> where T : Vertex, IApplication
    {
        internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
        {
        }
    }

    /// <summary>
    /// A helper class used for requesting roles and principals assigned to an application.
    /// </summary>
    public sealed class RoleCollectionRequestBuilder
    {
        private readonly Guid controllerId;

        private readonly TorrinixGraphClient torrinixGraphClient;

        internal RoleCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        private RoleCollectionRequestBuilder<Edges.Administrator, Principals.Edges.Administrator>? administrators;

        /// <summary>
        /// A helper class used for requesting roles and principals that are assigned to the administrator role of this application.
        /// </summary>
        public RoleCollectionRequestBuilder<Edges.Administrator, Principals.Edges.Administrator> Administrators => administrators ??= new (controllerId, torrinixGraphClient);

        private RoleCollectionRequestBuilder<Edges.Contributor, Principals.Edges.Contributor>? contributors;

        /// <summary>
        /// A helper class used for requesting roles and principals that are assigned to the contributor role of this application.
        /// </summary>
        public RoleCollectionRequestBuilder<Edges.Contributor, Principals.Edges.Contributor> Contributors => contributors ??= new (controllerId, torrinixGraphClient);

        private RoleCollectionRequestBuilder<Edges.Reader, Principals.Edges.Reader>? readers;

        /// <summary>
        /// A helper class used for requesting roles and principals that are assigned to the reader role of this application.
        /// </summary>
        public RoleCollectionRequestBuilder<Edges.Reader, Principals.Edges.Reader> Readers => readers ??= new (controllerId, torrinixGraphClient);

        private RoleCollectionRequestBuilder<Edges.ValidUser, Principals.Edges.ValidUser>? validUsers;

        /// <summary>
        /// A helper class used for requesting roles and principals that are assigned to the valid user role of this application.
        /// </summary>
        public RoleCollectionRequestBuilder<Edges.ValidUser, Principals.Edges.ValidUser> ValidUsers => validUsers ??= new (controllerId, torrinixGraphClient);

        /// <summary>
        /// A helper class used to constrain collections of roles and principals to a specific principal.
        /// </summary>
        /// <param name="principalId">
        /// The unique identifier of the principal to lookup.
        /// </param>
        /// <returns>
        /// The request builder.
        /// </returns>
        public RequestBuilder this[Guid principalId] => new RequestBuilder(controllerId, principalId, torrinixGraphClient);

        /// <summary>
        /// A helper class used to request principals assigned to roles of an application.
        /// </summary>
        /// <returns>
        /// A helper class for requesting roles and principals that are assigned to this application.
        /// </returns>
        public CollectionRequest<TorrinixPrincipal> Request() => new (controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

        /// <summary>
        /// A helper class used to request principals assigned to roles of an application.
        /// </summary>
        /// <returns>
        /// A helper class for requesting roles and principals that are assigned to this application.
        /// </returns>
        internal CollectionRequest<TorrinixPrincipalController> Controller() => new(controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

        /// <summary>
        /// Matches an edge whose relationship discriminator is any of the four application role
        /// types.
        /// </summary>
        internal static readonly Expression<Func<ApplicationRole, bool>> IsInRole =
            e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Administrator>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Contributor>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.Reader>() ||
                 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.ValidUser>();

        /// <summary>
        /// A helper class used for requesting roles and principals assigned to an application.
        /// </summary>
        public sealed record RequestBuilder
        {
            private readonly Guid controllerId;

            private readonly Guid principalId;

            private readonly TorrinixGraphClient torrinixGraphClient;

            internal RequestBuilder(Guid controllerId, Guid principalId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.principalId = principalId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Gets all roles assigned to an application.
            /// </summary>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            /// <returns>
            /// The list of role qualifiers assigned to the application.
            /// </returns>
            public async Task<IEnumerable<RoleQualifier>> GetRolesAsync(CancellationToken cancellationToken = default)
            {
                // Collects every role edge from this application whose sink is the principal, so a
                // principal holding several roles yields several qualifiers.
                var results = await torrinixGraphClient.Applications[controllerId].Principals.Request().ResolveAsync(e => e.SinkId == principalId ,cancellationToken).ConfigureAwait(false);
                // Throws if an edge's relationship is not one of the four role discriminators in
                // the lookup table.
                return results.Select(e => RoleQualifierForRole[e.Relationship]);
            }

            private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole = new ()
            {
                [GraphTypeExtensions.DiscriminatorForType<Edges.Administrator>()] = RoleQualifier.Administrator,
                [GraphTypeExtensions.DiscriminatorForType<Edges.Contributor>()] = RoleQualifier.Contributor,
                [GraphTypeExtensions.DiscriminatorForType<Edges.Reader>()] = RoleQualifier.Reader,
                [GraphTypeExtensions.DiscriminatorForType<Edges.ValidUser>()] = RoleQualifier.ValidUser,
            };
        }

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        public record CollectionRequest<T> : EdgeCollectionRequest<ApplicationRole, T, CollectionRequest<T>> where T : Vertex, ITorrinixPrincipal
        {
            /// <summary>
            /// Restricts edges to the outgoing role edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, IsInRole, allocator, EdgeType.Out)
            {
            }

            /// <summary>
            /// Adds an edge from this application to the specified principal or group.
            /// </summary>
            /// <param name="roleQualifier">
            /// A value that specifies the security role for the application to the target instance.
            /// </param>
            /// <param name="torrinixPrincipal">
            /// The principal identity or group for the security role.
            /// </param>
            /// <param name="cancellationToken">
            /// A cancellation token.
            /// </param>
            public Task<bool> AddAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal, CancellationToken cancellationToken = default)
            {
                // Dispatches to the typed builder for the role; an undefined qualifier value
                // throws.
                return roleQualifier switch
                {
                    RoleQualifier.Administrator => TorrinixGraphClient.Applications[ControllerId].Principals.Administrators.Request().AddAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.Contributor => TorrinixGraphClient.Applications[ControllerId].Principals.Contributors.Request().AddAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.Reader => TorrinixGraphClient.Applications[ControllerId].Principals.Readers.Request().AddAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.ValidUser => TorrinixGraphClient.Applications[ControllerId].Principals.ValidUsers.Request().AddAsync(torrinixPrincipal, cancellationToken),
                    _ => throw new ArgumentOutOfRangeException(nameof(roleQualifier)),
                };
            }

            /// <summary>
            /// Removes an edge from this application to the specified principal or group.
            /// </summary>
            /// <param name="roleQualifier">
            /// A value that specifies the security role for the application to the target instance.
            /// </param>
            /// <param name="torrinixPrincipal">
            /// The principal identity or group for the security role.
            /// </param>
            /// <param name="cancellationToken">
            /// A cancellation token.
            /// </param>
            public Task<bool> RemoveAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal, CancellationToken cancellationToken = default)
            {
                return roleQualifier switch
                {
                    RoleQualifier.Administrator => TorrinixGraphClient.Applications[ControllerId].Principals.Administrators.Request().RemoveAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.Contributor => TorrinixGraphClient.Applications[ControllerId].Principals.Contributors.Request().RemoveAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.Reader => TorrinixGraphClient.Applications[ControllerId].Principals.Readers.Request().RemoveAsync(torrinixPrincipal, cancellationToken),
                    RoleQualifier.ValidUser => TorrinixGraphClient.Applications[ControllerId].Principals.ValidUsers.Request().RemoveAsync(torrinixPrincipal, cancellationToken),
                    _ => throw new ArgumentOutOfRangeException(nameof(roleQualifier)),
                };
            }

            internal Task<bool> AddAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal, string appRoleAssignmentId, CancellationToken cancellationToken = default)
            {
                return roleQualifier switch
                {
                    RoleQualifier.Administrator => TorrinixGraphClient.Applications[ControllerId].Principals.Administrators.Request().AddAsync(torrinixPrincipal, appRoleAssignmentId, cancellationToken),
                    RoleQualifier.Contributor => TorrinixGraphClient.Applications[ControllerId].Principals.Contributors.Request().AddAsync(torrinixPrincipal, appRoleAssignmentId, cancellationToken),
                    RoleQualifier.Reader => TorrinixGraphClient.Applications[ControllerId].Principals.Readers.Request().AddAsync(torrinixPrincipal, appRoleAssignmentId, cancellationToken),
                    RoleQualifier.ValidUser => TorrinixGraphClient.Applications[ControllerId].Principals.ValidUsers.Request().AddAsync(torrinixPrincipal, appRoleAssignmentId, cancellationToken),
                    _ => throw new ArgumentOutOfRangeException(nameof(roleQualifier)),
                };
            }
        }
    }

    /// <summary>
    /// A helper class used for requesting roles and principals assigned to an application.
    /// </summary>
    public sealed class RoleCollectionRequestBuilder<TOut, TIn> where TOut : ApplicationRole where TIn : EdgeIn
    {
        private readonly TorrinixGraphClient torrinixGraphClient;

        private readonly Guid controllerId;

        internal RoleCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        public CollectionRequest<TorrinixPrincipal> Request() => new (controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        internal CollectionRequest<TorrinixPrincipalController> Controller() => new (controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        public record CollectionRequest<T> : EdgeCollectionRequest<TOut, T, CollectionRequest<T>> where T : Vertex, ITorrinixPrincipal
        {
            /// <summary>
            /// Restricts edges to the outgoing edges of the role <typeparamref name="TOut"/>.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<TOut>(), allocator, EdgeType.Out)
            {
            }

            /// <summary>
            /// Adds an edge from this application to the specified principal or group.
            /// </summary>
            /// <param name="target">
            /// The principal identity or group for the security role.
            /// </param>
            /// <param name="cancellationToken">
            /// A cancellation token.
            /// </param>
            public async Task<bool> AddAsync(ITorrinixPrincipal target, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<ApplicationController>();
                try
                {
                    // Roles cannot be granted on unmanaged applications, so the request is
                    // rejected before any actor message or directory call is made.
                    if (GraphServiceClientExtensions.IsUnmanagedApplication(TorrinixGraphClient.TorrinixContext.TenantId, ControllerId))
                    {
                        throw RequestException.BadRequest("Cannot assign roles to unmanaged applications.");
                    }

                    // The controller is disposed asynchronously when the method exits, including
                    // when a later step throws.
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var role = new RoleRequest(target.Id, RoleQualifierForRole<TOut>());
                    var request = new Torrinix.Actors.Requests.AddToRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, role);
                    // The actor must record the role first; the boolean response is not checked
                    // here, so a failed actor update does not stop the directory assignment and
                    // edge creation that follow.
                    await controller.HandleRequestAsync<Torrinix.Actors.Requests.AddToRoleRequestMessage, BooleanResponseMessage>(request, controller.OnAddPrincipalToRoleAsyncAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    // Get the AppRoleAssignment, create the role assignment association
                    var appRoleAssignmentId = await TorrinixGraphClient.Applications[ControllerId].ServicePrincipals[TorrinixGraphClient.TorrinixContext.TenantId].Request().AddPrincipalToRoleAsync(target, RoleQualifierForRole<TOut>()).ConfigureAwait(false);
                    // A fresh Guid is the edge id; the in edge below reuses it so both halves of
                    // the relationship share one identifier.
                    var @out = CreateOut(appRoleAssignmentId, Guid.NewGuid(), target.Type, target.Id, ControllerId);
                    var @in = CreateIn(@out.Id, controller.Type, target.Id, ControllerId);
                    // The out and in edges are written together so the relationship can be walked
                    // from either the application or the principal.
                    return await TorrinixGraphClient.Edges.AddAsync(@out, @in, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Removes an edge from this application to the specified principal or group.
            /// </summary>
            /// <param name="target">
            /// The principal identity or group for the security role.
            /// </param>
            /// <param name="cancellationToken">
            /// A cancellation token.
            /// </param>
            public async Task<bool> RemoveAsync(TorrinixPrincipal target, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<ApplicationController>();
                try
                {
                    // Same guard as when adding: unmanaged applications have no role state to
                    // remove.
                    if (GraphServiceClientExtensions.IsUnmanagedApplication(TorrinixGraphClient.TorrinixContext.TenantId, ControllerId))
                    {
                        throw RequestException.BadRequest("Cannot remove roles to unmanaged applications.");
                    }

                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var role = new RoleRequest(target.Id, RoleQualifierForRole<TOut>());
                    var request = new Torrinix.Actors.Requests.RemoveFromRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, role);
                    var response = await controller.HandleRequestAsync<Torrinix.Actors.Requests.RemoveFromRoleRequestMessage, BooleanResponseMessage>(request, controller.OnRemovePrincipalFromRoleAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    // Unlike adding, a failed actor response stops here, so graph edges are only
                    // removed once the actor has dropped the role.
                    response.EnsureSuccess();
                    await RemoveEdgeRoleAsync(TorrinixGraphClient, target.Id, ControllerId, cancellationToken).ConfigureAwait(false);
                    // The result reflects the actor's response, not whether matching edges were
                    // found and removed.
                    return response.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Edge ids are not known here, so both halves are found by querying on the related id
            /// and the role discriminator within each side's partition.
            /// </summary>
            private static async Task RemoveEdgeRoleAsync(TorrinixGraphClient torrinixGraphClient, Guid targetId, Guid controllerId, CancellationToken cancellationToken = default)
            {
                // Remove the relationship out (query because id is not known)
                var outEdge = await torrinixGraphClient.Edges.ExecuteQueryAsync(new QuerySpec("SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship", new[] { new QuerySpecParameter("@rid", targetId.ToString()), new QuerySpecParameter("@relationship", GraphTypeExtensions.DiscriminatorForType<TOut>()) }), controllerId.ToString(), EdgeOutJsonSerializer.GetEdgeOut, cancellationToken: cancellationToken);
                var inEdge = await torrinixGraphClient.Edges.ExecuteQueryAsync(new QuerySpec("SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship", new[] { new QuerySpecParameter("@rid", controllerId.ToString()), new QuerySpecParameter("@relationship", GraphTypeExtensions.DiscriminatorForType<TIn>()) }), targetId.ToString(), EdgeInJsonSerializer.GetEdgeIn, cancellationToken: cancellationToken);
                // Only the first match of each query is removed; if either query returns nothing,
                // a default value is passed on to RemoveAsync.
                await torrinixGraphClient.Edges.RemoveAsync(outEdge.FirstOrDefault(), inEdge.FirstOrDefault(), cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Used when a directory assignment id already exists, so it skips the
            /// unmanaged-application check and the directory call, and only updates the actor and
            /// writes the edges.
            /// </summary>
            internal async Task<bool> AddAsync(ITorrinixPrincipal target, string appRoleAssignmentId, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<ApplicationController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var role = new RoleRequest(target.Id, RoleQualifierForRole<TOut>());
                    var request = new Torrinix.Actors.Requests.AddToRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, role);
                    await controller.HandleRequestAsync<Torrinix.Actors.Requests.AddToRoleRequestMessage, BooleanResponseMessage>(request, controller.OnAddPrincipalToRoleAsyncAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    // Create the role assignment association
                    var @out = CreateOut(appRoleAssignmentId, Guid.NewGuid(), target.Type, target.Id, ControllerId);
                    var @in = CreateIn(@out.Id, controller.Type, target.Id, ControllerId);
                    return await TorrinixGraphClient.Edges.AddAsync(@out, @in, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            private Task<ApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications[ControllerId].Controller().GetAsync();

            /// <summary>
            /// Static per closed generic type, so each role edge type compiles its factories
            /// exactly once.
            /// </summary>
            private static readonly Func<string, Guid, string, Guid, Guid, TOut> CreateOut = CreateApplicationRoleExpression<TOut>();
            private static readonly Func<Guid, string, Guid, Guid, TIn> CreateIn = EdgeCollectionRequest.CreateInExpression<TIn>();
        }
    }

    /// <summary>
    /// A helper class used for requesting service principals associated with an application.
    /// </summary>
    public sealed class ServicePrincipalCollectionRequestBuilder
    {
        private readonly Guid controllerId;

        private readonly TorrinixGraphClient torrinixGraphClient;

        internal ServicePrincipalCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// A helper class used to constrain collections of applications by a partition key.
        /// </summary>
        /// <param name="tenantId">
        /// The unique identifier of the tenant to lookup.
        /// </param>
        /// <returns>
        /// The request builder.
        /// </returns>
        public RequestBuilder this[Guid tenantId] => new (tenantId, controllerId, torrinixGraphClient);

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        public CollectionRequest<TorrinixServicePrincipal> Request()
            => new (controllerId, torrinixGraphClient, TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipal);

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        internal CollectionRequest<TorrinixServicePrincipalController> Controller()
            => new (controllerId, torrinixGraphClient, TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipalController);

        /// <summary>
        /// A helper class used to request principals assigned to roles of an application.
        /// </summary>
        public class RequestBuilder
        {
            private readonly Guid tenantId;

            private readonly Guid controllerId;

            private readonly TorrinixGraphClient torrinixGraphClient;

            private PrincipalCollectionRequestBuilder? principals;

            internal RequestBuilder(Guid tenantId, Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.tenantId = tenantId;
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// A helper class used for requesting service principals belonging to the organization.
            /// </summary>
            public PrincipalCollectionRequestBuilder Principals => principals ??= new (this);

            /// <summary>
            /// Safely creates a service principal for the application and assigns the owner.
            /// </summary>
            /// <param name="application">
            /// The application registration to create the service principal for.
            /// </param>
            /// <param name="cancellationToken">
            /// The cancellation token.
            /// </param>
            public async Task<(Microsoft.Graph.Models.ServicePrincipal ServicePrincipal, Microsoft.Graph.Models.AppRoleAssignment AppRoleAssignment)> CreateIfNotExistsAsync(Application application, CancellationToken cancellationToken = default)
            {
                using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<ApplicationController>();
                try
                {
                    // Every application should have a service principal object assigned to the organizational identity - this enables assignment of roles
                    // Every application should have at least one ownership role assignment for the organizational identity
                    var graphServiceClient = await torrinixGraphClient.TorrinixContext.GetGraphServiceClientAsync().ConfigureAwait(false);
                    var servicePrincipal = await graphServiceClient.SafeGetServicePrincipalForApplicationAsync(application.Id, application.Name, cancellationToken: cancellationToken).ConfigureAwait(false);
                    var owner = await graphServiceClient.SafeGetUserOrServicePrincipalAsync(application.OwnerId, cancellationToken: cancellationToken).ConfigureAwait(false);
                    // The owner is always made Administrator on the directory service principal.
                    var appRoleAssignment = await graphServiceClient.SafeAddAppRoleAssignmentAsync(servicePrincipal, owner, RoleQualifier.Administrator, cancellationToken: cancellationToken).ConfigureAwait(false);
                    // The directory id is expected to be a Guid string; a missing or malformed id
                    // throws here.
                    var servicePrincipalId = Guid.Parse(servicePrincipal.Id!);
                    // The local vertex is created only when absent, so repeated calls do not
                    // duplicate it.
                    if (!await torrinixGraphClient.VertexContainer.ExistsAsync<TorrinixServicePrincipal>(servicePrincipalId, cancellationToken).ConfigureAwait(false))
                    {
                        await torrinixGraphClient.VertexContainer.CreateAsync(new TorrinixServicePrincipal(application.Id, servicePrincipalId, application.OwnerId, application.Name, torrinixGraphClient.TorrinixContext.TenantId), cancellationToken: cancellationToken).ConfigureAwait(false);
                    }
                    return (servicePrincipal, appRoleAssignment);
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// A helper class used to request the application vertex that is the subject of this collection of requests.
            /// </summary>
            /// <returns>
            /// A helper class for requesting application vertices.
            /// </returns>
            public ServicePrincipalRequest Request() => new (this);

            /// <summary>
            /// A helper class used for requesting role assignments for an application operating in a different managed identities.
            /// </summary>
            public abstract class RequestBase
            {
                private readonly RequestBuilder parent;

                /// <summary>
                /// Initializes a new instance of the <see cref="RequestBase"/> class.
                /// </summary>
                /// <param name="parent">
                /// The parent class instance.
                /// </param>
                internal RequestBase(RequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// Gets the TorrinixGraphClient instance used for the request.
                /// </summary>
                internal TorrinixGraphClient TorrinixGraphClient => parent.torrinixGraphClient;

                /// <summary>
                /// Gets the unique identifier for the controller.
                /// </summary>
                internal Guid ControllerId => parent.controllerId;

                /// <summary>
                /// Gets the unique identifier for the tenant.
                /// </summary>
                internal Guid TenantId => parent.tenantId;

                /// <summary>
                /// A helper method for obtaining the identifier for the application for a request.
                /// </summary>
                /// <returns>
                /// The request for the principal identity.
                /// </returns>
                internal Task<CollectionRequest.Node> ResolveAsync()
                    => parent.torrinixGraphClient.Applications[parent.controllerId].ServicePrincipals.Request().SingleEdge(sp => sp.TenantId == TenantId).ResolveAsync();
            }

            /// <summary>
            /// A helper class used for requesting role assignments for an application operating in a different managed identities.
            /// </summary>
            public class ServicePrincipalRequest : RequestBase
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="ServicePrincipalRequest"/> class.
                /// </summary>
                /// <param name="parent">
                /// The parent class instance.
                /// </param>
                internal ServicePrincipalRequest(RequestBuilder parent) : base(parent)
                {
                }

                /// <summary>
                /// Gets the application from Microsoft Graph.
                /// </summary>
                /// <returns>
                /// The application that was retrieved from Microsoft Graph.
                /// </returns>
                public Task<TorrinixServicePrincipal> GetAsync()
                    => TorrinixGraphClient.Applications[ControllerId].ServicePrincipals.Request().SingleEdge(sp => sp.TenantId == TenantId).GetAsync();

                internal async Task<string> AddOwnerAsync(Guid owner)
                {
                    var node = await ResolveAsync().ConfigureAwait(false);
                    return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Request().AddPrincipalToRoleAsync(owner, RoleQualifier.Administrator).ConfigureAwait(false);
                }

                internal async Task<string> AddPrincipalToRoleAsync(ITorrinixPrincipal principal, RoleQualifier roleQualifier)
                {
                    // Throws when the principal belongs to a different tenant than the one this
                    // builder targets.
                    Guard.Throw.ArgumentException(principal.TenantId != TenantId, "The principal must originate in the application tenant");
                    var node = await ResolveAsync().ConfigureAwait(false);
                    return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Request().AddPrincipalToRoleAsync(principal.Id, roleQualifier).ConfigureAwait(false);
                }

                internal async Task<bool> SynchronizeWithMicrosoftGraphAsync()
                {
                    var node = await ResolveAsync().ConfigureAwait(false);
                    return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Request().SynchronizeWithMicrosoftGraphAsync().ConfigureAwait(false);
                }

                internal async Task<bool> SynchronizePrincipalWithMicrosoftGraphAsync(Guid principalId)
                {
                    var node = await ResolveAsync().ConfigureAwait(false);
                    return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Request().SynchronizePrincipalWithMicrosoftGraphAsync(principalId).ConfigureAwait(false);
                }

                internal async Task<bool> SynchronizePrincipalsWithMicrosoftGraphAsync()
                {
                    var node = await ResolveAsync().ConfigureAwait(false);
                    return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Request().SynchronizePrincipalsWithMicrosoftGraphAsync().ConfigureAwait(false);
                }
            }

            public class PrincipalCollectionRequestBuilder
            {
                private readonly RequestBuilder parent;

                internal PrincipalCollectionRequestBuilder(RequestBuilder parent)
                {
                    this.parent = parent;
                }

                /// <summary>
                /// A helper class used for requesting the principal that is the subject of this collection of requests.
                /// </summary>
                public PrincipalCollectionRequest Request() => new (parent);

                /// <summary>
                /// A helper class used for requesting principal roles.
                /// </summary>
                public class PrincipalCollectionRequest : RequestBase
                {
                    /// <summary>
                    /// Initializes a new instance of the <see cref="PrincipalCollectionRequest"/> class.
                    /// </summary>
                    /// <param name="parent">
                    /// The parent class instance.
                    /// </param>
                    internal PrincipalCollectionRequest(RequestBuilder parent) : base(parent)
                    {
                    }

                    internal async Task<TorrinixUser> AddAsync(B2CUserDefinition userDefinition, CancellationToken cancellationToken)
                    {
                        var node = await ResolveAsync().ConfigureAwait(false);
                        return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Principals.Request().AddAsync(userDefinition, cancellationToken: cancellationToken).ConfigureAwait(false);
                    }

                    internal async Task<TorrinixUser> AddAsync(string emailAddress, CancellationToken cancellationToken)
                    {
                        var node = await ResolveAsync().ConfigureAwait(false);
                        return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Principals.Request().AddAsync(emailAddress, cancellationToken: cancellationToken).ConfigureAwait(false);
                    }

                    internal async Task<IUserProfile> GetB2CUserProfileAsync(Guid userId, CancellationToken cancellationToken)
                    {
                        var node = await ResolveAsync().ConfigureAwait(false);
                        return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Principals.Request().GetB2CUserProfileAsync(userId, cancellationToken).ConfigureAwait(false);
                    }

                    internal async Task<bool> UpdateB2CUserProfileAsync(IUserProfile updatedUserProfile, CancellationToken cancellationToken = default)
                    {
                        var node = await ResolveAsync().ConfigureAwait(false);
                        return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Principals.Request().UpdateB2CUserProfileAsync(updatedUserProfile, cancellationToken).ConfigureAwait(false);
                    }

                    internal async Task<bool> UpdateUserProfileAsync(IUserProfile updatedUserProfile, CancellationToken cancellationToken = default)
                    {
                        var node = await ResolveAsync().ConfigureAwait(false);
                        return await TorrinixGraphClient.Principals.ServicePrincipals[node.SubjectId].Principals.Request().UpdateUserProfileAsync(updatedUserProfile, cancellationToken).ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// A helper class used to request multiple vertices connected by an edge in the graph of the source vertex.
        /// </summary>
        public record CollectionRequest<T> : EdgeCollectionRequest<Edges.ServicePrincipal, T, CollectionRequest<T>> where T : Vertex, ITorrinixServicePrincipal
        {
            /// <summary>
            /// Restricts edges to outgoing service principal relationships from the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, sp => sp.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.ServicePrincipal>(), allocator, EdgeType.Out)
            {
            }
        }
    }
}
