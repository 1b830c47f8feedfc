using static System.Text.Json.JsonNamingPolicy;

using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Responses;


using Torrinix.Configuration;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Providers;


namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents a specialized edge device controller for SELMELIX operations, providing methods to handle various devices and their associated operations.
/// </summary>
/// <remarks>
/// The <see cref="SelmelixDeviceController"/> class is responsible for managing and controlling different types of SELMELIX devices.
/// It extends the base functionality provided by <see cref="EdgeDeviceController"/>, introducing methods specific to SELMELIX operations such as handling HVAC, energy storage, electric vehicles, and more.
/// This controller ensures the proper communication and management of SELMELIX devices within the <see cref="ITorrinixGraphClient"/>.
/// </remarks>
public sealed partial record SelmelixDeviceController : EdgeDeviceController, 
    ISelmelixDevice
{
    /// <summary>
    /// Request builder for the SELMELIX device controller.
    /// </summary>
    /// <remarks>
    /// This class facilitates building and sending requests related to SELMELIX devices.
    /// </remarks>
    public sealed partial record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Represents a request builder for SELMELIX devices.
        /// </summary>
        /// <typeparam name="T">The type of device.</typeparam>
        public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Asynchronously adds an activity log entry to the SELMELIX device. Returns a boolean of the outcome.
            /// </summary>
            /// <param name="activityLog">The activity log entity to be added.</param>
            /// <param name="cancellationToken">An optional <see cref="CancellationToken"/> to cancel the operation.</param>
            /// <returns>A task containing a boolean indicating whether the activity was added to the device.</returns>
            public async Task<bool> AddSelmelixActivityAsync(ISelmelixActivityLogData activityLog,
                CancellationToken cancellationToken = default)
            {
                // The operation is disposed on every exit path; exceptions are recorded on it and
                // then rethrown unchanged so callers see the original error.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {

                    // The controller is disposed asynchronously when the method exits, including
                    // on the exception path, so it is released before the catch block rethrows.
                    await using var controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync(GetControllerAsync);

                    // The request carries an empty SelmelixActivityLogAddRequest; the log entry
                    // itself is not sent through the controller and is handed only to the storage
                    // provider below.
                    var requestMessage = new SelmelixActivityLogAddRequestMessage(
                        controller.Context.ConnectedResponse,
                        this.Id,
                        new SelmelixActivityLogAddRequest(null),
                        null);

                    var response = await controller.HandleRequestAsync<SelmelixActivityLogAddRequestMessage, BooleanResponseMessage>(
                        requestMessage,
                        controller.OnSelmelixActivityAddCheckRolePermissionsAsync, 
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    // EnsureSuccess turns a failed or denied permission check into an exception,
                    // so the method returns false only when the provider itself reports false,
                    // never for a refused request.
                    response.EnsureSuccess();

                    // The permission check above only guards this step: the storage location is
                    // requested with Add permission only after EnsureSuccess passed, so a denied
                    // request never obtains a writable location.
                    Uri dataLocation = await TorrinixGraphClient.Devices.Selmelix[this.Id]
                        .Request().GetSelmelixDataLocationAsync(SelmelixDataType.ActivityLog, SelmelixStoragePermissions.Add,
                        cancellationToken).ConfigureAwait(false);
                    
                    // The provider is resolved from the client's service container on every call,
                    // so a missing ISelmelixActivityLogProvider registration surfaces here as an
                    // exception from GetRequiredService after the permission check has already
                    // run.
                    var result = await TorrinixGraphClient.TorrinixContext
                        .GetRequiredService<ISelmelixActivityLogProvider>()
                        .AddActivityAsync(dataLocation, activityLog, cancellationToken);

                    return result;
                }
                catch (Exception ex)
                {
                    // Recording and rethrowing keeps the telemetry operation informed without
                    // swallowing the failure; throw preserves the original stack trace.
                    operation.TrackException(ex);
                    throw;
                }
            }
        }

        #region Remaining

        private DeviceCollectionRequestBuilder? devices;
        private SelmelixHistoricalDataRequestBuilder? historicalData;
        private SelmelixForecastDataRequestBuilder? forecastData;
        private ApplicationCollectionRequestBuilder? applications;

        #endregion

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            : base(controllerId, torrinixGraphClient) { }
        
        /// <summary>
        /// Gets the request builder for the devices collection.
        /// </summary>
        /// <value>
        /// The request builder for the devices collection.
        /// </value>
        public DeviceCollectionRequestBuilder Devices
        {
            // Each child builder is created lazily on first access and then reused for the
            // lifetime of this builder; the unsynchronized assignment can create a second instance
            // under concurrent first access, which is harmless because builders only hold the
            // controller id and client.
            get => this.devices ??= new DeviceCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        }
        
        /// <summary>
        /// Gets the request builder for applications.
        /// </summary>
        /// <value>
        /// The request builder for applications.
        /// </value>
        public ApplicationCollectionRequestBuilder Applications
        {
            get => this.applications ??= new ApplicationCollectionRequestBuilder(ControllerId, TorrinixGraphClient);
        }

        /// <summary>
        /// Provides access to the request builder for creating and managing requests of the SelmelixHistoricalData.
        /// </summary>
        public SelmelixHistoricalDataRequestBuilder HistoricalData
        {
            get => this.historicalData ??= new SelmelixHistoricalDataRequestBuilder(ControllerId, TorrinixGraphClient);
        }

        /// <summary>
        /// Provides access to the request builder for creating and managing requests of the SelmelixForecastData.
        /// </summary>
        public SelmelixForecastDataRequestBuilder ForecastData
        {
            get => this.forecastData ??= new SelmelixForecastDataRequestBuilder(ControllerId, TorrinixGraphClient);
        }

        /// <summary>
        /// Creates a new SELMELIX device request.
        /// </summary>
        /// <returns>A SELMELIX device request object.</returns>
        public SelmelixDeviceRequest<SelmelixDevice> Request() => new(ControllerId, TorrinixGraphClient, SelmelixDeviceJsonSerializer.GetSelmelixDevice);

        /// <summary>
        /// Creates a new SELMELIX device request controller.
        /// </summary>
        /// <returns>A new instance of the SelmelixDeviceRequest class.</returns>
        internal SelmelixDeviceRequest<SelmelixDeviceController> Controller() => new(ControllerId, TorrinixGraphClient, SelmelixDeviceJsonSerializer.GetSelmelixDeviceController);
    }

    /// <summary>
    /// Represents a SELMELIX device collection request builder.
    /// </summary>
    public sealed partial class DeviceCollectionRequestBuilder
    {
        /// <summary>
        /// Represents a request for a collection of devices.
        /// </summary>
        /// <typeparam name="T">The type of device.</typeparam>
        public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.Device, T, CollectionRequest<T>>
            where T : Vertex, IEdgeDevice
        {
            /// <summary>
            /// Adds a home energy monitor to the collection.
            /// </summary>
            /// <param name="homeEnergyMonitor">The home energy monitor to add.</param>
            /// <param name="cancellationToken">A cancellation token.</param>
            /// <returns>The added home energy monitor.</returns>
            public async Task<IEdgeDevice> AddAsync(IHomeEnergyMonitorDefinition homeEnergyMonitor, 
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    // Each add, update and remove fetches a fresh controller for this hub and
                    // disposes it when the method ends, so no controller outlives a single
                    // operation.
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The hub's own controller id is the parent, so the new monitor is attached
                    // beneath this hub rather than beneath the device definition.
                    var requestMessage = new AddHomeEnergyMonitorRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        homeEnergyMonitor,
                        null);

                    // ForException is passed as the factory so that an exception inside the
                    // handler becomes a failed response, which the check below then rethrows as a
                    // RequestException.
                    var response = await controller.HandleRequestAsync<AddHomeEnergyMonitorRequestMessage, AddEdgeDeviceResponseMessage>(
                        requestMessage,
                        controller.OnAddHomeEnergyMonitorAsync,
                        AddEdgeDeviceResponseMessage.ForException, 
                        cancellationToken).ConfigureAwait(false);

                    // A failed response is converted into a RequestException carrying its error,
                    // so callers never receive a null Result for a failed add.
                    if (response.Succeeded())
                    {
                        return response.Result;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Adds a transformer to the collection.
            /// </summary>
            /// <param name="transformer">The transformer to add.</param>
            /// <param name="cancellationToken">A cancellation token.</param>
            /// <returns>The added transformer.</returns>
            public async Task<IEdgeDevice> AddAsync(ITransformerDefinition transformer, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // Same flow as the home energy monitor add, with the transformer definition
                    // attached under this hub's controller id.
                    var requestMessage = new AddTransformerRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        transformer,
                        null);

                    var response = await controller.HandleRequestAsync<AddTransformerRequestMessage, AddEdgeDeviceResponseMessage>(
                        requestMessage,
                        controller.OnAddTransformerAsync,
                        AddEdgeDeviceResponseMessage.ForException, 
                        cancellationToken).ConfigureAwait(false);

                    if (response.Succeeded())
                    {
                        return response.Result;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Adds a solar panel to the collection.
            /// </summary>
            /// <param name="solarPanel">The solar panel to add.</param>
            /// <param name="cancellationToken">A cancellation token.</param>
            /// <returns>The added solar panel.</returns>
            public async Task<IEdgeDevice> AddAsync(ISolarPanelDefinition solarPanel, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // Same flow as the other adds, with the solar panel definition attached under
                    // this hub's controller id.
                    var requestMessage = new AddSolarPanelRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        solarPanel,
                        null);

                    var response = await controller.HandleRequestAsync<AddSolarPanelRequestMessage, AddEdgeDeviceResponseMessage>(
                        requestMessage,
                        controller.OnAddSolarPanelAsync,
                        AddEdgeDeviceResponseMessage.ForException, 
                        cancellationToken).ConfigureAwait(false);

                    if (response.Succeeded())
                    {
                        return response.Result;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Updates the edge device in a SELMELIX device.
            /// </summary>
            /// <param name="updateEdgeDevice">The updated edge device entity.</param>
            /// <param name="cancellationToken">A cancellation token.</param>
            /// <returns>True if the device was successfully updated; otherwise, false.</returns>
            public async Task<bool> UpdateDeviceAsync(EdgeDevice updateEdgeDevice, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The update writes directly to the vertex container, so it asks for the
                    // caller's scope to remove an edge device from this hub before it writes.
                    if (!controller.HasScope(GraphTypeExtensions.DiscriminatorForType<Sites.Requests.RemoveEdgeDeviceRequestMessage>()))
                    {
                        throw RequestException.Unauthorized();
                    }

                    return await controller.TorrinixGraphClient.VertexContainer.UpdateAsync(updateEdgeDevice, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Removes a device from the edge device collection.
            /// </summary>
            /// <param name="deviceId">The ID of the device to be removed.</param>
            /// <param name="cancellationToken">An optional cancellation token to cancel the operation.</param>
            /// <returns>True if the device was removed.</returns>
            public async Task<bool> RemoveDeviceAsync(Guid deviceId, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The remove request type is shared with sites, so removal follows the same
                    // edge-device removal message used there.
                    var deviceRequest = new Sites.Requests.RemoveEdgeDeviceRequest(deviceId);

                    var requestMessage = new Sites.Requests.RemoveEdgeDeviceRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        deviceRequest,
                        null);

                    var response = await controller.HandleRequestAsync<Sites.Requests.RemoveEdgeDeviceRequestMessage, BooleanResponseMessage>(
                        requestMessage,
                        controller.OnRemoveEdgeDeviceAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);
                    
                    // The method either returns true or throws; a false return from this method
                    // never occurs.
                    if (response.Succeeded())
                    {
                        return true;
                    }

                    throw RequestException.ForError(response.Error);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Validates the specified device type.
            /// </summary>
            /// <typeparam name="TDevice">The type of the device to validate.</typeparam>
            /// <returns>The validated device type.</returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static Type ValidateType<TDevice>()
                where TDevice : notnull
            {
                var deviceType = typeof(TDevice);
                // Only concrete device types can be resolved; an abstract TDevice fails with an
                // ArgumentException before any allocation is attempted.
                Guard.Throw.ArgumentException(deviceType.IsAbstract, "Abstract type resolution is not currently supported.");
                return deviceType;
            }

            /// <summary>
            /// Returns a task that represents the asynchronous operation and contains the SELMELIX device controller.
            /// </summary>
            /// <returns>
            /// A task that represents the asynchronous operation and contains the SELMELIX device controller.
            /// </returns>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixDeviceController> GetControllerAsync()
                => TorrinixGraphClient.Devices.Selmelix[this.ControllerId].Controller().GetAsync();

            /// <summary>
            /// Allocates an edge device of the given type from its JSON representation.
            /// </summary>
            /// <typeparam name="TOut">The type of edge device to allocate.</typeparam>
            /// <param name="element">The JSON element describing the device.</param>
            /// <returns>The allocated edge device.</returns>
            private TOut AllocateDevice<TOut>(JsonElement element)
                where TOut : EdgeDevice
                => Guard.Verify.IsNotNull<TOut>(Allocator.Invoke(element) as TOut, typeof(TOut).Name);
        }
    }
}
