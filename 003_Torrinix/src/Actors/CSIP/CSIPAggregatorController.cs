/*
 * Defines the graph vertex record for a CSIP aggregator actor, together with the client-side
 * builders used to reach it. The record reads its settings from JSON, writes them back, and
 * implements equality, hashing and printing over them. It also holds private handlers for reset,
 * device add, device remove and device-configuration requests. Each builder method follows the
 * same steps: load a fresh controller through the graph client, wrap the caller's payload in a
 * message, and pass that message to the controller's HandleRequestAsync with one of those
 * handlers. Handlers turn their own exceptions into failure responses, while builder methods
 * record exceptions in telemetry and rethrow them. A device belongs to an aggregator through a
 * pair of edges sharing one id, which are added together and removed together.
 */
namespace Torrinix.Actors.CSIP
{
    using Torrinix.Graph;
    using Torrinix.Messaging;
    using Torrinix.Actors;
    using Torrinix.Actors.Authorization;
    using Torrinix.Actors.Configuration;
    using Torrinix.Actors.CSIP.Edges;
    using Torrinix.Actors.CSIP.Requests;
    using Torrinix.Actors.Devices;
    using Torrinix.Actors.Devices.Selmelix;
    using Torrinix.Actors.Devices.Edges;
    using Torrinix.Actors.Requests;
    using Torrinix.Actors.Responses;
    using Torrinix.Actors.Utilities;
    using Torrinix.Graph.Edges;
    using Torrinix.Graph.Requests;
    using Torrinix.Graph.Vertices;
    using Torrinix.Principals.Users;
    using Torrinix.Resources;
    using Torrinix.Telemetry;
    using Torrinix.Text.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents a CSIP Aggregator controller.
    /// </summary>
    [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
    [SuppressMessage("CodeQuality", "CA1822:Mark members as static", Justification = "Json")]
    public sealed record CSIPAggregatorController
        : VirtualActorController, ICSIPAggregator
    {
        /// <summary>
        /// A public const is copied into consuming assemblies when they compile, so changing this
        /// value also needs those callers rebuilt.
        /// </summary>
        public const string CsipNotificationStreamNamespace = "CsipNotifications";

        public const string CsipChangeFeedStreamNamespace = "CsipChangeFeed";

        /// <summary>
        /// Each member is read from its JSON key. certificateName uses GetString, while the other
        /// members use TryGet helpers whose nullable results match the nullable properties below.
        /// </summary>
        internal CSIPAggregatorController(JsonElement json)
            : base(json)
        {
            CertificateName = json.GetString("certificateName");
            ChangeFeedFrom = json.TryGetDateTimeOffset("changeFeedFrom");
            DerServerRootCertificate = json.TryGetString("derServerRootCertificate");
            Endpoint = json.TryGetString("endpoint");
            HesApplicationId = json.TryGetGuid("hesApplicationId");
            IsStopped = json.TryGetBoolean("isStopped");
            // Poll rates go through their own serializer helper because the list holds IPollRate
            // interface instances, not one concrete type.
            PollRates = PollRateJsonSerializer.TryGetPollRateArray(json, "pollRates");
        }

        /// <inheritdoc />
        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/CSIP/CSIPAggregator";

        #region ICSIPAggregatorDefinition Proxy

        /// <inheritdoc />
        [JsonPropertyName("certificateName")]
        [XmlElement(ElementName = "certificateName")]
        public string? CertificateName { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("changeFeedFrom")]
        [XmlElement(ElementName = "changeFeedFrom")]
        public DateTimeOffset? ChangeFeedFrom { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("derServerRootCertificate")]
        [XmlElement(ElementName = "derServerRootCertificate")]
        public string? DerServerRootCertificate { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("endpoint")]
        [XmlElement(ElementName = "endpoint")]
        public string? Endpoint { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("hesApplicationId")]
        [XmlElement("hesApplicationId")]
        public Guid? HesApplicationId { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("isStopped")]
        [XmlElement(ElementName = "isStopped")]
        public bool? IsStopped { get; init; }

        /// <inheritdoc />
        [JsonPropertyName("pollRates")]
        [XmlElement(ElementName = "pollRates")]
        public IReadOnlyList<IPollRate>? PollRates { get; init; }

        /// <inheritdoc />
        public bool Equals(CSIPAggregator? other)
        {
            // Matches only when other is a CSIPAggregator and the inherited VirtualActor part is
            // equal. The scalar members are then compared as one tuple, element by element, so two
            // nulls in the same slot count as equal. PollRates is compared by sequence, because
            // comparing list references would fail for two separately built lists with the same
            // items.
            return other is CSIPAggregator otherAggregator
                   && base.Equals((VirtualActor)otherAggregator)
                   && (Type, CertificateName, ChangeFeedFrom, DerServerRootCertificate, Endpoint, HesApplicationId, IsStopped)
                       == (otherAggregator.Type, otherAggregator.CertificateName, otherAggregator.ChangeFeedFrom, otherAggregator.DerServerRootCertificate, otherAggregator.Endpoint, otherAggregator.HesApplicationId, otherAggregator.IsStopped)
                   && PollRates.AreSequenceEqual(otherAggregator.PollRates);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Combines three parts: the base hash multiplied by a constant, the tuple hash of the
            // scalar members, and a hash over the PollRates sequence. Under the default unchecked
            // context, overflow wraps instead of throwing. Members added to Equals should be added
            // here too, so that equal values keep equal hashes.
            return base.GetHashCode() * 0x1000193 +
                   (Type, CertificateName, ChangeFeedFrom, DerServerRootCertificate, Endpoint, HesApplicationId, IsStopped).GetHashCode() +
                   PollRates.GetSequentalHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Builds the same shape of text that a compiler-generated record ToString produces,
            // for example "CSIPAggregatorController { ..., IsStopped = True, PollRates = ... }".
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(nameof(CSIPAggregatorController));
            stringBuilder.Append(" { ");
            // PrintMembers below always returns true, so the space before the closing brace is
            // always written.
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // The base returns true when it wrote at least one member, and only then is a
            // separator needed before CertificateName.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append($"{nameof(CertificateName)} = ");
            builder.Append(CertificateName);
            builder.Append($", {nameof(ChangeFeedFrom)} = ");
            // Calling ToString on a nullable value with no value gives an empty string, so a
            // missing date prints as "ChangeFeedFrom = " followed by nothing.
            builder.Append(ChangeFeedFrom.ToString());
            builder.Append($", {nameof(DerServerRootCertificate)} = ");
            builder.Append(DerServerRootCertificate);
            builder.Append($", {nameof(Endpoint)} = ");
            builder.Append(Endpoint);
            builder.Append($", {nameof(HesApplicationId)} = ");
            builder.Append(HesApplicationId.ToString());
            builder.Append($", {nameof(IsStopped)} = ");
            builder.Append(IsStopped.ToString());
            builder.Append($", {nameof(PollRates)} = ");
            // Append(object) writes the list's own ToString, not its elements, and writes nothing
            // when PollRates is null.
            builder.Append(PollRates);
            return true;
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Inherited properties are written first, so they come before the aggregator's own
            // keys in the JSON object.
            base.ToJson(writer);
            // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so
            // certificateName is always present as a key. The other members go through the
            // SafeWrite helpers instead.
            writer.WriteString("certificateName", CertificateName);
            writer.SafeWriteDateTimeOffset("changeFeedFrom", ChangeFeedFrom);
            writer.SafeWriteString("derServerRootCertificate", DerServerRootCertificate);
            writer.SafeWriteString("endpoint", Endpoint);
            writer.SafeWriteGuid("hesApplicationId", HesApplicationId);
            writer.SafeWriteBoolean("isStopped", IsStopped);
            writer.SafeWriteObjectArray("pollRates", PollRates);
        }

        #endregion
        
        /// <summary>
        /// Handler for reset messages. It does not act on the aggregator itself: it resolves an
        /// IRequestForwarder from the graph client's context and forwards the message to the next
        /// responder, waiting at most 30 seconds. Any exception, including a lookup failure or a
        /// timeout, becomes an exception BooleanResponseMessage instead of propagating to
        /// HandleRequestAsync.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnResetAsync(
            ResetAggregatorRequestMessage message,
            CancellationToken cancellationToken)
        {
            using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
            try
            {
                var torrinixContext = TorrinixGraphClient.TorrinixContext;
                var forwarder = torrinixContext.GetRequiredService<IRequestForwarder>();
                
                // Both type arguments are fixed here, so whatever answers the forwarded message
                // must produce a BooleanResponseMessage.
                return await forwarder.NextAsync<ResetAggregatorRequestMessage, BooleanResponseMessage>(
                    request: message,
                    timeout: TimeSpan.FromSeconds(30),
                    cancellationToken: cancellationToken);
            }
            catch (Exception exception)
            {
                // Records the exception on this operation before converting it, because the caller
                // only receives the failure response.
                operation.TrackException(exception);
                return BooleanResponseMessage.ForException(
                    request: message,
                    e: RequestException.FromException(exception));
            }
        }

        /// <summary>
        /// Filled during BindAsync. It stays null when the context has no forwarder registered.
        /// </summary>
        private IRequestForwarder? requestForwarder;

        /// <inheritdoc/>
        public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
        {
            // Adds nothing to the base dispatch, so requests are routed as the base class decides.
            return await base.OnRequestAsync(requestMessage, cancellationToken);
        }

        /// <inheritdoc/>
        protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
        {
            // The base binding finishes before Context is queried. The method then returns this
            // same instance as the bound vertex.
            await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);
            // TryGetService does not throw when the service is missing; it leaves the field null.
            Context.TryGetService(out requestForwarder);
            return this;
        }
        
        /// <summary>
        /// Builds requests for a specific <see cref="CSIPAggregatorController"/>.
        /// </summary>
        public sealed record RequestBuilder : VertexRequestBuilder
        {
            /// <summary>
            /// Both sub-builders are created on first access and then reused. Each shares this
            /// builder's controller id and graph client.
            /// </summary>
            private UtilityController.RequestBuilder? utility;
            private CSIPDeviceCollectionRequestBuilder? devices;

            internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
                : base(controllerId, torrinixGraphClient)
            {
            }

            /// <summary>
            /// Gets a <see cref="UtilityController"/> instance.
            /// </summary>
            [SuppressMessage("Minor Code Smell", "S109", Justification = "Magic number")]
            public UtilityController.RequestBuilder Utility
            {
                // The utility builder is addressed with the aggregator's own ControllerId, not a
                // separate utility id.
                get { return utility ??= new UtilityController.RequestBuilder(ControllerId, TorrinixGraphClient); }
            }

            /// <summary>
            /// Gets the SELMELIX Devices for the specified <see cref="CSIPAggregatorController"/>.
            /// </summary>
            public CSIPDeviceCollectionRequestBuilder Devices
            {
                get { return devices ??= new CSIPDeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient); }
            }
            
            /// <summary>
            /// Prepares a <see cref="CSIPAggregatorRequest{T}"/> instance.
            /// </summary>
            public CSIPAggregatorRequest<CSIPAggregator> Request()
            {
                // Returns the public CSIPAggregator model, allocated from JSON through the
                // serializer's GetCSIPAggregator method.
                return new CSIPAggregatorRequest<CSIPAggregator>(ControllerId, TorrinixGraphClient, CSIPAggregatorJsonSerializer.GetCSIPAggregator);
            }

            internal CSIPAggregatorRequest<CSIPAggregatorController> Controller()
            {
                // Internal variant that allocates the full controller type. GetControllerAsync
                // uses it so that handlers can run on a loaded controller.
                return new CSIPAggregatorRequest<CSIPAggregatorController>(ControllerId, TorrinixGraphClient, CSIPAggregatorJsonSerializer.GetCSIPAggregatorController);
            }

            /// <summary>
            /// A request for modifying or refreshing an existing <see cref="CSIPAggregatorController"/>.
            /// </summary>
            /// <typeparam name="T">The <see cref="Vertex"/> type.</typeparam>
            public sealed record CSIPAggregatorRequest<T>
                : VirtualActorController.RequestBuilder.EntityRequest<T>
                where T : Vertex, ICSIPAggregator
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="CSIPAggregatorRequest{T}"/> record.
                /// </summary>
                /// <param name="id">The controller identifier.</param>
                /// <param name="torrinixGraphClient">The <see cref="TorrinixGraphClient"/> instance.</param>
                /// <param name="allocator">The method used to allocate the <typeparamref name="T"/> from a <see cref="JsonElement"/>.</param>
                internal CSIPAggregatorRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                    : base(id, torrinixGraphClient, allocator)
                {
                }

                /// <summary>
                /// Updates the specified <see cref="CSIPAggregatorController"/>.
                /// </summary>
                /// <param name="updatedAggregator">The <see cref="ICSIPAggregatorDefinition"/> to update.</param>
                /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
                /// <exception cref="RequestException">An exception has occurred while processing the request.</exception>
                /// <exception cref="InvalidOperationException">The controller could not be found.</exception>
                /// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
                public async Task<bool> UpdateAsync(ICSIPAggregator updatedAggregator, CancellationToken cancellationToken = default)
                {
                    // The telemetry operation is disposed when the method exits, whether it
                    // succeeds or throws.
                    using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
                    try
                    {
                        // Loads a fresh controller for this id through GetControllerAsync. It is
                        // asynchronously disposed once the update finishes.
                        await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync<CSIPAggregatorController>(GetControllerAsync);
                        
                        // The application is validated only when the update names one and it
                        // differs from the current one. For example, if the current id is A and
                        // the update also says A, no lookup happens; if the update says B, then B
                        // must exist and have type DerFlexibility.
                        if (updatedAggregator.HesApplicationId is not null &&
                            controller.HesApplicationId != updatedAggregator.HesApplicationId)
                        {
                            await this.EnsureHesApplicationTypeAsync(updatedAggregator.HesApplicationId.Value,
                                HesApplicationType.DerFlexibility);
                        }
                        
                        // The message carries the controller's connected-response correlation and
                        // this builder's id, with the whole updated aggregator as its payload.
                        var updateVertexRequest = new UpdateVertexRequestMessage(
                            correlation: controller.Context.ConnectedResponse,
                            actorId: Id,
                            request: updatedAggregator);

                        // The inherited OnUpdateAsync handler does the actual update. The static
                        // error handler turns any failure inside HandleRequestAsync into an
                        // exception response for this message.
                        var response = await controller.HandleRequestAsync<UpdateVertexRequestMessage, BooleanResponseMessage>(
                            request: updateVertexRequest,
                            handler: controller.OnUpdateAsync,
                            errorHandler: static (message, error) => BooleanResponseMessage.ForException(message, error),
                            cancellationToken: cancellationToken);

                        // The response goes through EnsureSuccess before its Result is read.
                        response.EnsureSuccess();

                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        // A bare throw rethrows the exception with its original stack trace after
                        // it has been recorded.
                        throw;
                    }
                }

                /// <summary>
                /// Tells a Torrinix Aggregator to reset.
                /// </summary>
                /// <param name="message">The reset request message.</param>
                /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
                /// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
                public async Task<bool> ResetAsync(
                    ResetAggregatorRequest message,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
                    try
                    {
                        // Each call loads its own controller instance, so state is not kept
                        // between calls on this request.
                        await using var controller = 
                            await Graph.CollectionRequest.SafeGetControllerAsync<CSIPAggregatorController>(GetControllerAsync);

                        // The caller's ResetAggregatorRequest becomes the payload. Routing uses
                        // the loaded controller's Id.
                        var request = new ResetAggregatorRequestMessage(
                            correlation: controller.Context.ConnectedResponse,
                            actorId: controller.Id,
                            request: message);

                        var response = await controller.HandleRequestAsync<ResetAggregatorRequestMessage, BooleanResponseMessage>(
                            request: request,
                            handler: controller.OnResetAsync,
                            errorHandler: static (message, error) => BooleanResponseMessage.ForException(message, error),
                            cancellationToken: cancellationToken);

                        // Result is returned as it is, with no EnsureSuccess call as in
                        // UpdateAsync, so an exception response from OnResetAsync does not throw
                        // at this point.
                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                /// Loads the application by id and throws an ArgumentException in two cases: when
                /// no application is found, and when its AppType differs from the expected type.
                /// The null check comes first, so the second guard, whose message and condition
                /// read application.AppType, is never reached with a null application.
                /// </summary>
                private async Task EnsureHesApplicationTypeAsync(Guid applicationId, HesApplicationType hesApplicationType)
                {
                    var application = await TorrinixGraphClient.HesApplications[applicationId].Request()
                        .GetAsync()
                        .ConfigureAwait(false);
                    
                    Guard.Throw.ArgumentException(application is null,
                        string.Format(Strings.ArgumentException_HesApplicationNotFound, applicationId));
                    
                    Guard.Throw.ArgumentException(application.AppType != hesApplicationType,
                        string.Format(Strings.ArgumentException_InvalidHesApplicationType, applicationId, hesApplicationType));
                }

                /// <summary>
                /// Retrieves the underlying strongly typed controller for the requested Id.
                /// </summary>
                /// <returns>A <see cref="CSIPAggregatorController"/> instance.</returns>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<CSIPAggregatorController> GetControllerAsync()
                {
                    // Goes back through the client's aggregator collection to the internal
                    // Controller request for Id, so each operation gets a freshly loaded
                    // controller.
                    return TorrinixGraphClient.CSIPAggregators[Id]
                        .Controller()
                        .GetAsync();
                }
            }
        }
        
        
        /// <summary>
        /// Handler that attaches a device to this aggregator. First, it makes the aggregator's
        /// owner an Administrator of the device if they are not one already. Then it builds a pair
        /// of edges sharing one new id and stores both in a single Edges.AddAsync call. The
        /// response carries the boolean result of that call. Any exception becomes an exception
        /// response.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnAddSelmelixDeviceAsync(
            AddSelmelixDeviceRequestMessage message,
            CancellationToken cancellationToken)
        {
            using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
            try
            {
                var selmelixDevice = message.Request;

                // Despite its name, this variable holds the roles the owner has on the device, not
                // the device itself.
                var device = await TorrinixGraphClient.Principals[OwnerId].EdgeDevices[selmelixDevice.DeviceId].GetRolesAsync(cancellationToken)
                    .ConfigureAwait(false);

                if (!device.Contains(RoleQualifier.Administrator))
                {
                    // The owner's user record is loaded only when the Administrator role is
                    // missing, so the extra lookups are skipped for devices the owner already
                    // administers.
                    var user = await TorrinixGraphClient.Principals.Users[OwnerId].Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);
                    
                    // The user is cast to TorrinixUser. A failed cast throws, and the catch below
                    // converts that into an exception response.
                    await TorrinixGraphClient.Actors[selmelixDevice.DeviceId].Principals.Request()
                        .AddAsync(RoleQualifier.Administrator, (TorrinixUser)user)
                        .ConfigureAwait(false);
                }
                
                // Edge from the aggregator to the device. It records the device's LFDI, a start
                // date taken from the current UTC time, and the SelmelixDevice discriminator as
                // its related partition key.
                var edgeDevice = new Torrinix.Actors.CSIP.Edges.Device(
                    effectiveStartDate: DateTimeOffset.UtcNow,
                    id: Guid.NewGuid(),
                    lFDI: selmelixDevice.LFDI,
                    relatedPartitionKey: Graph.GraphTypeExtensions.DiscriminatorForType<Devices.Selmelix.SelmelixDevice>(),
                    sinkId: selmelixDevice.DeviceId,
                    vertexId: Id);
                
                // Companion edge that reuses edgeDevice.Id, with the aggregator's Type as its
                // related partition key. The removal handler later finds this edge in the device's
                // scope.
                var aggregator = new Devices.Edges.CSIPAggregator(
                    id: edgeDevice.Id,
                    relatedPartitionKey: Type,
                    sinkId: selmelixDevice.DeviceId,
                    vertexId: Id);
                
                // Both edges are passed to one AddAsync call, and its boolean result becomes the
                // response value.
                var result = await TorrinixGraphClient.Edges.AddAsync(
                        edgeDevice,
                        aggregator,
                        cancellationToken)
                    .ConfigureAwait(false);

                return new BooleanResponseMessage(
                    request: message,
                    result: result);
            }
            catch (Exception exception)
            {
                operation.TrackException(exception);
                return BooleanResponseMessage.ForException(
                    request: message,
                    e: RequestException.FromException(exception));
            }
        }
                    
        /// <summary>
        /// Handler that detaches a device. It finds the aggregator-side edge whose rid is the
        /// device id, within the aggregator's id scope. It finds the device-side edge whose rid is
        /// the aggregator id, within the device's id scope. It then removes both edges in one call.
        /// If either query returns nothing, First throws InvalidOperationException, which is
        /// returned as an exception response, and nothing is removed.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnRemoveSelmelixDeviceAsync(
            RemoveSelmelixDeviceRequestMessage message,
            CancellationToken cancellationToken)
        {
            using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
            try
            {
                var selmelixDevice = message.Request;
                
                // The device id is passed as a query parameter, not spliced into the SQL text.
                var device = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                        new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId",
                            new[] { new QuerySpecParameter("@deviceId", selmelixDevice.DeviceId.ToString()) }),
                        Id.ToString(),
                        jsonElement => new Edges.Device(jsonElement));
                
                var aggregator = await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                        new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId",
                            new[] { new QuerySpecParameter("@deviceId", Id.ToString()) }),
                        selmelixDevice.DeviceId.ToString(),
                        jsonElement => new Devices.Edges.CSIPAggregator(jsonElement));
            
                await TorrinixGraphClient.Edges.RemoveAsync(
                        device.First(),
                        aggregator.First(),
                        cancellationToken)
                    .ConfigureAwait(false);

                // Reports true whenever RemoveAsync completes without throwing.
                return new BooleanResponseMessage(
                    request: message,
                    result: true);
            }
            catch (Exception exception)
            {
                operation.TrackException(exception);
                return BooleanResponseMessage.ForException(
                    request: message,
                    e: RequestException.FromException(exception));
            }
        }
                    
        /// <summary>
        /// Handler that replaces the mirror usage points on the device's aggregator-side edge. It
        /// takes the first edge matching the device id within the aggregator's scope and fails with
        /// an InvalidOperationException when none exists. It then stores a copy of that edge in
        /// which only MirrorUsagePoints has changed.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnUpdateConfigurationAsync(UpdateDeviceConfigurationRequestMessage message, CancellationToken cancellationToken)
        {
            using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
            try
            {
                var request = message.Request;

                // FirstOrDefault returns null on an empty result, so the guard below can produce a
                // clear error instead of the generic one that First would throw.
                var device = (await TorrinixGraphClient.Edges.ExecuteQueryAsync(
                    new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId",
                        new[] { new QuerySpecParameter("@deviceId", request.DeviceId.ToString()) }),
                    Id.ToString(),
                    jsonElement => new Edges.Device(jsonElement))).FirstOrDefault();

                Guard.Throw.InvalidOperationException(device == null, "Cannot find edge device");

                // The record with-expression copies every other member of the edge unchanged, so
                // the LFDI, ids and dates stay as they were.
                var newDevice = device! with
                {
                    MirrorUsagePoints = request.MirrorUsagePoints,
                };

                await TorrinixGraphClient.Edges.UpdateAsync(newDevice, cancellationToken).ConfigureAwait(false);

                return new BooleanResponseMessage(
                    request: message,
                    result: true);
            }
            catch (Exception exception)
            {
                operation.TrackException(exception);
                return BooleanResponseMessage.ForException(
                    request: message,
                    e: RequestException.FromException(exception));
            }
        }

        /// <summary>
        /// A builder that can be used to send requests to the devices of a specific <see cref="CSIPAggregatorController"/>.
        /// </summary>
        public sealed class CSIPDeviceCollectionRequestBuilder
        {
            /// <summary>
            /// Both fields are set once by the constructor and passed to every request this builder
            /// creates.
            /// </summary>
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            internal CSIPDeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }
            
            /// <summary>
            /// Prepares a <see cref="CollectionRequest{T}"/>.
            /// </summary>
            /// <returns>A <see cref="CollectionRequest{T}"/> that can be used to interact with the <see cref="SelmelixDevice"/> collection.</returns>
            public CollectionRequest<Devices.Selmelix.SelmelixDevice> Request()
            {
                // Public request for the devices of this aggregator as SelmelixDevice models.
                return new CollectionRequest<Devices.Selmelix.SelmelixDevice>(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDevice);
            }

            [SuppressMessage("Design", "CA1034:Nested types should not be visible", Justification = "Access to builder method.")]
            internal CollectionRequest<SelmelixDeviceController> Controller()
            {
                // Internal variant that allocates SelmelixDeviceController instances instead of
                // models.
                return new CollectionRequest<SelmelixDeviceController>(controllerId, torrinixGraphClient, Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDeviceController);
            }

            /// <summary>
            /// Represents a request for working with DER devices that belong to this <see cref="CSIPAggregatorController"/>.
            /// </summary>
            /// <typeparam name="T">The type of the DER device <see cref="EdgeDevice"/>.</typeparam>
            /// <param name="ControllerId">The identifier of the <see cref="CSIPAggregatorController"/>.</param>
            /// <param name="TorrinixGraphClient">The <see cref="TorrinixGraphClient"/> for making requests.</param>
            /// <param name="Allocator">The method used to allocate the <see cref="EdgeDevice"/> from a <see cref="JsonElement"/>.</param>
            /// <param name="Filters">The filters that are applied to the resulting <see cref="EdgeDevice"/> collection request.</param>
            [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
            public record CollectionRequest<T>(
                Guid ControllerId,
                TorrinixGraphClient TorrinixGraphClient,
                ResourceAllocator<T> Allocator,
                Expression<Func<Edges.Device, bool>>? Filters = null)
                : EdgeCollectionRequest<Edges.Device, T, CollectionRequest<T>>(ControllerId, TorrinixGraphClient, Allocator, Filters)
                where T : Vertex, IEdgeDevice
            {
                /// <summary>
                /// Static field of a generic type, so each closed T gets its own expression
                /// comparing the edge's RelatedPartitionKey with T's discriminator.
                /// </summary>
                private static readonly Expression<Func<Edges.Device, bool>> IsValidRelationship =
                    edge => edge.RelatedPartitionKey == typeof(T).DiscriminatorForType();

                /// <summary>
                /// Provides a new request for devices that are of the specified type.
                /// </summary>
                /// <typeparam name="TOut">The DER device type.</typeparam>
                /// <returns>A <see cref="CollectionRequest{T}"/> that can be used to request collections of devices that are specific to the selected type.</returns>
                public CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice
                {
                    // Builds a request for TOut from the same controller and client. The allocator
                    // is wrapped so that every item is cast to TOut. The current Filters are not
                    // carried over; the new request filters only on TOut's discriminator. Because
                    // ValidateType sits inside the expression tree, the check for abstract types
                    // runs when the filter is evaluated or translated, not when OfType returns.
                    return new CollectionRequest<TOut>(
                        ControllerId,
                        TorrinixGraphClient,
                        AllocateOfType<TOut>,
                        edge => edge.RelatedPartitionKey == ValidateType<TOut>().DiscriminatorForType());
                }
                
                /// <summary>
                /// Adds a SELMELIX device to the aggregator.
                /// </summary>
                /// <param name="deviceRequest">The <see cref="AddSelmelixDeviceRequest"/> instance containing the request for adding a new SELMELIX device.</param>
                /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
                /// <returns>A task that represents result of the device addition operation.</returns>
                public async Task<bool> AddAsync(AddSelmelixDeviceRequest deviceRequest, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
                    try
                    {
                        // Loads the aggregator controller for this ControllerId; it is disposed
                        // when the add completes.
                        await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync<CSIPAggregatorController>(GetControllerAsync)
                            .ConfigureAwait(false);
                    
                        // Wraps the caller's AddSelmelixDeviceRequest with the controller's
                        // correlation and id, so that OnAddSelmelixDeviceAsync receives it as
                        // message.Request.
                        var request = new AddSelmelixDeviceRequestMessage(
                            correlation: controller.Context.ConnectedResponse,
                            actorId: controller.Id,
                            request: deviceRequest);
                    
                        // Runs the add handler on the loaded controller. Handler failures arrive
                        // as exception responses and do not throw here.
                        var response = await controller.HandleRequestAsync<AddSelmelixDeviceRequestMessage, BooleanResponseMessage>(
                                request: request,
                                handler: controller.OnAddSelmelixDeviceAsync,
                                errorHandler: static (message, error) => BooleanResponseMessage.ForException(message, error),
                                cancellationToken: cancellationToken)
                            .ConfigureAwait(false);

                        // Returns Succeeded() on the response instead of its Result value.
                        return response.Succeeded();
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                /// Removes a SELMELIX device from the aggregator.
                /// </summary>
                /// <param name="deviceRequest">The <see cref="RemoveSelmelixDeviceRequest"/> instance containing the request for removing a SELMELIX device.</param>
                /// <param name="cancellationToken">The <see cref="CancellationToken"/>.</param>
                /// <returns>A task that represents result of the device removal operation.</returns>
                public async Task<bool> RemoveAsync(RemoveSelmelixDeviceRequest deviceRequest, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
                    try
                    {
                        // Same steps as AddAsync, but the message is routed to the removal
                        // handler.
                        await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync<CSIPAggregatorController>(GetControllerAsync)
                            .ConfigureAwait(false);
                    
                        var request = new RemoveSelmelixDeviceRequestMessage(
                            correlation: controller.Context.ConnectedResponse,
                            actorId: controller.Id,
                            request: deviceRequest);
                    
                        var response = await controller.HandleRequestAsync<RemoveSelmelixDeviceRequestMessage, BooleanResponseMessage>(
                                request: request,
                                handler: controller.OnRemoveSelmelixDeviceAsync,
                                errorHandler: static (message, error) => BooleanResponseMessage.ForException(message, error),
                                cancellationToken: cancellationToken)
                            .ConfigureAwait(false);

                        // Because the removal handler reports true whenever it does not fail,
                        // success here follows whether both edges were found and removed.
                        return response.Succeeded();
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                /// Updates a SELMELIX device configuration.
                /// </summary>
                public async Task<bool> UpdateConfigurationAsync(UpdateDeviceConfigurationRequest deviceRequest, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.TrackOperation<CSIPAggregatorController>();
                    try
                    {
                        // Loads the aggregator controller that owns the device edge being
                        // reconfigured.
                        await using var controller = await Graph.CollectionRequest.SafeGetControllerAsync<CSIPAggregatorController>(GetControllerAsync)
                            .ConfigureAwait(false);

                        // The payload supplies the DeviceId used to find the edge and the new
                        // MirrorUsagePoints.
                        var request = new UpdateDeviceConfigurationRequestMessage(
                            correlation: controller.Context.ConnectedResponse,
                            actorId: controller.Id,
                            request: deviceRequest);

                        var response = await controller.HandleRequestAsync<UpdateDeviceConfigurationRequestMessage, BooleanResponseMessage>(
                                request: request,
                                handler: controller.OnUpdateConfigurationAsync,
                                errorHandler: static (message, error) => BooleanResponseMessage.ForException(message, error),
                                cancellationToken: cancellationToken)
                            .ConfigureAwait(false);

                        // A missing edge makes the handler return an exception response, which is
                        // reported here through Succeeded().
                        return response.Succeeded();
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }
                
                /// <summary>
                /// Builds a map from LFDI to device id and mirror usage points for each
                /// SelmelixDevice edge of this aggregator. Entries whose edge is not an
                /// Edges.Device are skipped. No matches give an empty dictionary. If two edges
                /// share an LFDI, the indexer overwrites the first, so the last edge resolved wins.
                /// </summary>
                public async Task<IImmutableDictionary<string, CSIPSelmelixAssignment>> GetSelmelixAssignmentAsync(CancellationToken cancellationToken = default)
                {
                    var assignments = ImmutableDictionary.Create<string, CSIPSelmelixAssignment>().ToBuilder();
                    
                    // The filter selects edges by the SelmelixDevice discriminator. The call uses
                    // CancellationToken.None, so the method's cancellationToken parameter is not
                    // passed to it.
                    var cp = await ResolveAsync(
                    edge => edge.RelatedPartitionKey == Graph.GraphTypeExtensions.DiscriminatorForType<Devices.Selmelix.SelmelixDevice>(),
                        CancellationToken.None).ConfigureAwait(false);

                    foreach (var node in cp)
                    {
                        if (node.Edge is Edges.Device mirrorUsage)
                        {
                            assignments[mirrorUsage.LFDI] = new CSIPSelmelixAssignment(
                                deviceId: mirrorUsage.SinkId,
                                mirrorUsagePoints: mirrorUsage.MirrorUsagePoints);
                        }
                    }
                    
                    // ToImmutable freezes the builder, so later changes cannot affect the returned
                    // map.
                    return assignments.ToImmutable();
                }

                /// <summary>
                /// Validates the destination device type, making sure that it is a non-abstract type.
                /// </summary>
                /// <exception cref="ArgumentException">The device type is an abstract type.</exception>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private static Type ValidateType<TDevice>()
                {
                    // Checks that TDevice is not abstract, because a request needs a concrete
                    // type.
                    var type = typeof(TDevice);

                    Guard.Throw.ArgumentException(type.IsAbstract,
                        "Abstract type resolution is not currently supported.");

                    return type;
                }

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private TOut AllocateOfType<TOut>(JsonElement element)
                    where TOut : EdgeDevice
                {
                    // The as-cast yields null when the allocator produced a vertex of another
                    // type. That null goes to Guard.Verify.IsNotNull along with the TOut type
                    // name.
                    return Guard.Verify.IsNotNull(Allocator(element) as TOut, typeof(TOut).Name);
                }

                /// <summary>
                /// Retrieves the underlying strongly typed controller for the requested controller Id.
                /// </summary>
                /// <returns>A <see cref="CSIPAggregatorController"/> instance.</returns>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<CSIPAggregatorController> GetControllerAsync()
                {
                    // Uses ControllerId, the aggregator's id, to load the aggregator controller
                    // through its internal Controller request.
                    return TorrinixGraphClient.CSIPAggregators[ControllerId]
                        .Controller()
                        .GetAsync();
                }
            }
        }

        /// <summary>
        /// A Collection request for <see cref="CSIPAggregatorController"/> instances.
        /// </summary>
        public class CollectionRequestBuilder : VertexCollectionRequestBuilder
        {
            /// <summary>
            /// Entry point for the aggregator collection. Indexing it with an id gives a
            /// per-aggregator RequestBuilder.
            /// </summary>
            internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient)
                : base(torrinixGraphClient)
            {
            }

            /// <summary>
            /// Gets the request builder for the CSIP aggregator with the specified identifier.
            /// </summary>
            public new CSIPAggregatorController.RequestBuilder this[Guid id] => new CSIPAggregatorController.RequestBuilder(id, TorrinixGraphClient);

            /// <summary>
            /// Prepares a <see cref="CollectionRequest"/> that can be used to manipulate the collection of CSIPAggregators.
            /// </summary>
            public CollectionRequest Request()
            {
                // Each call returns a new request bound to this builder's graph client.
                return new CollectionRequest(TorrinixGraphClient);
            }

            /// <summary>
            /// Represents a request for a collection of CSIPAggregators.
            /// </summary>
            public sealed record CollectionRequest 
                : VertexCollectionRequest<CSIPAggregator, CollectionRequest>
            {
                /// <summary>
                /// Items in the collection are allocated as CSIPAggregator models through
                /// GetCSIPAggregator.
                /// </summary>
                internal CollectionRequest(TorrinixGraphClient torrinixGraphClient)
                    : base(
                        torrinixGraphClient: torrinixGraphClient,
                        allocator: CSIPAggregatorJsonSerializer.GetCSIPAggregator)
                {
                }
                
                /// <summary>
                /// Creates a new Torrinix CSIP Aggregator on the connected Torrinix instance.
                /// </summary>
                /// <param name="csipAggregator">The <see cref="CSIPAggregator"/> metadata.</param>
                public Task<CSIPAggregator> AddAsync(CSIPAggregatorDefinition csipAggregator)
                {
                    // The new aggregator's id is generated on the client before the add request is
                    // sent.
                    var deviceId = Guid.NewGuid();

                    // Only the certificate name, endpoint and name come from the definition. The
                    // owner is the connected account. The other optional members are left at
                    // default (null), with an empty poll-rate array, so they can be set later
                    // through UpdateAsync.
                    return AddAsync(new CSIPAggregator(
                        id: deviceId,
                        certificateName: csipAggregator.CertificateName,
                        endpoint: csipAggregator.Endpoint,
                        name: csipAggregator.Name,
                        roleScopes: null,
                        ownerId: TorrinixGraphClient.TorrinixContext.AccountId,
                        changeFeedFrom: default,
                        derServerRootCertificate: default,
                        hesApplicationId: default,
                        isStopped: default,
                        pollRates: Array.Empty<IPollRate>()));
                }
            }
        }
    }
}
