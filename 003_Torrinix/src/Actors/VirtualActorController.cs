/*
 * Reads and writes a virtual actor vertex as JSON and builds the request chain for working with
 * it. Actors[id] returns a RequestBuilder, whose Principals and Scopes builders share that actor
 * id and graph client. Role membership is stored as an edge pair: an out edge queried under the
 * actor id and an in edge queried under the principal id, with the edge type naming the role.
 * Adding, removing and scope lookup all load the actor's controller and pass a request message
 * through its handler. Add and remove then write or delete the edge pair, and scope lookup
 * resolves scopes for the chosen roles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Torrinix.Actors.Authorization;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Telemetry;
using Torrinix.Text.Json;



namespace Torrinix.Actors;

/// <summary>A controller that represents a virtual actor within the Torrinix graph service.</summary>
public abstract record VirtualActorController : VertexController, IVirtualActor
{
	/// <summary>Initializes a new instance of <see cref="VirtualActorController"/>.</summary>
	protected VirtualActorController(
		JsonElement json)
			: base(json)
	{
		// Optional fields use the TryGet readers, matching their nullable properties, while name
		// and ownerId use the plain getters because their properties are non-nullable; roleScopes
		// is parsed by its own serializer.
		this.Description = json.TryGetString("description");
		this.HashTags = json.TryGetStringArray("hashTags");
		this.IsRemoved = json.TryGetBoolean("isRemoved");
		this.Name = json.GetString("name");
		this.OwnerId = json.GetGuid("ownerId");
		this.RemovedDate = json.TryGetDateTimeOffset("removedDate");
		this.RoleScopes = RoleScopesJsonSerializer.TryGetRoleScopes(json, "roleScopes");
	}

	/// <inheritdoc />
	public override void ToJson(
		Utf8JsonWriter writer)
	{
		// Base vertex fields are written first so the actor's fields follow them in the same
		// object; nullable values go through the Safe writer variants, and Name and OwnerId are
		// written directly.
		base.ToJson(writer);
		writer.SafeWriteString("description", this.Description);
		writer.SafeWriteStringArray("hashTags", this.HashTags);
		writer.SafeWriteBoolean("isRemoved", this.IsRemoved);
		writer.WriteString("name", this.Name);
		writer.SafeWriteDateTimeOffset("removedDate", this.RemovedDate);
		writer.WriteGuid("ownerId", this.OwnerId);
		writer.SafeWriteObject("roleScopes", this.RoleScopes);
	}

	/// <summary>Gets the description for the actor.</summary>
	[JsonPropertyName("description")]
	[XmlElement("description")]
	public string? Description { get; init; }

	/// <summary>Gets the hash tags that are associated with the actor.</summary>
	[JsonPropertyName("hashTags")]
	[XmlElement("hashTags")]
	public IReadOnlyList<string>? HashTags { get; init; }

	/// <summary>Gets a value indicating whether the entity has been removed from the service.</summary>
	[JsonPropertyName("isRemoved")]
	[XmlElement("isRemoved")]
	public bool? IsRemoved { get; init; }

	/// <summary>Gets the name of the actor.</summary>
	[JsonPropertyName("name")]
	[XmlElement("name")]
	public string Name { get; init; }

	/// <summary>Gets the date when the entity was removed from the service.</summary>
	[JsonPropertyName("removedDate")]
	[XmlElement("removedDate")]
	public DateTimeOffset? RemovedDate { get; init; }

	/// <summary>Gets the identifier of the owner.</summary>
	[JsonPropertyName("ownerId")]
	[XmlElement("ownerId")]
	public Guid OwnerId { get; init; }

	/// <summary>Gets the data that describes the actors structure how it interacts with security scopes.</summary>
	[JsonPropertyName("roleScopes")]
	[XmlElement("roleScopes")]
	public IRoleScopes? RoleScopes { get; init; }

	/// <summary>Determines whether this actor holds the same values as the specified virtual actor.</summary>
	/// <param name="other">The virtual actor to compare with.</param>
	public virtual bool Equals(VirtualActor? other)
	{
		// Six fields are packed into one tuple and compared with the structural comparer; hash
		// tags are compared separately. The type pattern also fails on null, so a null argument
		// falls through to false.
		if (other is VirtualActor virtualActor
			&& ((IStructuralEquatable)(this.Description, this.IsRemoved, this.Name, this.RemovedDate, this.OwnerId, this.RoleScopes))
				.Equals((virtualActor.Description, virtualActor.IsRemoved, virtualActor.Name, virtualActor.RemovedDate, virtualActor.OwnerId, virtualActor.RoleScopes), StructuralComparisons.StructuralEqualityComparer))
		{
			// The list is compared as a sequence, so two actors whose hash tags are equal but held
			// in separate list objects still compare equal.
			return this.HashTags.AreSequenceEqual(virtualActor.HashTags);
		}
		// Reached when other is null or when any tuple field differs, without looking at hash
		// tags.
		return false;
	}

	/// <inheritdoc />
	public override int GetHashCode() =>
		((IStructuralEquatable)(this.Description, this.IsRemoved, this.Name, this.RemovedDate, this.OwnerId, this.RoleScopes)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
			+ this.HashTags.GetSequentalHashCode();

	/// <summary>
	/// Turns the discriminator string stored on a role edge back into its qualifier; GetByRoleAsync
	/// indexes it directly, so an edge whose relationship is not one of these four keys throws
	/// KeyNotFoundException.
	/// </summary>
	private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRoleType = new()
	{
		[typeof(Administrator).DiscriminatorForType()] = RoleQualifier.Administrator,
		[typeof(Contributor).DiscriminatorForType()] = RoleQualifier.Contributor,
		[typeof(Reader).DiscriminatorForType()] = RoleQualifier.Reader,
		[typeof(ValidUser).DiscriminatorForType()] = RoleQualifier.ValidUser
	};

	/// <summary>
	/// Returns the role qualifier for a specific actor role type.
	/// </summary>
	/// <param name="actorRole">The actor role.</param>
	/// <returns>The qualifier representing the role.</returns>
	public static RoleQualifier RoleQualifierForRole(ActorRole actorRole) => actorRole switch
	{
		Administrator => RoleQualifier.Administrator,
		Contributor => RoleQualifier.Contributor,
		Reader => RoleQualifier.Reader,
		ValidUser => RoleQualifier.ValidUser,
		_ => throw new NotImplementedException(),
	};

	/// <summary>
	/// Picks the qualifier from a type argument, so a role builder can name its role without an
	/// instance. For example, RoleQualifierForRole&lt;Reader&gt;() gives RoleQualifier.Reader. The
	/// match is exact type equality, so an ActorRole subtype other than these four throws
	/// NotImplementedException.
	/// </summary>
	private static RoleQualifier RoleQualifierForRole<T>()
		where T : ActorRole => typeof(T) switch
		{
			var outType when outType == typeof(Administrator) => RoleQualifier.Administrator,
			var outType when outType == typeof(Contributor) => RoleQualifier.Contributor,
			var outType when outType == typeof(Reader) => RoleQualifier.Reader,
			var outType when outType == typeof(ValidUser) => RoleQualifier.ValidUser,
			_ => throw new NotImplementedException()
		};

	/// <summary>
	/// Handler passed to HandleRequestAsync for scope requests; it answers every message with a
	/// true BooleanResponseMessage and does no other work.
	/// </summary>
	private ValueTask<BooleanResponseMessage> OnGetScopesAsync(
		GetScopesRequestMessage message,
		CancellationToken cancellationToken)
	{
		return ValueTask.FromResult(new BooleanResponseMessage(message, true));
	}

	/// <summary>Handles the request to add a principal to a role.</summary>
	private protected ValueTask<BooleanResponseMessage> OnAddPrincipalToRoleAsyncAsync(
		AddToRoleRequestMessage message,
		CancellationToken cancellationToken)
	{
		// Add-to-role handler; like the scope handler, it returns a true response for any message.
		return ValueTask.FromResult(new BooleanResponseMessage(message, true));
	}

	/// <summary>Handles the request to remove a principal from a role.</summary>
	private protected ValueTask<BooleanResponseMessage> OnRemovePrincipalFromRoleAsync(
		RemoveFromRoleRequestMessage message,
		CancellationToken cancellationToken)
	{
		// Remove-from-role handler; it returns a true response for any message.
		return ValueTask.FromResult(new BooleanResponseMessage(message, true));
	}

	///<inheritdoc/>
	public sealed class RoleCollectionRequestBuilder<TOut, TIn> where TOut : ActorRole where TIn : EdgeIn
	{
		/// <summary>
		/// Id of the actor whose role members this builder serves; TOut is the role edge queried
		/// under this id and TIn its mirror queried under the principal id.
		/// </summary>
		private readonly Guid controllerId;
		private readonly TorrinixGraphClient torrinixGraphClient;
		internal RoleCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
		{
			this.controllerId = controllerId;
			this.torrinixGraphClient = torrinixGraphClient;
		}

		/// <inheritdoc/>
		public CollectionRequest<TorrinixPrincipal> Request() => new(this.controllerId, this.torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

		/// <summary>
		/// Same collection request as Request(), but its allocator produces principal controllers
		/// instead of principal models.
		/// </summary>
		internal CollectionRequest<TorrinixPrincipalController> Controller() => new(this.controllerId, this.torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

		///<inheritdoc/>
		public record CollectionRequest<T>(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
			: EdgeCollectionRequest<TOut, T, CollectionRequest<T>>(controllerId, torrinixGraphClient, allocator) where T : Vertex, ITorrinixPrincipal
		{
			/// <summary>
			/// Factories built once per closed generic type and called with (edge id, type,
			/// principal id, actor id); AddAsync passes the out edge's id to the in edge, so both
			/// edges of a pair share one id.
			/// </summary>
			private static readonly Func<Guid, string, Guid, Guid, TIn> CreateIn = EdgeCollectionRequest.CreateInExpression<TIn>();
			private static readonly Func<Guid, string, Guid, Guid, TOut> CreateOut = EdgeCollectionRequest.CreateOutExpression<TOut>();

			/// <inheritdoc />
			public async Task<Boolean> AddAsync(
				ITorrinixPrincipal target,
				CancellationToken cancellationToken = default)
			{
				// The telemetry operation lives until the method returns; any exception is
				// recorded on it and then rethrown unchanged.
				using var operation = Telemetry.Telemetry.TrackOperation<VirtualActorController>();
				try
				{
					// Assert target can be assigned to role
					await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<VirtualActorController>(GetControllerAsync).ConfigureAwait(false);
					// The role request carries the principal's id and the qualifier fixed by TOut,
					// for example Administrator for the Administrators builder.
					var role = new RoleRequest(target.Id, RoleQualifierForRole<TOut>());
					var request = new AddToRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, role);
					// The message goes through the controller's handler before any edge is
					// created, so the edge pair is only written after this call returns; its
					// response is not read.
					await controller.HandleRequestAsync<AddToRoleRequestMessage, BooleanResponseMessage>(request, controller.OnAddPrincipalToRoleAsyncAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
					// Create role
					var roleOut = CreateOut(Guid.NewGuid(), target.Type, target.Id, this.ControllerId);
					// The in edge reuses the out edge's id but records the actor controller's
					// type, so each side stores the type of the vertex it points to.
					var roleIn = CreateIn(roleOut.Id, controller.Type, target.Id, this.ControllerId);
					// Both edges are handed to the edge store in one call, and that call's result
					// becomes the method's result.
					return await this.TorrinixGraphClient.Edges.AddAsync(roleOut, roleIn, cancellationToken).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					operation.TrackException(e);
					throw;
				}
			}

			/// <inheritdoc />
			public async Task<Boolean> RemoveAsync(
				ITorrinixPrincipal target,
				CancellationToken cancellationToken = default)
			{
				// Same telemetry wrapping as AddAsync: record, then rethrow.
				using var operation = Telemetry.Telemetry.TrackOperation<VirtualActorController>();
				try
				{
					// Removal runs the same controller load and handler call as adding, with a
					// remove message, before any edge is looked up.
					await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<VirtualActorController>(GetControllerAsync).ConfigureAwait(false);
					var role = new RoleRequest(target.Id, RoleQualifierForRole<TOut>());
					var request = new RemoveFromRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, role);
					await controller.HandleRequestAsync<RemoveFromRoleRequestMessage, BooleanResponseMessage>(request, controller.OnRemovePrincipalFromRoleAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
					// Remove Role
					var outEdge = await this.TorrinixGraphClient.Edges.ExecuteQueryAsync<EdgeOut>(
						new QuerySpec
						(
							"SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship",
							new[]
							{
								new QuerySpecParameter("@rid", target.Id.ToString()),
								new QuerySpecParameter("@relationship", typeof(TOut).DiscriminatorForType())
							}
						),
						ControllerId.ToString(),
						EdgeOutJsonSerializer.GetEdgeOut
					);
					// Mirrors the out-edge query above: it looks under the principal's id for
					// edges whose rid is the actor id and whose relationship is TIn's
					// discriminator.
					var inEdge = await this.TorrinixGraphClient.Edges.ExecuteQueryAsync<EdgeIn>(
						new QuerySpec
						(
							"SELECT * FROM c WHERE c.rid = @rid AND c.r = @relationship",
							new[]
							{
								new QuerySpecParameter("@rid", ControllerId.ToString()),
								new QuerySpecParameter("@relationship", typeof(TIn).DiscriminatorForType())
							}
						),
						target.Id.ToString(),
						EdgeInJsonSerializer.GetEdgeIn
					);
					// Only the first match of each query is passed on. If the same principal holds
					// this role through two edge pairs, one call removes one pair.
					await this.TorrinixGraphClient.Edges.RemoveAsync(
						outEdge.FirstOrDefault(),
						inEdge.FirstOrDefault(),
						cancellationToken
					).ConfigureAwait(false);
					// True whenever no exception escaped; the remove call's own outcome does not
					// change it.
					return true;
				}
				catch (Exception e)
				{
					operation.TrackException(e);
					throw;
				}
			}

			/// <summary>
			/// Loads the actor's controller afresh through the client chain; SafeGetControllerAsync
			/// calls it, and the caller disposes the result with await using.
			/// </summary>
			private Task<VirtualActorController> GetControllerAsync() =>
				this.TorrinixGraphClient.Actors[this.ControllerId].Controller().GetAsync();
		}
	}

	///<inheritdoc/>
	public class RoleCollectionRequestBuilder
	{
		/// <summary>
		/// Non-generic entry point for an actor's principals: per-role builders, per-principal
		/// lookup, and requests across all four roles.
		/// </summary>
		private readonly Guid controllerId;
		private readonly TorrinixGraphClient torrinixGraphClient;
		internal RoleCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
		{
			this.controllerId = controllerId;
			this.torrinixGraphClient = torrinixGraphClient;
		}

		/// <summary>
		/// Each per-role builder is created on first access and cached here, so repeated reads of
		/// Administrators on one instance return the same builder.
		/// </summary>
		private RoleCollectionRequestBuilder<Administrator, Torrinix.Principals.Edges.Administrator>? administrators;
		/// <inheritdoc/>
		public RoleCollectionRequestBuilder<Administrator, Torrinix.Principals.Edges.Administrator> Administrators => this.administrators ??= new(this.controllerId, this.torrinixGraphClient);

		/// <summary>
		/// Cached the same way as the administrators builder.
		/// </summary>
		private RoleCollectionRequestBuilder<Contributor, Torrinix.Principals.Edges.Contributor>? contributors;
		/// <inheritdoc/>
		public RoleCollectionRequestBuilder<Contributor, Torrinix.Principals.Edges.Contributor> Contributors => this.contributors ??= new(this.controllerId, this.torrinixGraphClient);

		/// <summary>
		/// Cached the same way as the administrators builder.
		/// </summary>
		private RoleCollectionRequestBuilder<Reader, Torrinix.Principals.Edges.Reader>? readers;
		/// <inheritdoc/>
		public RoleCollectionRequestBuilder<Reader, Torrinix.Principals.Edges.Reader> Readers => this.readers ??= new(this.controllerId, this.torrinixGraphClient);

		private RoleCollectionRequestBuilder<ValidUser, Torrinix.Principals.Edges.ValidUser>? validUsers;
		/// <inheritdoc/>
		public RoleCollectionRequestBuilder<ValidUser, Torrinix.Principals.Edges.ValidUser> ValidUsers => this.validUsers ??= new(this.controllerId, this.torrinixGraphClient);

		/// <summary>Gets the request builder for the role for a specific principal.</summary>
		/// <param name="principalId">The identifier of the actor to add or remove to a role.</param>
		public PrincipalMemberRequestBuider this[Guid principalId] => new(this.controllerId, principalId, this.torrinixGraphClient);

		/// <summary>Builds a new request for the roles and their principals.</summary>
		public CollectionRequest<TorrinixPrincipal> Request()
			=> new(this.controllerId, this.torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

		/// <summary>
		/// Controller variant of Request(); its allocator yields principal controllers.
		/// </summary>
		internal CollectionRequest<TorrinixPrincipalController> Controller()
			=> new(this.controllerId, this.torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipalController);

		/// <inheritdoc/>
		public record PrincipalMemberRequestBuider
		{
			/// <summary>
			/// Identifies one membership: the actor by controllerId and the principal by
			/// principalId.
			/// </summary>
			private readonly Guid controllerId;
			private readonly Guid principalId;
			private readonly TorrinixGraphClient torrinixGraphClient;

			/// <summary>
			/// Same discriminator-to-qualifier table as the outer RoleQualifierForRoleType, held
			/// locally for GetRolesAsync.
			/// </summary>
			private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole = new()
			{
				[typeof(Administrator).DiscriminatorForType()] = RoleQualifier.Administrator,
				[typeof(Contributor).DiscriminatorForType()] = RoleQualifier.Contributor,
				[typeof(Reader).DiscriminatorForType()] = RoleQualifier.Reader,
				[typeof(ValidUser).DiscriminatorForType()] = RoleQualifier.ValidUser
			};
			internal PrincipalMemberRequestBuider(Guid controllerId, Guid principalId, TorrinixGraphClient torrinixGraphClient)
			{
				this.controllerId = controllerId;
				this.principalId = principalId;
				this.torrinixGraphClient = torrinixGraphClient;
			}

			/// <summary>Gets all the roles where this principal is a member.</summary>
			public async Task<IEnumerable<RoleQualifier>> GetRolesAsync(CancellationToken cancellationToken = default)
			{
				// Fetches the actor's role edges through the all-roles request and keeps only
				// those whose SinkId equals this principal.
				var roles = await torrinixGraphClient.Actors[this.controllerId].Principals.Request()
					.ResolveAsync(e => e.SinkId == this.principalId, cancellationToken).ConfigureAwait(false);
				// Select is lazy, so each lookup runs when the caller enumerates the result; an
				// edge with an unknown relationship throws at that point, not inside this method.
				return roles.Select(e => RoleQualifierForRole[e.Relationship]);
			}
		}

		/// <inheritdoc/>
		public record CollectionRequest<T>(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
			: EdgeCollectionRequest<ActorRole, T, CollectionRequest<T>>(controllerId, torrinixGraphClient, allocator) where T : Vertex, ITorrinixPrincipal
		{
			/// <summary>
			/// Expression tree matching an edge whose relationship is any of the four role
			/// discriminators; each discriminator is read from its type when the expression is
			/// evaluated.
			/// </summary>
			private static readonly Expression<Func<ActorRole, bool>> IsInRole =
				e => e.Relationship == typeof(Administrator).DiscriminatorForType() ||
					e.Relationship == typeof(Contributor).DiscriminatorForType() ||
					e.Relationship == typeof(Reader).DiscriminatorForType() ||
					e.Relationship == typeof(ValidUser).DiscriminatorForType();

			/// <summary>Adds a role for the specified principal.</summary>
			/// <param name="roleQualifier">The qualifer for the role.</param>
			/// <param name="torrinixPrincipal">The principal that is being added as a role member.</param>
			/// <exception cref="NotImplementedException"></exception>
			public Task<Boolean> AddAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal) => roleQualifier switch
			{
				RoleQualifier.Administrator => TorrinixGraphClient.Actors[ControllerId].Principals.Administrators.Request().AddAsync(torrinixPrincipal),
				RoleQualifier.Contributor => TorrinixGraphClient.Actors[ControllerId].Principals.Contributors.Request().AddAsync(torrinixPrincipal),
				RoleQualifier.Reader => TorrinixGraphClient.Actors[ControllerId].Principals.Readers.Request().AddAsync(torrinixPrincipal),
				RoleQualifier.ValidUser => TorrinixGraphClient.Actors[ControllerId].Principals.ValidUsers.Request().AddAsync(torrinixPrincipal),
				_ => throw new NotImplementedException(),
			};

			/// <summary>Removes a role from the principal.</summary>
			/// <param name="roleQualifier">The qualifer for the role.</param>
			/// <param name="torrinixPrincipal">The principal that is being removed.</param>
			/// <exception cref="NotImplementedException"></exception>
			public Task<Boolean> RemoveAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal) => roleQualifier switch
			{
				RoleQualifier.Administrator => TorrinixGraphClient.Actors[ControllerId].Principals.Administrators.Request().RemoveAsync(torrinixPrincipal),
				RoleQualifier.Contributor => TorrinixGraphClient.Actors[ControllerId].Principals.Contributors.Request().RemoveAsync(torrinixPrincipal),
				RoleQualifier.Reader => TorrinixGraphClient.Actors[ControllerId].Principals.Readers.Request().RemoveAsync(torrinixPrincipal),
				RoleQualifier.ValidUser => TorrinixGraphClient.Actors[ControllerId].Principals.ValidUsers.Request().RemoveAsync(torrinixPrincipal),
				_ => throw new NotImplementedException(),
			};

			/// <summary>Searches for role membership and returns it as a dictionary.</summary>
			/// <param name="cancellationToken">A token that can be used to cancel the operation.</param>
			public async Task<Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>> GetByRoleAsync(CancellationToken cancellationToken = default)
			{
				// Only relationships that have edges get a key. For example, two Reader edges with
				// one matching principal give Reader mapped to a one-element set, and no
				// Administrator edges give no Administrator key at all.
				var principalsByRole = new Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>();
				// Principals are loaded once and then searched linearly for each edge, so the cost
				// grows with edges times principals.
				var principals = await this.GetAsync(cancellationToken).ConfigureAwait(false);
				// Edges are grouped by their relationship string, so each role is handled once.
				foreach (var edges in (await this.ResolveEdgesAsync(cancellationToken).ConfigureAwait(false)).GroupBy(e => e.Relationship))
				{
					var principalBuilder = ImmutableHashSet<TorrinixPrincipal>.Empty.ToBuilder();
					// A relationship outside the four role discriminators throws
					// KeyNotFoundException here and stops the whole lookup.
					var roleQualifier = VirtualActorController.RoleQualifierForRoleType[edges.Key];
					foreach (var principal in edges)
					{
						// Edges are matched to principals by SubjectId; an edge whose subject is
						// not among the loaded principals is skipped, which can leave a role with
						// an empty set.
						if (principals.FirstOrDefault(u => u.Id == principal.SubjectId) is TorrinixPrincipal torrinixPrincipal)
						{
							principalBuilder.Add(torrinixPrincipal);
						}
					}
					// Each role's builder is frozen into an immutable set, so a principal on two
					// edges of one role appears once.
					principalsByRole[roleQualifier] = principalBuilder.ToImmutable();
				}
				return principalsByRole;
			}
		}
	}

	///<inheritdoc/>
	public sealed class ScopeCollectionRequestBuilder
	{
		/// <summary>
		/// Id and client are read by the nested CollectionRequest through its parent reference.
		/// </summary>
		private readonly Guid controllerId;
		private readonly TorrinixGraphClient torrinixGraphClient;
		internal ScopeCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
		{
			this.controllerId = controllerId;
			this.torrinixGraphClient = torrinixGraphClient;
		}

		///<inheritdoc/>
		public CollectionRequest Request() => new(this);

		///<inheritdoc/>
		public sealed record CollectionRequest
		{
			/// <summary>
			/// Parent gives the request access to the actor id and graph client without copying
			/// them.
			/// </summary>
			private readonly ScopeCollectionRequestBuilder parent;
			/// <summary>
			/// Starts empty; ForRoles returns a copy via with, so the original request stays
			/// unchanged. For example, r.ForRoles(Reader).ForRoles(Reader, Administrator) holds
			/// {Reader, Administrator} while r still holds none.
			/// </summary>
			private ImmutableHashSet<RoleQualifier> roles = [];

			internal CollectionRequest(ScopeCollectionRequestBuilder parent) => this.parent = parent;

			/// <inheritdoc/>
			public CollectionRequest ForRoles(IEnumerable<RoleQualifier> roles) => this with { roles = this.roles.Union(roles) };
			/// <inheritdoc/>
			public CollectionRequest ForRoles(params RoleQualifier[] roles) => this with { roles = this.roles.Union(roles) };

			/// <inheritdoc/>
			public async Task<ImmutableHashSet<String>> GetAsync(CancellationToken cancellationToken = default)
			{
				// This reads TorrinixContext only for its side effects; the value is discarded.
				_ = this.parent.torrinixGraphClient.TorrinixContext;
				// Telemetry wraps the controller load and handler call; exceptions are recorded
				// and rethrown.
				using var operation = Telemetry.Telemetry.TrackOperation<VirtualActorController>();
				try
				{
					await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<VirtualActorController>(GetControllerAsync).ConfigureAwait(false);
					// The scope request is addressed by the loaded controller's own Id.
					var request = new GetScopesRequestMessage(controller.Context.ConnectedResponse, controller.Id);
					await controller.HandleRequestAsync<GetScopesRequestMessage, BooleanResponseMessage>(
						request,
						controller.OnGetScopesAsync,
						BooleanResponseMessage.ForException,
						cancellationToken
					).ConfigureAwait(false);
					// Scopes are computed from the loaded controller and the roles gathered by
					// ForRoles; without any ForRoles call the role set passed is empty.
					return VertexTypeResolver.GetScopesForRoles(controller, this.roles);
				}
				catch (Exception e)
				{
					operation.TrackException(e);
					throw;
				}
			}

			/// <summary>
			/// Loads the actor's controller through the parent's client and id each time GetAsync
			/// runs.
			/// </summary>
			private Task<VirtualActorController> GetControllerAsync() => this.parent.torrinixGraphClient.Actors[this.parent.controllerId].Controller().GetAsync();
		}
	}
	///<inheritdoc/>
	public class CollectionRequestBuilder : VertexCollectionRequestBuilder
	{
		/// <summary>
		/// The indexer builds a new RequestBuilder on every access, so builders cached inside one
		/// are not shared between two Actors[id] reads.
		/// </summary>
		internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient) { }

		/// <inheritdoc/>
		public RequestBuilder this[Guid id] => new RequestBuilder(id, this.TorrinixGraphClient);
	}

	///<inheritdoc/>
	public sealed record RequestBuilder : VertexRequestBuilder
	{
		/// <summary>
		/// Cached per RequestBuilder instance, so Principals read twice on one builder returns the
		/// same object.
		/// </summary>
		private RoleCollectionRequestBuilder? principals;
		/// <inheritdoc/>
		public RoleCollectionRequestBuilder Principals => this.principals ??= new(this.ControllerId, this.TorrinixGraphClient);

		/// <summary>
		/// Cached the same way as principals.
		/// </summary>
		private ScopeCollectionRequestBuilder? scopes;
		/// <inheritdoc/>
		public ScopeCollectionRequestBuilder Scopes => this.scopes ??= new(this.ControllerId, this.TorrinixGraphClient);

		internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient) { }

		///<inheritdoc/>
		public EntityRequest<VirtualActor> Request() => new(this.ControllerId, this.TorrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActor);

		/// <summary>
		/// Controller request used by the nested builders' GetControllerAsync helpers to load the
		/// actor before sending handler messages.
		/// </summary>
		internal EntityRequest<VirtualActorController> Controller() => new(this.ControllerId, this.TorrinixGraphClient, VirtualActorJsonSerializer.GetVirtualActorController);

		///<inheritdoc/>
		public record EntityRequest<T> : VertexRequest<T> where T : Vertex, IVirtualActor
		{
			/// <summary>
			/// Adds no members of its own; it only fixes T to vertex types that implement
			/// IVirtualActor and passes the id, client and allocator to the base request.
			/// </summary>
			internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
				: base(id, torrinixGraphClient, allocator) { }
		}
	}
}
