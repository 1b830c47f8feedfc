using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Devices.Selmelix.ForecastData;
using Torrinix.Actors.Devices.Selmelix.HistoricalData;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Providers.Models;
using Torrinix.Providers.ForecastData;
using Torrinix.Providers.HistoricalData;
using Torrinix.Providers.HistoricalData.Models;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents the selmelix device controller in the Torrinix Graph. The controller provides the overall management and control over the selmelix device, including storage information.
/// </summary>
public sealed partial record SelmelixDeviceController :
    EdgeDeviceController,
    ISelmelixDevice
{
    /// <summary>
    /// Provides access to forecast data operations for the SELMELIX device controller.
    /// </summary>
    public sealed partial class SelmelixForecastDataRequestBuilder
    {
        /// <summary>
        /// Provides forecast data operations for the SELMELIX device controller.
        /// </summary>
        public sealed partial record ForecastDataRequest<T>
            : EdgeDeviceController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Gets the forecast power data for the specified time range.
            /// </summary>
            /// <param name="fromDate">The start date of the time range.</param>
            /// <param name="toDate">The end date of the time range.</param>
            /// <param name="cancellationToken">The cancellation token to cancel the operation.</param>
            /// <returns>The power data for the specified time range.</returns>
            public async Task<IPowerForecastModel> GetPowerDataAsync(DateTimeOffset fromDate, DateTimeOffset toDate, CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method leaves, whether it returns or throws,
                // so its tracked span covers the whole request, including the provider call.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                
                // The try block covers the controller lookup, the permission request and the
                // provider call. Any exception from these steps is recorded on the operation and
                // then rethrown unchanged.
                try
                {
                    // The controller is awaited with await using, so it is disposed asynchronously
                    // when the method exits, on success or on an exception. The provider call
                    // below must finish before that happens, and the return awaits it for that
                    // reason.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    
                    // Trigger refresh
                    var message = new SelmelixGetForecastDataRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetForecastDataRequest());

                    (await controller.HandleRequestAsync<SelmelixGetForecastDataRequestMessage, BooleanResponseMessage>(
                        message,
                        OnGetForecastDataCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    Uri? locationUri = null;

                    // The comparison is against true, so a null UseMockData still looks up the
                    // storage location. Only an explicit true leaves locationUri null, and the
                    // provider has to accept a null location in that case.
                    if (controller.UseMockData != true)
                    {
                        // The location is asked for with read permission on the
                        // SubSystemForecastData type. Asking for it only after the permission
                        // check keeps a denied caller from ever getting a storage location.
                        locationUri = await TorrinixGraphClient
                            .Devices
                            .Selmelix[Id]
                            .Request()
                            .GetSelmelixDataLocationAsync(SelmelixDataType.SubSystemForecastData, SelmelixStoragePermissions.Read, cancellationToken)
                            .ConfigureAwait(false);
                    }
                    
                    // Get forecast data with simple parameters
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixForecastDataProvider>().GetPowerDataAsync(controller, locationUri, fromDate, toDate, cancellationToken);
                }
                catch (Exception ex)
                {
                    // Recording happens before the rethrow, so a failed call shows in telemetry
                    // even when the caller catches the exception. The bare throw keeps the
                    // original stack trace.
                    operation.TrackException(ex);
                    throw;
                }
            }
            
            /// <summary>
            /// The controller is looked up fresh through the graph client on every call. Nothing is
            /// cached on the request record.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixDeviceController> GetControllerAsync()
                => TorrinixGraphClient.Devices.Selmelix[Id].Controller().GetAsync();
        }
    }

    /// <summary>
    /// Provides access to historical data operations for the SELMELIX device controller.
    /// </summary>
    public sealed class SelmelixHistoricalDataRequestBuilder
    {
        /// <summary>
        /// The id is fixed when the builder is created, and every request from this builder targets
        /// the same device.
        /// </summary>
        private readonly Guid id;
        private readonly TorrinixGraphClient torrinixGraphClient;

        /// <summary>
        /// The constructor is internal, so builders are only created inside this assembly with an
        /// id and a client already set. Request then passes both on together with the device
        /// allocator.
        /// </summary>
        internal SelmelixHistoricalDataRequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
        {
            this.id = id;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Provides historical data operations for the SELMELIX device controller.
        /// </summary>
        public HistoricalDataRequest<SelmelixDevice> Request()
            => new HistoricalDataRequest<SelmelixDevice>(id, torrinixGraphClient, SelmelixDeviceJsonSerializer.GetSelmelixDevice);

        /// <summary>
        /// Provides historical data operations for the SELMELIX device controller.
        /// </summary>
        public sealed record HistoricalDataRequest<T>
            : EdgeDeviceController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// The allocator is handed to the base entity request and only used there.
            /// </summary>
            internal HistoricalDataRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Gets the messages for the specified time range.
            /// </summary>
            /// <param name="fromDate">The start date of the time range.</param>
            /// <param name="toDate">The end date of the time range.</param>
            /// <param name="type">The type of the messages.</param>
            /// <param name="pageSize">The number of messages to return per page.</param>
            /// <param name="continuationToken">The token to continue the query from a previous result.</param>
            /// <param name="cancellationToken">The cancellation token to cancel the operation.</param>
            /// <returns>The messages for the specified time range.</returns>
            public async Task<PagedResult<IMessageModel>> GetMessagesAsync(DateTimeOffset fromDate, DateTimeOffset toDate, string type, int pageSize = 50, string? continuationToken = null, CancellationToken cancellationToken = default)
            {
                // Each historical read has its own tracked operation, so messages, telemetry and
                // power data show up as separate operations.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                
                try
                {
                    // This controller is held for the whole method and is disposed after the
                    // provider call returns.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
    
                    // Trigger data refresh
                    var message = new SelmelixGetHistoricalDataRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetHistoricalDataRequest());
    
                    (await controller.HandleRequestAsync<SelmelixGetHistoricalDataRequestMessage, BooleanResponseMessage>(
                        message,
                        OnGetHistoricalDataCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    // Get historical data with simple parameters
                    var historicalData = await TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixHistoricalDataProvider>()
                        .GetMessagesAsync(Id, fromDate, toDate, type, pageSize, continuationToken, cancellationToken);
    
                    // The provider result goes back unchanged. Paging through continuationToken
                    // and pageSize is left to the provider, and no check of pageSize is made here.
                    return historicalData;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }
            
            /// <summary>
            /// Gets the telemetry for the specified time range.
            /// </summary>
            /// <param name="fromDate">The start date of the time range.</param>
            /// <param name="toDate">The end date of the time range.</param>
            /// <param name="pageSize">The number of telemetry items to return per page.</param>
            /// <param name="continuationToken">The token to continue the query from a previous result.</param>
            /// <param name="cancellationToken">The cancellation token to cancel the operation.</param>
            /// <returns>The telemetry for the specified time range.</returns>
            public async Task<PagedResult<ITelemetryModel>> GetTelemetryAsync(DateTimeOffset fromDate, DateTimeOffset toDate, int pageSize = 50, string? continuationToken = null, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                
                try
                {
                    // A missing or failing controller lookup throws inside the try block, so it is
                    // recorded the same way as a failed request.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
    
                    // Trigger data refresh
                    var message = new SelmelixGetHistoricalDataRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetHistoricalDataRequest());
    
                    (await controller.HandleRequestAsync<SelmelixGetHistoricalDataRequestMessage, BooleanResponseMessage>(
                        message,
                        OnGetHistoricalDataCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    // Get telemetry with simple parameters
                    var telemetry = await TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixHistoricalDataProvider>()
                        .GetTelemetryAsync(Id, fromDate, toDate, pageSize, continuationToken, cancellationToken);

                    return telemetry;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Gets the expanded telemetry for the specified time interval.
            /// </summary>
            /// <param name="fromDate">The start date of the time range.</param>
            /// <param name="toDate">The end date of the time range.</param>
            /// <param name="pageSize">The number of telemetry items to return per page.</param>
            /// <param name="continuationToken">The token to continue the query from a previous result.</param>
            /// <param name="cancellationToken">The cancellation token to cancel the operation.</param>
            /// <returns>The telemetry for the specified time range.</returns>
            public async Task<PagedResult<ITelemetryInIntervalModel>> GetTelemetryInIntervalAsync(DateTimeOffset fromDate, DateTimeOffset toDate, int pageSize = 50, string? continuationToken = null, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                
                try
                {
                    // The interval variant follows the same sequence as GetTelemetryAsync and
                    // differs only in the provider method it calls.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
    
                    // Trigger data refresh
                    var message = new SelmelixGetHistoricalDataRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetHistoricalDataRequest());
    
                    (await controller.HandleRequestAsync<SelmelixGetHistoricalDataRequestMessage, BooleanResponseMessage>(
                        message,
                        OnGetHistoricalDataCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    // Get telemetry with simple parameters
                    var telemetry = await TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixHistoricalDataProvider>()
                        .GetTelemetryInIntervalAsync(Id, fromDate, toDate, pageSize, continuationToken, cancellationToken);

                    return telemetry;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }
            
            /// <summary>
            /// Gets the power data for the specified time range.
            /// </summary>
            /// <param name="fromDate">The start date of the time range.</param>
            /// <param name="toDate">The end date of the time range.</param>
            /// <param name="cancellationToken">The cancellation token to cancel the operation.</param>
            /// <returns>The power data for the specified time range.</returns>
            public async Task<IReadOnlyList<IPowerForecastPoint>> GetPowerDataAsync(DateTimeOffset fromDate, DateTimeOffset toDate, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                
                try
                {
                    // The controller is needed twice here: for the permission request, and again
                    // as an argument to the provider.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    
                    // The power data path sends the same historical data request and permission
                    // callback as the messages and telemetry methods, so one permission decision
                    // covers all four historical reads.
                    var message = new SelmelixGetHistoricalDataRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetHistoricalDataRequest());
    
                    (await controller.HandleRequestAsync<SelmelixGetHistoricalDataRequestMessage, BooleanResponseMessage>(
                        message,
                        OnGetHistoricalDataCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                    
                    // Provide the device telemetry for the specified time range
                    ImmutableList<SelmelixDeviceTelemetry> telemetry = [];

                    // The comparison is against true, so a null UseMockData counts as real data
                    // and the telemetry query still runs. Only an explicit true skips it, and then
                    // the provider gets an empty list.
                    if (controller.UseMockData != true)
                    {
                        var deviceTelemetry = await TorrinixGraphClient
                            .Devices
                            .Selmelix[Id]
                            .Request()
                            .GetDeviceTelemetryAsync(fromDate, toDate, cancellationToken)
                            .ConfigureAwait(false);

                        // Only Item3 of the telemetry result is used. When it is null the empty
                        // list stays in place, so the provider always gets a non-null list, which
                        // may be empty.
                        telemetry = deviceTelemetry.Item3 ?? telemetry;
                    }
                    
                    // Get power data from provider
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixHistoricalDataProvider>()
                        .GetPowerDataAsync(controller, telemetry, fromDate, toDate, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }
            
            /// <summary>
            /// This mirrors the lookup in the forecast request. Each request type keeps its own
            /// copy because the two records are unrelated types.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixDeviceController> GetControllerAsync()
                => TorrinixGraphClient.Devices.Selmelix[Id].Controller().GetAsync();
        }
    }
}
