/*
 * Runs the support company actor: a controller record that reads and writes its own JSON, answers
 * request messages by moving Selmelix device links and removing role edges in the graph, and
 * nested request builders through which callers reach it. Each relationship is a pair of edges
 * sharing one id; the queries read out edges from the support company's partition and in edges
 * from the related vertex's partition, and every add or remove shown passes both halves together.
 * The builders' write methods follow one order: fetch the controller with await using, check
 * preconditions against the graph, wrap the request in a message, hand it with a handler to
 * HandleRequestAsync, then read Succeeded, Error or Result from the reply. The static
 * default-company id and name and the maps between role qualifiers and edge discriminators are
 * shared by the controller and all the builders.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals;
using Torrinix.Principals.Users;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support
{
	using Telemetry = Torrinix.Telemetry.Telemetry;

	/// <summary>
	///     Describes the controller of a support company virtual actor.
	/// </summary>
	public sealed partial record SupportCompanyController : VirtualActorController, ISupportCompany
	{
		/// <summary>
		///     The default support company's identity.
		/// </summary>
		private static Guid? DefaultSupportCompanyId { get; set; }

		/// <summary>
		///     A mapping used to convert a membership edge's
		///     discriminator to its related role qualifier.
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
		/// A mapping used to convert a role qualifier to a related discriminator for out edge.
		/// </summary>
		private static readonly Dictionary<RoleQualifier, string> OutEdgeDescriminatorForRoleQualifier =
			new()
			{
				[RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Administrator>(),
				[RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Contributor>(),
				[RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Reader>(),
				[RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<ValidUser>()
			};

		/// <summary>
		/// A mapping used to convert a role qualifier to a related discriminator for in edge.
		/// </summary>
		private static readonly Dictionary<RoleQualifier, string> InEdgeDescriminatorForRoleQualifier =
			new()
			{
				[RoleQualifier.Administrator] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Administrator>(),
				[RoleQualifier.Contributor] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Contributor>(),
				[RoleQualifier.Reader] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Reader>(),
				[RoleQualifier.ValidUser] = GraphTypeExtensions.DiscriminatorForType<Principals.Edges.ValidUser>()
			};

		/// <summary>
		/// Unpacks the device, source and target ids from the request and runs the reassignment.
		/// Any exception is recorded on the telemetry operation and returned as an error reply
		/// rather than thrown, so the caller of HandleRequestAsync sees the failure through the
		/// reply.
		/// </summary>
		private async ValueTask<BooleanResponseMessage> OnReassignSupportCompanyToSelmelixAsync(
			ReassignSupportCompanyToSelmelixRequestMessage message,
			CancellationToken cancellationToken)
		{
			// The operation scope is disposed on every exit path, including the error reply.
			using var operation = Telemetry.TrackOperation<SupportCompanyController>();

			try
			{
				var selmelixId = message.Request.SelmelixId;
				var fromSupportCompanyId = message.Request.FromSupportCompanyId;
				var toSupportCompanyId = message.Request.ToSupportCompanyId;

				var result = await ReassignSupportCompanyToSelmelixAsync(selmelixId, fromSupportCompanyId, toSupportCompanyId, cancellationToken).ConfigureAwait(false);

				return new BooleanResponseMessage(message, result);
			}
			catch (Exception exception)
			{
				operation.TrackException(exception);

				return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
			}
		}

		/// <summary>
		///     Reassigns a Selmelix to a different support company
		/// </summary>
		/// <param name="selmelixId">
		///     The identifier of the Selmelix device to be reassigned.
		/// </param>
		/// <param name="fromSupportCompanyId">
		///     The identifier of the support company from which the Selmelix device is being reassigned. Null for reassigns where
		///     a specific support company has not been determined.
		/// </param>
		/// <param name="toSupportCompanyId">
		///     The identifier of the support company to which the Selmelix device is being reassigned.
		/// </param>
		/// <param name="cancellationToken">
		///     The optional token instance used to cancel the operation.
		/// </param>
		/// <returns>
		///     A value indicating whether the operation completed successfully.
		/// </returns>
		public async ValueTask<bool> ReassignSupportCompanyToSelmelixAsync(
			Guid selmelixId,
			Guid? fromSupportCompanyId,
			Guid toSupportCompanyId,
			CancellationToken cancellationToken = default)
		{
			// Builds the two halves of the device link. The out edge gets a fresh id and the
			// device discriminator as its related type, and the in edge reuses that id with this
			// controller's Type, so both records can later be found and removed as one pair.
			async Task<bool> EstablishLinkTo(Guid supportCompanyId)
			{
				var edgeOut = new Edges.SelmelixDevice(
								Guid.NewGuid(),
								GraphTypeExtensions.DiscriminatorForType<Devices.Selmelix.SelmelixDevice>(),
								selmelixId,
								supportCompanyId);

				var edgeIn = new Devices.Edges.SupportCompany(
								edgeOut.Id,
								Type,
								selmelixId,
								supportCompanyId);

				// The result of adding the pair is the boolean the whole reassignment returns.
				return await TorrinixGraphClient.Edges.AddAsync(edgeOut, edgeIn, cancellationToken).ConfigureAwait(false);
			}

			// Removes the existing link to the source company; a null source means the device is
			// being linked for the first time and nothing is removed.
			async Task TearDownLinkFrom(Guid? supportCompanyId)
			{
				// The early return below is taken when no source id was given.
				var supportCompanyKey = supportCompanyId?.ToString() ?? string.Empty;

				if (string.IsNullOrEmpty(supportCompanyKey))
				{
					return;
				}

				// The same query text serves both sides; only the parameter value and the
				// partition key differ.
				var query = $"SELECT * FROM c WHERE c.rid = @rid";

				// Out edges are read from the source company's partition, filtered by the device
				// id as related id.
				var edgesOut = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
					new QuerySpec(query, new[] { new QuerySpecParameter("@rid", selmelixId.ToString()) }),
					supportCompanyKey,
					element => new Edges.SelmelixDevice(element));

				// In edges are read from the device's partition, filtered by the source company id
				// as related id.
				var edgesIn = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
					new QuerySpec(query, new[] { new QuerySpecParameter("@rid", supportCompanyKey) }),
					selmelixId.ToString(),
					element => new Devices.Edges.SupportCompany(element));

				// Only the first match on each side is passed to RemoveAsync. If either query
				// returns nothing, First throws, and the reassignment stops before the new link is
				// made.
				await TorrinixGraphClient.Edges.RemoveAsync(edgesOut.First(), edgesIn.First(), cancellationToken).ConfigureAwait(false);
			}

			// The teardown must finish before the new link is made, so a device never ends up with
			// two support-company edges; a failed teardown propagates and no new link is added,
			// and the caller gets the add result.
			await TearDownLinkFrom(fromSupportCompanyId).ConfigureAwait(false);

			return await EstablishLinkTo(toSupportCompanyId).ConfigureAwait(false);
		}

		/// <summary>
		/// Answers every add-to-role request with success without touching the graph; the builder
		/// methods that send this message create the role edges themselves after the reply.
		/// </summary>
		private static ValueTask<BooleanResponseMessage> OnAddPrincipalToRoleAsync(
			AddToRoleRequestMessage message,
			CancellationToken cancellationToken) => new(new BooleanResponseMessage(message, true));

		/// <summary>
		/// Delegates the removal to RemovePrincipalRoleFromSupportCompanyAsync with the principal
		/// and role carried by the request; exceptions from it are not caught here and reach the
		/// caller's HandleRequestAsync.
		/// </summary>
		private async ValueTask<BooleanResponseMessage> OnRemovePrincipalFromRoleAsync(
			RemoveFromRoleRequestMessage message,
			CancellationToken cancellationToken)
		{
			var result = await RemovePrincipalRoleFromSupportCompanyAsync(
								message.Request.PrincipalId,
								message.Request.Role,
								cancellationToken).ConfigureAwait(false);

			return new BooleanResponseMessage(message, result);
		}

		/// <summary>
		///     Removes the principal role for the support company.
		/// </summary>
		/// <param name="role">
		///     The role.
		/// </param>
		/// <param name="cancellationToken">
		///     The optional cancellation token to capture the cancel directive.
		/// </param>
		/// <returns>
		///     A value indicating whether the operation completed successfully.
		/// </returns>
		public async ValueTask<bool> RemovePrincipalRoleFromSupportCompanyAsync(
			Guid principalId,
			RoleQualifier role,
			CancellationToken cancellationToken = default)
		{
			// Finds the role's out edge in this company's partition, matching both the out-edge
			// discriminator for the role and the principal as related id. The dictionary indexer
			// throws KeyNotFoundException for a qualifier outside the four mapped ones, before any
			// query runs.
			var edgesOut = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
					new QuerySpec($"SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
								new[]
								{
									new QuerySpecParameter("@rid", principalId.ToString()),
									new QuerySpecParameter("@relationship", OutEdgeDescriminatorForRoleQualifier[role])
								}),
					Id.ToString(),
					element => EdgeOutJsonSerializer.GetEdgeOut(element));

			// Finds the mirrored in edge in the principal's partition, using the in-edge
			// discriminator for the same role and this company's id as related id.
			var edgesIn = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
					new QuerySpec($"SELECT * FROM c WHERE c.r = @relationship AND c.rid = @rid",
								new[]
								{
									new QuerySpecParameter("@rid", Id.ToString()),
									new QuerySpecParameter("@relationship", InEdgeDescriminatorForRoleQualifier[role])
								}),
					principalId.ToString(),
					element => EdgeInJsonSerializer.GetEdgeIn(element));

			// Removes the first edge of each result as one pair; an empty result makes First
			// throw, so a missing role ends in an exception instead of a false result.
			await TorrinixGraphClient.Edges.RemoveAsync(
					edgesOut.First(),
					edgesIn.First(),
					cancellationToken).ConfigureAwait(false);

			// True is returned whenever the removal call completes; failures surface only as
			// exceptions.
			return true;
		}

		/// <summary>
		///     Removes the principal role for the support company.
		/// </summary>
		/// <param name="role">
		///     The role name.
		/// </param>
		/// <param name="cancellationToken">
		///     The optional cancellation token to capture the cancel directive.
		/// </param>
		/// <returns>
		///     A value indicating whether the operation completed successfully.
		/// </returns>
		public async ValueTask<bool> RemovePrincipalRoleFromSupportCompanyAsync(
			Guid principalId,
			string role,
			CancellationToken cancellationToken = default)
		{
			// The string must be an out-edge discriminator, because RoleQualifierForRoleType is
			// keyed by those; any other value throws KeyNotFoundException before any graph query.
			// For example, the Reader edge discriminator maps to RoleQualifier.Reader and then
			// follows the qualifier overload.
			var roleQualifier = RoleQualifierForRoleType[role];

			return await RemovePrincipalRoleFromSupportCompanyAsync(principalId, roleQualifier, cancellationToken);
		}

		/// <summary>
		///     The default support company's name.
		/// </summary>
		public static string DefaultSupportCompanyName =>
			"selmelix Inc.";

		/// <summary>
		/// Does no removal itself: the message is passed to the next handler from the context's
		/// IRequestForwarder and that reply is returned unchanged, while a thrown exception is
		/// recorded and becomes an error reply.
		/// </summary>
		private async ValueTask<BooleanResponseMessage> OnRemoveSupportCompanyAsync(
			RemoveSupportCompanyRequestMessage message,
			CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<SupportCompanyController>();

			try
			{
				return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<RemoveSupportCompanyRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
			}
			catch (Exception exception)
			{
				operation.TrackException(exception);

				return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
			}
		}

		/// <summary>
		/// Same forwarding shape as removal, for reset messages: the next handler does the work and
		/// its reply is returned.
		/// </summary>
		private async ValueTask<BooleanResponseMessage> OnResetAsync(
			ResetSupportCompanyRequestMessage message,
			CancellationToken cancellationToken)
		{
			using var operation = Telemetry.TrackOperation<SupportCompanyController>();

			try
			{
				return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<ResetSupportCompanyRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
			}
			catch (Exception exception)
			{
				operation.TrackException(exception);

				return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
			}
		}

		/// <summary>
		/// Acknowledges a device-update notice with success; the message is only echoed back in the
		/// reply.
		/// </summary>
		private static async ValueTask<BooleanResponseMessage> OnNotifyDevicesUpdatedAsync(
			SupportCompanyDevicesUpdatedRequestMessage message)
		{
			return await Task.FromResult(new BooleanResponseMessage(message, true));
		}

		/// <summary>
		///     Binds the vertex instance that this request builder references to the relevant <see cref="TorrinixGraphClient"/>.
		///     Some objects, such as event notifications, require objects to be bound to an instance of the SDK before they
		///     are considered actionable.
		/// </summary>
		/// <param name="torrinixGraphClient">
		///     The <see cref="TorrinixGraphClient"/> to bind this type to.
		/// </param>
		/// <param name="cancellationToken">
		///     The optional cancellation token to capture the cancel directive.
		/// </param>
		/// <returns>
		///     The vertex instance that this request builder references.
		/// </returns>
		internal protected override async Task<Vertex> BindAsync(
			TorrinixGraphClient torrinixGraphClient,
			CancellationToken cancellationToken)
		{
			// Binding is left to the base class; the controller itself is then returned as the
			// bound vertex.
			await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

			return this;
		}

		/// <summary>
		///     Handles a request.
		/// </summary>
		/// <param name="requestMessage">
		///     The request message.
		/// </param>
		/// <param name="cancellationToken">
		///     The optional cancellation token to capture the cancel directive.
		/// </param>
		/// <returns>
		///     A value task of type <see cref="Task"/> that represents the
		///     asynchronous operation.
		/// </returns>
		public override async ValueTask<ResponseMessage> OnRequestAsync(
			RequestMessage requestMessage,
			CancellationToken cancellationToken)
		{
			// Dispatch of request messages is left entirely to the base controller.
			return await base.OnRequestAsync(requestMessage, cancellationToken);
		}

		/// <summary>
		/// Reads the three fields of this type after the base constructor reads the shared ones.
		/// The keys must stay in step with ToJson and with the JsonPropertyName attributes below,
		/// or a round trip loses the value.
		/// </summary>
		internal SupportCompanyController(JsonElement json) : base(json)
		{
			Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
			CreationDate = json.TryGetInt64("creationDate");
			IsDefault = json.TryGetBoolean("isDefault");
		}

		/// <summary>
		///     Writes the JSON representation of the instance using the specified JSON writer.
		/// </summary>
		/// <param name="writer">
		///     The JSON writer to use.
		/// </param>
		public override void ToJson(Utf8JsonWriter writer)
		{
			// Base fields are written first, then this type's three fields under the keys the JSON
			// constructor reads back.
			base.ToJson(writer);
			writer.SafeWriteInt64("creationDate", CreationDate);
			writer.SafeWriteBoolean("isDefault", IsDefault);
			writer.SafeWriteObject("configuration", Configuration);
		}

		/// <summary>
		///     The vertex's resource type.
		/// </summary>
		[JsonPropertyName("pk"), XmlElement("pk")]
		public override string Type => "Actors/Companies/Support/SupportCompany";

		/// <summary>
		///     The creation date.
		/// </summary>
		[JsonPropertyName("creationDate"), XmlElement("creationDate")]
		public long? CreationDate { get; init; }

		/// <summary>
		///     A value indicating that the support company is the default support company.
		///     The default support company is used to support devices, etc. that are unassigned.
		/// </summary>
		[JsonPropertyName("isDefault"), XmlElement("isDefault")]
		public bool? IsDefault { get; init; }

		/// <summary>
		///     The controller's configuration.
		/// </summary>
		[JsonPropertyName("configuration"), XmlElement("configuration")]
		public IComponentConfiguration Configuration { get; init; }
	}

	public sealed partial record SupportCompanyController
	{
		public sealed partial class SelmelixDeviceCollectionRequestBuilder
		{
			private readonly TorrinixGraphClient torrinixGraphClient;

			private readonly Guid controllerId;

			/// <summary>
			/// Default edge filter: only edges whose relationship is the device-link discriminator
			/// count as members of this collection.
			/// </summary>
			private static readonly Expression<Func<Edges.SelmelixDevice, bool>> IsValidRelationship =
				e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.SelmelixDevice>();

			internal SelmelixDeviceCollectionRequestBuilder(
				Guid controllerId,
				TorrinixGraphClient torrinixGraphClient)
			{
				this.controllerId = controllerId;
				this.torrinixGraphClient = torrinixGraphClient;
			}

			/// <summary>
			/// Both entry points share the controller id and the edge filter and differ only in the
			/// allocator, which turns each element into a device vertex or, for Controller, a
			/// device controller.
			/// </summary>
			public CollectionRequest<Devices.Selmelix.SelmelixDevice> Request() =>
				new(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDevice);

			internal CollectionRequest<SelmelixDeviceController> Controller() =>
				new(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDeviceController);

			public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.SelmelixDevice, T, CollectionRequest<T>> where T : Vertex, IEdgeDevice
			{
				/// <summary>
				/// The three-argument form applies IsValidRelationship; the four-argument form lets
				/// OfType supply its own edge filter instead.
				/// </summary>
				internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
					: base(controllerId, torrinixGraphClient, allocator, IsValidRelationship) { }

				internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<Edges.SelmelixDevice, bool>> edgeExpression)
					: base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

				/// <summary>
				/// Narrows the collection to one concrete device type. The new allocator runs the
				/// current one, casts the result to TOut and passes it to Guard.Verify.IsNotNull
				/// with the type name, and the edge filter compares the related partition key with
				/// TOut's discriminator in place of the relationship filter. ValidateType runs
				/// first and rejects abstract types.
				/// </summary>
				public CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice =>
					new(ControllerId,
						TorrinixGraphClient,
						new ResourceAllocator<TOut>(element => Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name)),
						e => e.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType(ValidateType<TOut>()));

				/// <summary>
				/// Links a device to this company, moving it away from whatever company it has now.
				/// </summary>
				public async Task<bool> AddAsync(Guid selmelixId, CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();
					try
					{
						// await using disposes the controller when the block ends, on success or
						// on error.
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							// Reads the device's current company; null when the device has none,
							// which later leads to a link with no teardown.
							var company = await TorrinixGraphClient.Devices[selmelixId].SupportCompany.Request().SingleOrDefault().GetAsync(cancellationToken).ConfigureAwait(false);

							var supportCompanyId = company?.Id;

							// A device already linked here needs no request and counts as success.
							if (supportCompanyId == controller.Id)
							{
								return true;
							}

							var connectedResponse = controller.Context.ConnectedResponse;
							// Built from the device, this controller and the current company id,
							// which is null for an unlinked device.
							var request = new ReassignSupportCompanyToSelmelixRequest(selmelixId, controller.Id, company?.Id);
							var controllerId = controller.Id;

							var requestMessage = new ReassignSupportCompanyToSelmelixRequestMessage(connectedResponse, controllerId, request);

							// The controller's handler runs the reassignment and returns its
							// outcome in the reply; Succeeded turns that reply into this method's
							// result.
							var requestResponse = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnReassignSupportCompanyToSelmelixAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							return requestResponse.Succeeded();
						}
					}
					catch (Exception exception)
					{
						// Exceptions, including those from the controller lookup, are recorded on
						// the operation and rethrown unchanged.
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Unlinks a device by moving it to the default support company rather than leaving
				/// it without one.
				/// </summary>
				public async Task<bool> RemoveAsync(Guid selmelixId, CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							// Runs first: a device whose current company is the default one cannot
							// be unlinked, and the check throws InvalidOperationException.
							await EnsureNotLinkedToDefaultSupportCompanyAsync(selmelixId, cancellationToken).ConfigureAwait(false);

							// May create the default company when none exists yet.
							var defaultSupportCompany = await TorrinixGraphClient.SupportCompanies.Request().GetDefaultSupportCompanyAsync(cancellationToken).ConfigureAwait(false);

							// False here means no default company could be obtained, and the
							// device is left as it is.
							if (defaultSupportCompany == null)
							{
								return false;
							}

							var connectedResponse = controller.Context.ConnectedResponse;
							// The two company ids sit in swapped positions compared with AddAsync:
							// there this controller is passed before the current company, here the
							// default company is passed before this controller.
							var request = new ReassignSupportCompanyToSelmelixRequest(selmelixId, defaultSupportCompany.Id, controller.Id);
							var controllerId = controller.Id;

							var requestMessage = new ReassignSupportCompanyToSelmelixRequestMessage(connectedResponse, controllerId, request);

							var requestResponse = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnReassignSupportCompanyToSelmelixAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							return requestResponse.Succeeded();
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				///     Validates the typed parameter <typeparamref name="TDevice"/> to ensure its type is supported.
				/// </summary>
				/// <typeparam name="TDevice">
				///     The typed parameter to test.
				/// </typeparam>
				/// <returns>
				///     The value <typeparamref name="TDevice"/> after validation.
				/// </returns>
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				private static Type ValidateType<TDevice>()
				{
					// Throws ArgumentException for an abstract type, since OfType matches against
					// the discriminator of this one type.
					var deviceType = typeof(TDevice);
					Guard.Throw.ArgumentException(deviceType.IsAbstract, "Abstract type resolution is not currently supported.");

					return deviceType;
				}

				/// <summary>
				///     Queries the data at a remote destination that identify this
				///     collection request builder.
				/// </summary>
				/// <returns>
				///     A task that represents the operation.
				/// </returns>
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				private Task<SupportCompanyController> GetControllerAsync() =>
					TorrinixGraphClient.SupportCompanies[ControllerId].Controller().GetAsync();

				/// <summary>
				/// Reads the device's current company; only a company with IsDefault == true
				/// blocks, while a null company or a null flag lets the removal go on.
				/// </summary>
				private async Task EnsureNotLinkedToDefaultSupportCompanyAsync(
					Guid selmelixId,
					CancellationToken cancellationToken)
				{
					var supportCompany = await TorrinixGraphClient.Devices[selmelixId].SupportCompany.Request().SingleOrDefault().GetAsync(cancellationToken).ConfigureAwait(false);

					Guard.Throw.InvalidOperationException(supportCompany?.IsDefault == true, "Can't unlink from default support company.");
				}
			}
		}

		public sealed partial class PrincipalCollectionRequestBuilder
		{
			private readonly TorrinixGraphClient torrinixGraphClient;

			private readonly Guid controllerId;

			/// <summary>
			/// Default principal filter: edges whose relationship is any of the four out-edge role
			/// discriminators; other edges stored for this company are not treated as members.
			/// </summary>
			private static readonly Expression<Func<ActorRole, bool>> IsInRole =
				e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Administrator>() ||
					 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Contributor>() ||
					 e.Relationship == GraphTypeExtensions.DiscriminatorForType<Reader>() ||
					 e.Relationship == GraphTypeExtensions.DiscriminatorForType<ValidUser>();

			/// <summary>
			/// Edge factories built once per type and shared by every request; each takes an id, a
			/// type string, the principal id and the company id, in the order BuildEdges passes
			/// them.
			/// </summary>
			private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Administrator> CreateAdminIn =
				EdgeCollectionRequest.CreateInExpression<Principals.Edges.Administrator>();

			private static readonly Func<Guid, string, Guid, Guid, Administrator> CreateAdminOut =
				EdgeCollectionRequest.CreateOutExpression<Administrator>();

			private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Contributor> CreateContributorIn =
				EdgeCollectionRequest.CreateInExpression<Principals.Edges.Contributor>();

			private static readonly Func<Guid, string, Guid, Guid, Contributor> CreateContributorOut =
				EdgeCollectionRequest.CreateOutExpression<Contributor>();

			private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.Reader> CreateReaderIn =
				EdgeCollectionRequest.CreateInExpression<Principals.Edges.Reader>();

			private static readonly Func<Guid, string, Guid, Guid, Reader> CreateReaderOut =
				EdgeCollectionRequest.CreateOutExpression<Reader>();

			private static readonly Func<Guid, string, Guid, Guid, Principals.Edges.ValidUser> CreateValidUserIn =
				EdgeCollectionRequest.CreateInExpression<Principals.Edges.ValidUser>();

			private static readonly Func<Guid, string, Guid, Guid, ValidUser> CreateValidUserOut =
				EdgeCollectionRequest.CreateOutExpression<ValidUser>();

			internal PrincipalCollectionRequestBuilder(
				Guid controllerId,
				TorrinixGraphClient torrinixGraphClient)
			{
				this.controllerId = controllerId;
				this.torrinixGraphClient = torrinixGraphClient;
			}

			/// <summary>
			/// Principals are read through the generic principal allocator; OfType can narrow them
			/// to one type.
			/// </summary>
			public CollectionRequest<TorrinixPrincipal> Request() =>
				new(controllerId, torrinixGraphClient, TorrinixPrincipalJsonSerializer.GetTorrinixPrincipal);

			public partial record CollectionRequest<T> : EdgeCollectionRequest<ActorRole, T, CollectionRequest<T>> where T : Vertex, ITorrinixPrincipal
			{
				/// <summary>
				/// The three-argument form applies IsInRole; OfType uses the four-argument form
				/// with its own filter.
				/// </summary>
				internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
					: base(controllerId, torrinixGraphClient, allocator, IsInRole) { }

				internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<ActorRole, bool>> edgeExpression)
					: base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

				/// <summary>
				/// Wraps the allocator with a cast to TOut checked by Guard.Verify.IsNotNull, and
				/// swaps the role filter for one on the related partition key equal to TOut's
				/// discriminator.
				/// </summary>
				public CollectionRequest<TOut> OfType<TOut>() where TOut : TorrinixPrincipal =>
					new(ControllerId,
						TorrinixGraphClient,
						new ResourceAllocator<TOut>(element => Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name)),
						e => e.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType<TOut>());

				/// <summary>
				/// Groups this company's members by role. Principals and edges are fetched in two
				/// separate calls and joined in memory by matching each edge's SubjectId to a
				/// principal Id; an edge with no matching principal is skipped. A role with no
				/// edges gets no key. For example, edges Administrator A, Administrator B and
				/// Reader C give two keys: Administrator with A and B, and Reader with C.
				/// </summary>
				public async Task<Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>> GetByRoleAsync(
					CancellationToken cancellationToken = default)
				{
					var principalsByRole = new Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>>();
					// The cast selects the base GetAsync that returns the principal vertices.
					var principals = await ((EdgeCollectionRequest<ActorRole, T>)this).GetAsync(cancellationToken).ConfigureAwait(false);
					var edges = await ResolveEdgesAsync(cancellationToken).ConfigureAwait(false);

					// Group keys are out-edge discriminators; a relationship outside the four
					// mapped ones throws KeyNotFoundException at the lookup below.
					var index = edges.GroupBy(e => e.Relationship);

					foreach (var relationship in index)
					{
						var builder = ImmutableHashSet<TorrinixPrincipal>.Empty.ToBuilder();
						var roleQualifier = RoleQualifierForRoleType[relationship.Key];

						foreach (var principal in relationship)
						{
							// A linear scan over the principals for each edge, so the cost grows
							// with edges times principals.
							var subject = principals.FirstOrDefault(u => u.Id == principal.SubjectId) as TorrinixPrincipal;

							if (subject != null)
							{
								builder.Add(subject);
							}
						}

						// A set builder ignores repeats, so several edges for one principal in one
						// role yield a single entry.
						principalsByRole[roleQualifier] = builder.ToImmutable();
					}

					return principalsByRole;
				}

				/// <summary>
				/// Grants a role in two stages: the request message goes through the controller
				/// first, and only if its reply carries no error are the role edges built and
				/// written.
				/// </summary>
				public async Task<bool> AddPrincipalToRoleAsync(
					RoleQualifier roleQualifier,
					ITorrinixPrincipal principal,
					CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							var request = new RoleRequest(principal.Id, roleQualifier);
							var requestMessage = new AddToRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, request);

							// The handler replies with success without writing anything; the edges
							// added below are the actual grant.
							var response = await controller.HandleRequestAsync(
								requestMessage,
								OnAddPrincipalToRoleAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							// An error reply is turned back into an exception, which the outer
							// catch records and rethrows.
							if (response.Error != null)
							{
								throw RequestException.ForError(response.Error);
							}

							// The principal's own type string goes on the out edge and the
							// controller's Type on the in edge.
							var (edgeOut, edgeIn) = BuildEdges(roleQualifier, principal.Id, principal.Type, controller.Type);

							return await TorrinixGraphClient.Edges.AddAsync(
												edgeOut,
												edgeIn,
												cancellationToken).ConfigureAwait(false);
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Same flow as AddPrincipalToRoleAsync for callers holding only a user id; the
				/// principal type is fixed to the TorrinixUser discriminator.
				/// </summary>
				public async Task<bool> AddUserToRoleAsync(
					RoleQualifier roleQualifier,
					Guid userId,
					CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							var request = new RoleRequest(userId, roleQualifier);
							var requestMessage = new AddToRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, request);

							var response = await controller.HandleRequestAsync(
								requestMessage,
								OnAddPrincipalToRoleAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							if (response.Error != null)
							{
								throw RequestException.ForError(response.Error);
							}

							var (edgeOut, edgeIn) = BuildEdges(roleQualifier, userId, GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(), controller.Type);

							return await TorrinixGraphClient.Edges.AddAsync(
												edgeOut,
												edgeIn,
												cancellationToken).ConfigureAwait(false);
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Picks the factory pair for the role. The out edge gets a new id and the
				/// principal type, the in edge reuses that id with the controller type, and both
				/// carry the principal id and this company's id. A qualifier outside the four cases
				/// throws ArgumentException before any write.
				/// </summary>
				private (EdgeOut, EdgeIn) BuildEdges(RoleQualifier roleQualifier, Guid principalId, string principalType, string controllerType)
				{
					EdgeOut edgeOut = null;
					EdgeIn edgeIn = null;

					switch (roleQualifier)
					{
						case RoleQualifier.Administrator:
							edgeOut = CreateAdminOut(Guid.NewGuid(), principalType, principalId, ControllerId);
							edgeIn = CreateAdminIn(edgeOut.Id, controllerType, principalId, ControllerId);
							break;
						case RoleQualifier.Contributor:
							edgeOut = CreateContributorOut(Guid.NewGuid(), principalType, principalId, ControllerId);
							edgeIn = CreateContributorIn(edgeOut.Id, controllerType, principalId, ControllerId);
							break;
						case RoleQualifier.Reader:
							edgeOut = CreateReaderOut(Guid.NewGuid(), principalType, principalId, ControllerId);
							edgeIn = CreateReaderIn(edgeOut.Id, controllerType, principalId, ControllerId);
							break;
						case RoleQualifier.ValidUser:
							edgeOut = CreateValidUserOut(Guid.NewGuid(), principalType, principalId, ControllerId);
							edgeIn = CreateValidUserIn(edgeOut.Id, controllerType, principalId, ControllerId);
							break;
						default:
							throw new ArgumentException("RoleQuailified invalid");
					}

					return (edgeOut, edgeIn);
				}

				/// <summary>
				/// Overload taking a principal object; only its Id is used.
				/// </summary>
				public async Task<bool> RemovePrincipalFromRoleAsync(
					RoleQualifier roleQualifier,
					ITorrinixPrincipal principal,
					CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<VirtualActorController>();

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
				/// Revokes a role. The last-administrator check runs before the controller is
				/// fetched, and the graph removal itself happens inside the controller's handler.
				/// </summary>
				public async Task<bool> RemovePrincipalFromRoleAsync(
					RoleQualifier roleQualifier,
					Guid principalId,
					CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<VirtualActorController>();

					try
					{
						// Only administrator removals are checked. With exactly one Administrator
						// edge the call throws InvalidOperationException; with two or more, or
						// with none, it proceeds.
						if (roleQualifier == RoleQualifier.Administrator &&
							await HasSupportCompanyOnlyOneAdminAsync(cancellationToken))
						{
							throw new InvalidOperationException(Strings.InvalidOperationException_CannotRemoveLastAdmin);
						}

						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							var request = new RoleRequest(principalId, roleQualifier);
							var requestMessage = new RemoveFromRoleRequestMessage(controller.Context.ConnectedResponse, ControllerId, request);

							// The handler removes the matching out and in edge pair through
							// RemovePrincipalRoleFromSupportCompanyAsync; its exceptions become an
							// error reply, which is rethrown below.
							var response = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnRemovePrincipalFromRoleAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							if (response.Error != null)
							{
								throw RequestException.ForError(response.Error);
							}

							// True means only that no error came back in the reply.
							return true;
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Counts Administrator edges among those ResolveEdgesAsync returns for this
				/// request and compares the count with one, so a count of 1 gives true while 0 or 2
				/// give false.
				/// </summary>
				private async Task<bool> HasSupportCompanyOnlyOneAdminAsync(CancellationToken cancellationToken)
				{
					var edges = await ResolveEdgesAsync(cancellationToken).ConfigureAwait(false);
					var uri = edges.Count(e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Administrator>());

					return uri == 1;
				}

				/// <summary>
				///     Queries the data at a remote destination that identify this
				///     collection request builder.
				/// </summary>
				/// <returns>
				///     A task that represents the operation.
				/// </returns>
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				private Task<SupportCompanyController> GetControllerAsync() =>
					TorrinixGraphClient.SupportCompanies[ControllerId].Controller().GetAsync();
			}
		}

		/// <summary>
		/// Entry point for support companies as a set: the indexer yields a per-company
		/// RequestBuilder and Request yields the collection query.
		/// </summary>
		public class CollectionRequestBuilder : VertexCollectionRequestBuilder
		{
			internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
			{
			}

			public SupportCompanyController.RequestBuilder this[Guid id] => new(id, this.TorrinixGraphClient);

			public CollectionRequest Request() => new(TorrinixGraphClient);

			/// <summary>
			/// Collection query over support company vertices, allocated with GetSupportCompany; it
			/// also resolves or creates the default company.
			/// </summary>
			public sealed record CollectionRequest : VertexCollectionRequest<SupportCompany, CollectionRequest>
			{
				internal CollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(
					torrinixGraphClient,
					SupportCompanyJsonSerializer.GetSupportCompany)
				{
				}

				/// <summary>
				///     Gets the default support company (creates one if needed).
				/// </summary>
				/// <param name="cancellationToken">
				///     The optional cancellation token instance.
				/// </param>
				/// <returns>
				///     A result of type <see cref="SupportCompany"/> that represents the asynchronous operation.
				/// </returns>
				public async Task<SupportCompany> GetDefaultSupportCompanyAsync(CancellationToken cancellationToken = default)
				{
					// When DefaultSupportCompanyId holds a value, that company is fetched directly
					// and none of the lookups or the creation below run.
					if (DefaultSupportCompanyId.HasValue)
					{
						// Happy path

						return await TorrinixGraphClient.SupportCompanies[DefaultSupportCompanyId.Value].Request().GetAsync(cancellationToken).ConfigureAwait(false);
					}

					// Looks for a company flagged as default, then for one carrying the default
					// name.
					var defaultCompany = await TryGetDefaultSupportCompanyAsync(cancellationToken);

					// Only when both lookups fail is a new default company created.
					if (defaultCompany == null)
					{
						// The configuration and the definition both mark the company as default
						// and use the fixed default name; the creation date is whole seconds since
						// the Unix epoch, in UTC.
						var configuration = new SupportCompanyConfiguration(id: Guid.NewGuid(), isInstalled: true, isDefault: true, name: DefaultSupportCompanyName);

						var definition = new SupportCompanyDefinition(name: DefaultSupportCompanyName)
						{
							Configuration = configuration,
							CreationDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
							IsDefault = true
						};

						// The new company is added through the application's support company
						// collection, and that result is returned.
						defaultCompany = await TorrinixGraphClient.TorrinixApplication.SupportCompanies.Request().AddAsync(definition, cancellationToken).ConfigureAwait(false);
					}

					return defaultCompany;
				}

				/// <summary>
				/// Lookup in two steps: first by IsDefault == true, then by
				/// DefaultSupportCompanyName. A company found by name is promoted: a copy with
				/// IsDefault set is written through VertexContainer.UpdateAsync and returned, so a
				/// later lookup finds it by the flag.
				/// </summary>
				private async Task<SupportCompany> TryGetDefaultSupportCompanyAsync(CancellationToken cancellationToken)
				{
					var defaultCompany = await TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(s => s.IsDefault == true).GetAsync(cancellationToken).ConfigureAwait(false);

					if (defaultCompany == null)
					{
						defaultCompany = await TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(s => s.Name == DefaultSupportCompanyName).GetAsync(cancellationToken).ConfigureAwait(false);

						if (defaultCompany != null)
						{
							// with makes a new record; the instance read from the graph keeps its
							// old flag.
							var updatedDefaultGroup = defaultCompany with { IsDefault = true };

							await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedDefaultGroup, cancellationToken);

							return updatedDefaultGroup;
						}
					}

					return defaultCompany;
				}
			}
		}

		/// <summary>
		/// Per-company entry point. Devices and Principals are created on first access and then
		/// reused for the life of this builder instance.
		/// </summary>
		public sealed record RequestBuilder : VertexRequestBuilder
		{
			internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
			{
			}

			private SelmelixDeviceCollectionRequestBuilder devices;

			public SelmelixDeviceCollectionRequestBuilder Devices => devices ??= new SelmelixDeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

			private PrincipalCollectionRequestBuilder principals;

			public PrincipalCollectionRequestBuilder Principals => principals ??= new PrincipalCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

			/// <summary>
			/// Request returns company vertices; Controller returns the controller record, which
			/// the operations below use to reach the handlers.
			/// </summary>
			public SupportCompanyRequest<SupportCompany> Request() => new(ControllerId, TorrinixGraphClient, SupportCompanyJsonSerializer.GetSupportCompany);

			internal SupportCompanyRequest<SupportCompanyController> Controller() => new(ControllerId, TorrinixGraphClient, SupportCompanyJsonSerializer.GetSupportCompanyController);

			/// <summary>
			/// Operations on one support company. Each write fetches this company's controller,
			/// checks its own rules against the graph, and sends a message through the controller's
			/// HandleRequestAsync.
			/// </summary>
			public sealed record SupportCompanyRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T> where T : Vertex, ISupportCompany
			{
				internal SupportCompanyRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
				{
				}

				/// <summary>
				/// Deletes this company. The default company is refused first; then the ids of the
				/// devices linked now are collected and carried in the request, and the controller
				/// forwards the message to the next handler.
				/// </summary>
				public async Task<bool> RemoveAsync(CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							// Throws ArgumentException for the default company before any device
							// is read.
							await EnsureNotDefaultSupportCompanyAsync(cancellationToken);

							// The cast selects the base GetAsync that returns the linked device
							// vertices.
							var currentSelmelixDevices = await ((EdgeCollectionRequest<Edges.SelmelixDevice, Devices.Selmelix.SelmelixDevice>)TorrinixGraphClient.SupportCompanies[Id].Devices.Request()).GetAsync(cancellationToken).ConfigureAwait(false);

							var requestMessage = new RemoveSupportCompanyRequestMessage(
								controller.Context.ConnectedResponse,
								controller.Id,
								new RemoveSupportCompanyRequest(
									Id,
									currentSelmelixDevices.Select(x => x.Id)));

							var response = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnRemoveSupportCompanyAsync,
								BooleanResponseMessage.ForException,
								cancellationToken);

							// A successful reply returns its Result; a failed one is rethrown as a
							// RequestException built from its Error.
							if (response.Succeeded())
							{
								return response.Result;
							}
							else
							{
								throw RequestException.ForError(response.Error);
							}
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Applies changes to this company after validation: the name must be unused by
				/// other companies and the IsDefault flag must not change.
				/// </summary>
				public async Task<bool> UpdateAsync(ISupportCompany updatedCompany, CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false))
						{
							await EnsureSupportCompanyUpdateAsync(
								updatedCompany,
								cancellationToken);

							// What is sent is the result of SetIsDefaultInConfiguration, not
							// updatedCompany itself.
							var updatedSupportCompany = updatedCompany.SetIsDefaultInConfiguration();

							// The message targets this request's Id, and the controller's
							// OnUpdateAsync handles it.
							var requestMessage = new UpdateVertexRequestMessage(
								controller.Context.ConnectedResponse,
								Id,
								updatedSupportCompany);

							var response = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnUpdateAsync,
								BooleanResponseMessage.ForException,
								cancellationToken).ConfigureAwait(false);

							// The reply's Result is returned directly; its Error is not inspected
							// here.
							return response.Result;
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Wraps the caller's reset request in a message addressed to the controller, whose
				/// OnResetAsync forwards it to the next handler; the reply's Result is returned.
				/// </summary>
				public async Task<bool> ResetAsync(
					ResetSupportCompanyRequest message,
					CancellationToken cancellationToken = default)
				{
					using var operation = Telemetry.TrackOperation<SupportCompanyController>();

					try
					{
						await using (var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync))
						{
							var requestMessage = new ResetSupportCompanyRequestMessage(
								controller.Context.ConnectedResponse,
								controller.Id,
								message);

							var response = await controller.HandleRequestAsync(
								requestMessage,
								controller.OnResetAsync,
								BooleanResponseMessage.ForException,
								cancellationToken);

							return response.Result;
						}
					}
					catch (Exception exception)
					{
						operation.TrackException(exception);

						throw;
					}
				}

				/// <summary>
				/// Subscribes the observer to this company's vertex notifications of type
				/// TNotification through the generic vertex request, passing the controller and the
				/// rewind flag along. The controller is not disposed in this method, unlike the
				/// write operations that use await using.
				/// </summary>
				public async ValueTask<IAsyncDisposable> SubscribeAsync<TNotification>(
					IAsyncObserver<TNotification> observer,
					bool isRewindable = false) where TNotification : NotificationMessage
				{
					var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);

					return await TorrinixGraphClient.Vertices[Id].Request().SubscribeAsync(controller, observer, isRewindable);
				}

				/// <summary>
				///     Queries the data at a remote destination that identify this
				///     collection request builder.
				/// </summary>
				/// <returns>
				///     A task that represents the operation.
				/// </returns>
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				private Task<SupportCompanyController> GetControllerAsync() =>
					TorrinixGraphClient.SupportCompanies[Id].Controller().GetAsync();

				/// <summary>
				/// Reads this company and throws ArgumentException if its IsDefault is true; a null
				/// or false flag lets the removal proceed.
				/// </summary>
				private async Task EnsureNotDefaultSupportCompanyAsync(
					CancellationToken cancellationToken)
				{
					var currentSupportCompany = await TorrinixGraphClient.SupportCompanies[Id].Request().GetAsync(cancellationToken).ConfigureAwait(false);

					Guard.Throw.ArgumentException(currentSupportCompany.IsDefault == true, Strings.ArgumentException_DefaultSupportCompanyCannotBeDeleted, nameof(DefaultSupportCompanyName));
				}

				/// <summary>
				///     Validates the specified updated support company (request) is eligible
				///     to update the existing support company.
				/// </summary>
				/// <param name="newSupportCompanyDefinition">
				///     The requested change to make.
				/// </param>
				/// <param name="cancellationToken">
				///     The required cancellation token instance.
				/// </param>
				/// <exception cref="ArgumentException">
				///     The <see cref="ISupportCompany.Name"/> is already used by another <see cref="ISupportCompany"/>.
				/// </exception>
				/// <exception cref="InvalidOperationException">
				///     The <see cref="ISupportCompany.IsDefault"/> has changed.
				/// </exception>
				/// <returns>
				///     A task that represents the operation.
				/// </returns>
				private async Task EnsureSupportCompanyUpdateAsync(
					ISupportCompany newSupportCompanyDefinition,
					CancellationToken cancellationToken)
				{
					// Searches for another company, with any Id but this one, carrying the
					// requested name; finding one throws ArgumentException, so keeping the current
					// name passes.
					var supportCompanyWithName = await TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(
														x => x.Name == newSupportCompanyDefinition.Name && x.Id != Id)
														.GetAsync(cancellationToken).ConfigureAwait(false);

					Guard.Throw.ArgumentException(supportCompanyWithName != null, Strings.ArgumentException_DuplicateSupportCompanyName, nameof(ISupportCompany.Name));

					// The stored flag decides which direction of change is refused.
					var currentSupportCompany = await TorrinixGraphClient.SupportCompanies[Id].Request().GetAsync(cancellationToken).ConfigureAwait(false);

					// A default company must stay flagged true, and a non-default company must not
					// become true. Example: stored true with requested null throws, since null is
					// not true; stored null with requested false passes.
					if (currentSupportCompany.IsDefault == true)
					{
						Guard.Throw.InvalidOperationException(newSupportCompanyDefinition.IsDefault != true, Strings.InvalidOperationException_IsDefaultFlagCannotBeChanged);
					}
					else
					{
						Guard.Throw.InvalidOperationException(newSupportCompanyDefinition.IsDefault == true, Strings.InvalidOperationException_IsDefaultFlagCannotBeChanged);
					}
				}
			}
		}

		/// <summary>
		/// Resolves role memberships from either side. The indexer passes its id as the actor and
		/// this builder's controllerId as the principal; Request uses controllerId as the principal
		/// id.
		/// </summary>
		public class RoleCollectionRequestBuilder
		{
			private readonly Guid controllerId;

			private readonly TorrinixGraphClient torrinixGraphClient;

			internal RoleCollectionRequestBuilder(
				Guid controllerId,
				TorrinixGraphClient torrinixGraphClient)
			{
				this.controllerId = controllerId;
				this.torrinixGraphClient = torrinixGraphClient;
			}

			public PrincipalMemberRequestBuider this[Guid id] => new(id, controllerId, torrinixGraphClient);

			public PrincipalMemberCollectionRequestBuider Request() => new(controllerId, torrinixGraphClient);

			/// <summary>
			/// Lists the support company roles a principal holds, read from the principal's own
			/// edges.
			/// </summary>
			public record PrincipalMemberCollectionRequestBuider
			{
				private readonly Guid principalId;
				private readonly TorrinixGraphClient torrinixGraphClient;

				/// <summary>
				///     Describes the requests required to retrieve the
				///     support company roles of a principal.
				/// </summary>
				/// <param name="principalId">
				///     The identity of the principal.
				/// </param>
				/// <param name="torrinixGraphClient">
				///     The graph client used to run the requests.
				/// </param>
				internal PrincipalMemberCollectionRequestBuider(
					Guid principalId,
					TorrinixGraphClient torrinixGraphClient)
				{
					this.principalId = principalId;
					this.torrinixGraphClient = torrinixGraphClient;
				}

				public async Task<IEnumerable<IGroupRole>> GetGroupRolesAsync(
					CancellationToken cancellationToken = default)
				{
					// Resolves the principal's actor edges, restricted by OfType to support
					// companies.
					var edges = await torrinixGraphClient.Principals[principalId].Actors.Request().OfType<SupportCompany>().ResolveAsync(cancellationToken).ConfigureAwait(false);

					// The mapping is lazy: an edge whose relationship is not one of the four
					// in-edge role discriminators throws KeyNotFoundException when the result is
					// enumerated, not in this method. Each edge's SubjectId becomes the group id.
					return edges.Select(e => new GroupRole(e.SubjectId, RoleQualifierForRole[e.Relationship]));
				}

				/// <summary>
				/// Keyed by in-edge discriminators, because these edges are read from the
				/// principal's side.
				/// </summary>
				private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole =
					new()
					{
						[GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Administrator>()] = RoleQualifier.Administrator,
						[GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Contributor>()] = RoleQualifier.Contributor,
						[GraphTypeExtensions.DiscriminatorForType<Principals.Edges.Reader>()] = RoleQualifier.Reader,
						[GraphTypeExtensions.DiscriminatorForType<Principals.Edges.ValidUser>()] = RoleQualifier.ValidUser
					};
			}

			/// <summary>
			/// Lists the roles one principal holds on one actor, read from the actor's side.
			/// </summary>
			public record PrincipalMemberRequestBuider
			{
				private readonly Guid actorId;
				private readonly Guid principalId;
				private readonly TorrinixGraphClient torrinixGraphClient;

				/// <summary>
				///     Describes the requests required to retrieve the
				///     roles a principal holds on an actor.
				/// </summary>
				/// <param name="actorId">
				///     The identity of the actor.
				/// </param>
				/// <param name="principalId">
				///     The identity of the principal.
				/// </param>
				/// <param name="torrinixGraphClient">
				///     The graph client used to run the requests.
				/// </param>
				internal PrincipalMemberRequestBuider(
					Guid actorId,
					Guid principalId,
					TorrinixGraphClient torrinixGraphClient)
				{
					this.actorId = actorId;
					this.principalId = principalId;
					this.torrinixGraphClient = torrinixGraphClient;
				}

				public async Task<IEnumerable<RoleQualifier>> GetRolesAsync(
					CancellationToken cancellationToken = default)
				{
					// Keeps only the actor's principal edges whose SinkId equals the principal.
					var edges = await torrinixGraphClient.Actors[actorId].Principals.Request().ResolveAsync(e => e.SinkId == principalId, cancellationToken).ConfigureAwait(false);

					// Also lazy; an unmapped relationship throws KeyNotFoundException during
					// enumeration. A principal with two roles yields two qualifiers, one per edge.
					return edges.Select(e => RoleQualifierForRole[e.Relationship]);
				}

				/// <summary>
				/// Keyed by out-edge discriminators, the same set as RoleQualifierForRoleType,
				/// since these edges are read from the actor's side.
				/// </summary>
				private static readonly Dictionary<string, RoleQualifier> RoleQualifierForRole =
					new()
					{
						[GraphTypeExtensions.DiscriminatorForType<Administrator>()] = RoleQualifier.Administrator,
						[GraphTypeExtensions.DiscriminatorForType<Contributor>()] = RoleQualifier.Contributor,
						[GraphTypeExtensions.DiscriminatorForType<Reader>()] = RoleQualifier.Reader,
						[GraphTypeExtensions.DiscriminatorForType<ValidUser>()] = RoleQualifier.ValidUser
					};
			}
		}
	}
}
