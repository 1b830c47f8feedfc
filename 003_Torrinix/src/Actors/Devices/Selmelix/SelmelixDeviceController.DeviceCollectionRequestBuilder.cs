/*
 * Builds the request objects through which callers create and list Selmelix devices, and read or
 * add the edge devices attached to one controller. CollectionRequestBuilder yields a vertex
 * request that stores a SelmelixDevice in the vertex container or pages through stored ones using
 * a filter. DeviceCollectionRequestBuilder holds a controller id and graph client and passes both
 * to CollectionRequest<T>, which can narrow itself to one device type. GetAsync and every AddAsync
 * follow the same sequence. Each opens a telemetry operation, fetches the controller and sends a
 * typed message through controller.HandleRequestAsync. It then disposes the controller in a
 * finally block, and records and rethrows any exception.
 */
using System.Collections.Immutable;
using System.Linq.Expressions;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix
{
    public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
    {
        public partial class CollectionRequestBuilder : VertexCollectionRequestBuilder
        {
            /// <summary>
            /// Each call returns a new request bound to the builder's graph client, so requests
            /// built here share no state with one another.
            /// </summary>
            public SelmelixDeviceCollectionRequest Request()
            {
                return new SelmelixDeviceCollectionRequest(TorrinixGraphClient);
            }

            public sealed record SelmelixDeviceCollectionRequest : VertexCollectionRequest<SelmelixDevice, SelmelixDeviceCollectionRequest>
            {
                /// <summary>
                /// Returning this exact type as the equality contract means the record-generated
                /// Equals treats two requests as equal only when both have this runtime type.
                /// </summary>
                protected override Type EqualityContract => typeof(SelmelixDeviceCollectionRequest);

                /// <summary>
                /// Each device found by this request is deserialized with GetSelmelixDevice.
                /// </summary>
                internal SelmelixDeviceCollectionRequest(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient, SelmelixDeviceJsonSerializer.GetSelmelixDevice)
                {
                    
                }
                
                /// <summary>
                /// Creates the device vertex through the vertex container. The task from
                /// CreateAsync is returned directly instead of being awaited, which is why this
                /// method is not marked async.
                /// </summary>
                public Task AddAsync(SelmelixDevice device, CancellationToken cancellationToken = default)
                {
                    // The using declaration disposes the operation as soon as this method returns
                    // its task.
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        return TorrinixGraphClient.VertexContainer.CreateAsync(device, cancellationToken);
                    }
                    catch (Exception e)
                    {
                        // The exception is recorded on the operation first, and the bare throw
                        // then rethrows it with its original stack trace, so callers still see the
                        // failure.
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                /// Returns one page of SelmelixDevice vertices selected by the filter. The filter
                /// supplies the query, page size and continuation token, so the paging position
                /// lives in the caller's filter and not in this request.
                /// </summary>
                public async Task<PagedResult<SelmelixDevice>> GetPagedResultAsync(
                    SelmelixListFilter filter, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // The discriminator limits the paged query to vertices stored as
                        // SelmelixDevice in the Actors container.
                        var discriminator = GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>();
                        var query = filter.GetQuery();

                        // Each JSON result is built with the SelmelixDevice constructor, not with
                        // GetSelmelixDevice, which the base request uses. A change to one of these
                        // deserialization paths does not reach the other.
                        return await TorrinixGraphClient.TorrinixGraph.ExecutePagedQueryAsync(GraphContainer.Actors,
                            query, discriminator, filter.PageSize, jsonElement => new SelmelixDevice(jsonElement),
                            filter.ContinuationToken, cancellationToken);
                    }
                    catch (Exception e)
                    {
                        // Faults from GetQuery and from the paged query are both recorded here
                        // before being rethrown.
                        operation.TrackException(e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///     Represents a Collection request builder for Edge Devices.
        /// </summary>
        public sealed partial class DeviceCollectionRequestBuilder
        {
            /// <summary>
            /// Graph client handed on unchanged to every request this builder creates.
            /// </summary>
            private readonly TorrinixGraphClient torrinixGraphClient;

            /// <summary>
            /// Id of the controller whose device edges the requests read. It is copied into each
            /// CollectionRequest this builder returns.
            /// </summary>
            private readonly Guid controllerId;

            /// <summary>
            /// Both fields are readonly, so the controller id and client stay fixed for the
            /// builder's lifetime. The constructor is internal, so only this assembly can create
            /// builders.
            /// </summary>
            internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            ///     Executes a collection get request for edge device operations.
            /// </summary>
            /// <returns>
            ///     <see cref="CollectionRequest{T}" />
            /// </returns>
            public CollectionRequest<EdgeDevice> Request()
            {
                // GetEdgeDevice is passed as the ResourceAllocator that turns each related vertex
                // into an EdgeDevice. No edge expression is given, so no device-type filter is
                // applied.
                return new CollectionRequest<EdgeDevice>(controllerId, torrinixGraphClient,
                    EdgeDeviceJsonSerializer.GetEdgeDevice);
            }

            /// <summary>
            ///     Executes a collection get request for edge device controller operations.
            /// </summary>
            /// <returns><see cref="CollectionRequest{T}" /></returns>
            internal CollectionRequest<EdgeDeviceController> Controller()
            {
                // Uses the same controller id and client as Request, but vertices are allocated
                // through GetEdgeDeviceController, so results are typed as EdgeDeviceController.
                return new CollectionRequest<EdgeDeviceController>(controllerId, torrinixGraphClient,
                    EdgeDeviceJsonSerializer.GetEdgeDeviceController);
            }

            /// <summary>
            ///     Represents a Collection request for Edge Devices.
            /// </summary>
            public partial record CollectionRequest<T> : EdgeCollectionRequest<Device, T, CollectionRequest<T>>
                where T : Vertex, IEdgeDevice
            {
                private static readonly Expression<Func<Device, bool>> IsValidRelationship;

                /// <summary>
                /// Passes no edge expression to the base. This is the form Request and Controller
                /// use.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                    : base(controllerId, torrinixGraphClient, allocator) { }

                /// <summary>
                /// Accepts a filter over Device edges. OfType uses it to keep only edges that point
                /// at one device type.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<Device, bool>> edgeExpression)
                    : base(controllerId, torrinixGraphClient, allocator, edgeExpression) { }

                /// <summary>
                /// Returns a new request and leaves this one unchanged. Only the controller id and
                /// client carry over; the allocator becomes AllocateDevice&lt;TOut&gt;, and the
                /// edge filter is built fresh. Any filter on this request is therefore not passed
                /// on, and chained OfType calls keep only the last type.
                /// </summary>
                public CollectionRequest<TOut> OfType<TOut>() where TOut : EdgeDevice
                {
                    // Because the parameter is an Expression, the lambda is compiled to an
                    // expression tree. It keeps edges whose RelatedPartitionKey equals the
                    // discriminator of the type returned by ValidateType<TOut>.
                    return new CollectionRequest<TOut>(ControllerId, TorrinixGraphClient,
                        AllocateDevice<TOut>, e =>
                            e.RelatedPartitionKey == GraphTypeExtensions.DiscriminatorForType(ValidateType<TOut>()));
                }
                
                /// <summary>
                /// Runs a permission round trip through the controller before the base edge query.
                /// A caller whose check fails never reaches base.GetAsync.
                /// </summary>
                public override async Task<ImmutableHashSet<T>> GetAsync(CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // The controller is obtained for this call only. The inner try ensures it
                        // is disposed whether the check and query succeed or throw.
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                        try
                        {
                            // A SelmelixGetRequest with a null argument is sent only to run
                            // OnGetCheckRolePermissionsAsync. Its BooleanResponseMessage carries
                            // no device data, and EnsureSuccess is called on it before anything
                            // else happens.
                            var message = new SelmelixGetRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id,
                                new SelmelixGetRequest(null), default);

                            (await controller.HandleRequestAsync<SelmelixGetRequestMessage, BooleanResponseMessage>(
                                    message, controller.OnGetCheckRolePermissionsAsync,
                                    BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false))
                                .EnsureSuccess();

                            // Reached only when EnsureSuccess returns normally. The devices
                            // returned come from the base edge query for this controller id and
                            // its filter, not from the message above.
                            return await base.GetAsync(cancellationToken);
                        }
                        finally
                        {
                            // Disposal runs on success and on failure. It finishes before any
                            // exception propagates to the outer catch.
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        // Covers failures from fetching the controller, the permission message,
                        // the base query and disposal.
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="device">The <see cref="IHVACDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IHVACDefinition device,
                    CancellationToken cancellationToken = default)
                {
                    // Each AddAsync overload opens its own telemetry operation, so every add is
                    // tracked separately.
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // A controller is fetched for this add alone and is released in the
                        // finally below.
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            // The message carries the controller context's ConnectedResponse, the
                            // controller id and the HVAC definition. OnAddHvacDeviceAsync is the
                            // handler HandleRequestAsync receives for it.
                            var message = new AddHvacDeviceRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, device, default);

                            var result = await controller
                                .HandleRequestAsync<AddHvacDeviceRequestMessage, AddEdgeDeviceResponseMessage>(message,
                                    controller.OnAddHvacDeviceAsync, AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            // A failed result is turned into a RequestException by a throw
                            // expression. That exception passes through the finally, which
                            // disposes the controller, and is then recorded and rethrown by the
                            // outer catch.
                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            // Runs before the outer catch, so the controller is released even when
                            // RequestException is thrown above.
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="device">The <see cref="IUninterruptiblePowerSupplyDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IUninterruptiblePowerSupplyDefinition device,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            // Same sequence as the HVAC add. Only the message type and the handler
                            // differ, and the reply is still an AddEdgeDeviceResponseMessage.
                            var message = new AddUninterruptiblePowerSupplyRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, device, default);

                            // OnAddUninterruptiblePowerSupplyAsync receives the message. A success
                            // yields the created device as IEdgeDevice.
                            var result = await controller
                                .HandleRequestAsync<AddUninterruptiblePowerSupplyRequestMessage, AddEdgeDeviceResponseMessage>(message,
                                    controller.OnAddUninterruptiblePowerSupplyAsync, AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            // Error is read only on the failure branch, and Result only when
                            // Succeeded returns true.
                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions from HandleRequestAsync, from RequestException.ForError and
                        // from DisposeAsync all end up here.
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="device">The <see cref="IAutomaticTransferSwitchDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IAutomaticTransferSwitchDefinition device,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            // Carries the transfer switch definition together with the
                            // controller's connected response and id.
                            var message = new AddAutomaticTranferSwitchRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, device, default);

                            // OnAddAutomaticTransferSwitchAsync is given as the handler, with
                            // AddEdgeDeviceResponseMessage.ForException as the second callback.
                            var result = await controller
                                .HandleRequestAsync<AddAutomaticTranferSwitchRequestMessage, AddEdgeDeviceResponseMessage>(
                                    message,
                                    controller.OnAddAutomaticTransferSwitchAsync,
                                    AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            // Maps the shared AddEdgeDeviceResponseMessage to either the created
                            // device or a thrown RequestException.
                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="electricVehicle">The <see cref="IElectricVehicleDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IElectricVehicleDefinition electricVehicle,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // The parameter here is named electricVehicle instead of device, but the
                        // controller lifetime and error path match the other overloads.
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var message = new AddElectricVehicleRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, electricVehicle, default);

                            // OnAddElectricVehicleAsync handles the message. Its reply uses the
                            // same response type as every other add.
                            var result = await controller
                                .HandleRequestAsync<AddElectricVehicleRequestMessage, AddEdgeDeviceResponseMessage>(
                                    message,
                                    controller.OnAddElectricVehicleAsync, AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            // Disposal is awaited, so a fault while disposing propagates like any
                            // other failure.
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="energyStorage">The <see cref="IEnergyStorageSystemDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IEnergyStorageSystemDefinition energyStorage,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // A fresh controller is taken for the energy storage add and released in
                        // the finally.
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var message = new AddEnergyStorageSystemRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, energyStorage, default);

                            // OnAddEnergyStorageAsync is the handler. The definition travels
                            // inside AddEnergyStorageSystemRequestMessage.
                            var result = await controller
                                .HandleRequestAsync<AddEnergyStorageSystemRequestMessage, AddEdgeDeviceResponseMessage>(
                                    message,
                                    controller.OnAddEnergyStorageAsync, AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            // Only the device from a successful result is returned; an error never
                            // becomes a null return.
                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <summary>
                ///     Executes a POST Add operation to deploy a new device for the associated Edge Device Controller.
                /// </summary>
                /// <param name="home">The <see cref="IHomeDefinition" /> to create.</param>
                /// <param name="cancellationToken">The token used for cancelling in-flight asynchronous operations.</param>
                /// <returns>Result containing <see cref="Vertices.Vertex" />.</returns>
                /// <exception cref="RequestException">Unable to handle the request. See inner exception for details</exception>
                public async Task<IEdgeDevice> AddAsync(IHomeDefinition home,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // The home add uses the same controller fetch and disposal sequence as the
                        // device adds.
                        var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        try
                        {
                            var message = new AddHomeRequestMessage(
                                controller.Context.ConnectedResponse,
                                controller.Id, home, default);

                            // A home definition is sent through OnAddHomeAsync and reported back
                            // as an IEdgeDevice, the same result type as the device adds.
                            var result = await controller
                                .HandleRequestAsync<AddHomeRequestMessage, AddEdgeDeviceResponseMessage>(
                                    message, controller.OnAddHomeAsync, AddEdgeDeviceResponseMessage.ForException,
                                    cancellationToken).ConfigureAwait(false);

                            return result.Succeeded()
                                ? result.Result
                                : throw RequestException.ForError(result.Error);
                        }
                        finally
                        {
                            // Releases the controller before the outer catch records any failure
                            // from the home add.
                            await controller.DisposeAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        // This is the last of the add overloads. Each one records its exception on
                        // its own operation before rethrowing.
                        operation.TrackException(e);
                        throw;
                    }
                }
            }
        }
    }
}
