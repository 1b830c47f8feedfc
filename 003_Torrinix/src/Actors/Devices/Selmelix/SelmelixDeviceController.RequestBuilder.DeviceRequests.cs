/*
 * Sends requests for one Selmelix device, identified by this request's Id, by resolving its
 * controller and handing a message to controller.HandleRequestAsync. Each message wraps the
 * caller's payload together with the controller's Context.ConnectedResponse and the Id, and
 * travels with the controller's matching On...Async handler, the response type's ForException
 * member and the cancellation token. The three digital-twin methods get the controller through
 * CollectionRequest.SafeGetControllerAsync and the private GetControllerAsync, then check model
 * and status first; the boot, sync-config, weather, log-status, heartbeat and transaction methods
 * use GetCachedControllerAsync. Each of these nine methods runs inside a telemetry operation that
 * records any exception before rethrowing it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.GeoEncoding;

using Torrinix.Telemetry;
using Torrinix.Graph;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Actors.Responses;

namespace Torrinix.Actors.Devices.Selmelix;

using OCPP = Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    public new sealed partial record RequestBuilder : VertexRequestBuilder, IEquatable<RequestBuilder>
    {
        /// <typeparam name="T"></typeparam>
        public new sealed partial record  SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>, IEquatable<SelmelixDeviceRequest<T>> where T : Vertex,
                                                   ISelmelixDevice
        {

            /// <summary>
            /// Returns the Boolean Result of the grid-state response once the device passes two
            /// checks: it must be the AraDigitalTwin model, and its status must be neither Offline
            /// nor OutOfService.
            /// </summary>
            public async Task<bool> AlterGridStateAsync(
                ISelmelixAlterGridStateRequest message,
                CancellationToken cancellationToken = default)
            {

                // The operation is opened before the try block, so it covers the controller lookup
                // and both precondition checks. The using declaration disposes it when the method
                // exits, whether it returns or throws.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(AlterGridStateAsync));

                // Exceptions from the checks below are caught here as well, so the model and
                // status rejections also show up in telemetry.
                try
                {
                    // SafeGetControllerAsync receives GetControllerAsync as a delegate rather than
                    // a finished task. The await using disposes the controller asynchronously when
                    // the method ends.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    // This check comes before the status read, so a device of the wrong model is
                    // refused with this message whatever its status.
                    if (controller.Model != DeviceModel.AraDigitalTwin)
                        throw new InvalidOperationException($"The specified model of the device {Id} is not valid for this request.");

                    // A missing device status falls back to Offline, so a device that never reported
                    // a status does not get past the check below.
                    var state = (
                        DeviceStatus)((int?)controller.DeviceStatus?.DeviceStatus ?? (int)Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline);

                    // Offline, the fallback included, and OutOfService are the only statuses rejected
                    // here. Any other value goes on to the controller.
                    if (state is Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline or
                        Torrinix.Actors.Devices.Selmelix.DeviceStatus.OutOfService)
                        throw new InvalidOperationException("The state cannot be changed as the device is offline or out of service.");

                    // Here .Result is a property of the awaited response message, not Task.Result:
                    // the await inside the parentheses has already completed the task before the
                    // property is read.
                    return (
                        await controller.HandleRequestAsync<SelmelixAlterGridStateRequestMessage, BooleanResponseMessage>(
                            new SelmelixAlterGridStateRequestMessage(controller.Context.ConnectedResponse, Id, message),
                            controller.OnAlterGridStateAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken)).Result;

                }
                catch (Exception ex)
                {
                    // The exception is recorded on this operation before being rethrown, while the
                    // operation is still open.
                    operation.TrackException(ex);
                    // A bare throw keeps the original stack trace, so callers see the exception as
                    // it was raised, not one raised from this catch block.
                    throw;
                }
            }

            /// <summary>
            /// Applies a new digital-twin state and returns the State carried by the response. It
            /// uses the same model and status checks as AlterGridStateAsync and adds a range check
            /// on the state-of-charge values.
            /// </summary>
            public async Task<IDigitalTwinState> AlterDigitalTwinStateAsync(
                IAlterDigitalTwinStateRequest message,
                CancellationToken cancellationToken = default)
            {

                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(AlterDigitalTwinStateAsync));

                try
                {
                    // The controller is disposed asynchronously when the method exits, on the
                    // success path and on the error path alike.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    if (controller.Model != DeviceModel.AraDigitalTwin)
                        throw new InvalidOperationException($"The specified model of the device {Id} is not valid for this request.");

                    // A missing device status falls back to Offline, as in AlterGridStateAsync, so the
                    // same fallback decides whether the request proceeds.
                    var state = (
                        DeviceStatus)((int?)controller.DeviceStatus?.DeviceStatus ?? (int)Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline);

                    if (state is Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline or
                        Torrinix.Actors.Devices.Selmelix.DeviceStatus.OutOfService)
                        throw new InvalidOperationException("The state cannot be changed as the device is offline or out of service.");

                    // Each SoC must lie between -1 and 100, inclusive. For example, 101 or -2
                    // throws, while -1, 0 and 100 pass. If EssState, EvAcTransaction or
                    // EvDcTransaction is null, the ?. yields null, which matches neither pattern,
                    // so that part is not checked.
                    if (message.State.EssState?.SoC is > 100 or < -1 ||
                        message.State.EvAcTransaction?.SoC is > 100 or < -1 ||
                        message.State.EvDcTransaction?.SoC is > 100 or < -1)
                        throw new InvalidOperationException("Invalid SoC value.");

                    // Unlike AlterGridStateAsync, this returns the State property of the
                    // response's Result rather than the Result itself.
                    return (
                        await controller.HandleRequestAsync<AlterDigitalTwinStateRequestMessage, DigitalTwinStateResponseMessage>(
                            new AlterDigitalTwinStateRequestMessage(controller.Context.ConnectedResponse, Id, message),
                            controller.OnAlterDigitalTwinStateAsync,
                            DigitalTwinStateResponseMessage.ForException,
                            cancellationToken)).Result.State;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Reads the current digital-twin state. It sends a new, empty DigitalTwinStateRequest
            /// and applies the same model and status gate as the two alter methods.
            /// </summary>
            public async Task<IDigitalTwinState> GetDigitalTwinStateAsync(
                CancellationToken cancellationToken = default)
            {

                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(GetDigitalTwinStateAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    // Even this read-only request is refused for any model other than
                    // AraDigitalTwin.
                    if (controller.Model != DeviceModel.AraDigitalTwin)
                        throw new InvalidOperationException($"The specified model of the device {Id} is not valid for this request.");

                    // A missing device status falls back to Offline, so a device that never reported a
                    // status is judged as Offline.
                    var state = (
                        DeviceStatus)((int?)controller.DeviceStatus?.DeviceStatus ?? (int)Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline);

                    // Reads are blocked too: a device that is Offline, OutOfService or has no
                    // status throws here, with the same message as the alter methods.
                    if (state is Torrinix.Actors.Devices.Selmelix.DeviceStatus.Offline or
                        Torrinix.Actors.Devices.Selmelix.DeviceStatus.OutOfService)
                        throw new InvalidOperationException("The state cannot be changed as the device is offline or out of service.");

                    // The request payload is created here rather than taken from the caller,
                    // because this method has no message parameter.
                    return (
                        await controller.HandleRequestAsync<GetDigitalTwinStateRequestMessage, DigitalTwinStateResponseMessage>(
                            new GetDigitalTwinStateRequestMessage(controller.Context.ConnectedResponse, Id, new DigitalTwinStateRequest()),
                            controller.OnGetDigitalTwinStateAsync,
                            DigitalTwinStateResponseMessage.ForException,
                            cancellationToken)).Result.State;

                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <inheritdoc/>
            public async ValueTask<IAsyncDisposable> WaitForNotificationAsync<TNotification>(
                        TaskCompletionSource<TNotification> completionSource,
                        Func<TNotification, bool>? expr = default)
                        where TNotification : NotificationMessage
            {

                // The controller is resolved first because the vertex request below takes it as an
                // argument. It is held in a plain local, with no using.
                var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                // The graph client's vertex request for the same Id does the waiting, with the
                // completion source and the optional filter expression. Its IAsyncDisposable is
                // returned to the caller unchanged.
                return (
                    await TorrinixGraphClient.Vertices[this.Id].Request().
                    WaitForNotificationAsync(controller, completionSource, expr));
            }

            /// <summary>
            /// Registers an observer for notifications of type TNotification. It passes
            /// isRewindable through, which defaults to false, and returns the registration handle
            /// from the vertex request.
            /// </summary>
            public async ValueTask<IAsyncDisposable> SubscribeAsync<TNotification>(
                IAsyncObserver<TNotification> observer,
                bool isRewindable = false)
                where TNotification : NotificationMessage
            {

                var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                // This follows the same path as WaitForNotificationAsync: it looks up the vertex
                // by this.Id and passes along the resolved controller.
                return (
                    await TorrinixGraphClient.Vertices[this.Id].Request().
                        SubscribeAsync(controller, observer, isRewindable));
            }

            /// <summary>
            /// Gets the SELMELIX device controller of a specified digital twin or SELMELIX device (base on its container id). 
            /// </summary>
            public override async Task<EdgeDeviceController> GetEdgeDeviceControllerAsync()
            {
                // The controller is resolved through the Selmelix device collection by this
                // request's Id.
                return
                    await TorrinixGraphClient.
                    Devices.
                    Selmelix[this.Id].
                    Controller().
                    GetAsync();

            }

            /// <summary>
            /// Builds the same lookup chain as GetEdgeDeviceControllerAsync, but typed as
            /// SelmelixDeviceController. The AggressiveInlining attribute is only a hint to the JIT
            /// and does not change behaviour.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<SelmelixDeviceController> GetControllerAsync()
                    => TorrinixGraphClient.
                    Devices.
                    Selmelix[this.Id].
                    Controller().
                    GetAsync();

            /// <summary>
            /// A device sends the BootNotification request each time the device boots up.
            /// This is the first request a device sends to the server.
            /// The message is used by the server to identify the device. 
            /// This means that the server verifies the identity of the device. 
            /// The server can recognize a device by a combination of the chargeBoxSerialNumber, chargePointSerialNumber, iccid and imsi fields.
            /// </summary>
            public async Task<IBootResponse> BootNotificationRequestAsync(
                ISelmelixBootRequest message,
                CancellationToken cancellationToken = default)
            {

                // Unlike the digital-twin methods, the boot request applies no model or status
                // check, so a device can be booted whatever status it has stored.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(BootNotificationRequestAsync));

                try
                {
                    // The controller comes from GetCachedControllerAsync instead of
                    // SafeGetControllerAsync, and it is not wrapped in await using.
                    var controller = await GetCachedControllerAsync();
                    var response =
                        await controller.HandleRequestAsync<SelmelixBootNotificationRequestMessage, BootNotificationResponseMessage>(
                                new SelmelixBootNotificationRequestMessage(controller.Context.ConnectedResponse, Id, message),
                                controller.OnBootNotificationRequestAsync,
                                BootNotificationResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                    // EnsureSuccess runs before Result is read, so the caller gets the boot
                    // response only once that call has returned normally.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends the configuration-sync payload and returns the Boolean Result after
            /// EnsureSuccess, following the same pattern as BootNotificationRequestAsync.
            /// </summary>
            public async Task<bool> SelmelixSyncConfigRequestAsync(
                                        ISelmelixSyncConfigRequest message,
                                        CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(SelmelixSyncConfigRequestAsync));

                try
                {
                    var controller = await GetCachedControllerAsync();
                    var retVal =
                        await controller.HandleRequestAsync<SelmelixSyncConfigRequestMessage, BooleanResponseMessage>(
                                new SelmelixSyncConfigRequestMessage(controller.Context.ConnectedResponse, Id, message),
                                controller.OnSelmelixSyncConfigRequestAsync,
                                BooleanResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                    // Whatever EnsureSuccess throws is caught below, recorded on the operation and
                    // rethrown.
                    retVal.EnsureSuccess();

                    return retVal.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Forwards a weather-forecast request. It returns the response's Result only after
            /// EnsureSuccess has returned normally.
            /// </summary>
            public async Task<ISelmelixWeatherForecastResponse> WeatherForecastRequestAsync(
                ISelmelixWeatherForecastRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(WeatherForecastRequestAsync));

                try
                {
                    var controller = await GetCachedControllerAsync();
                    var response =
                        await controller.HandleRequestAsync<SelmelixWeatherForecastRequestMessage, SelmelixWeatherForecastResponseMessage>(
                                new SelmelixWeatherForecastRequestMessage(controller.Context.ConnectedResponse, Id, message),
                                controller.OnWeatherForecastRequestAsync,
                                SelmelixWeatherForecastResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);
                    // The check runs on the response message before the Result is unwrapped, as in
                    // the other OCPP-style methods.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// SELMELIX Charge Point informs the Central System of notifications received on its 
            /// Local Controller Diagnostics Status Notification or Firmware Status Notification interfaces.
            /// </summary>
            public async Task<ILogStatusNotificationResponse> LogStatusNotificationRequestAsync(
                LogStatusNotificationRequest message,
                CancellationToken cancellationToken = default)
            {
                // This method takes the concrete LogStatusNotificationRequest type, not an
                // interface as the other methods do.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(LogStatusNotificationRequestAsync));

                try
                {
                    // The request is declared as a nullable and set to null first, and then always
                    // assigned before it is used below.
                    LogStatusNotificationRequestMessage? request = null;

                    var controller = await GetCachedControllerAsync();
                    // The request names this request's Id as the actor id, using named arguments.
                    request =
                                new LogStatusNotificationRequestMessage(
                                        controller.Context.ConnectedResponse,
                                        actorId: this.Id,
                                        request: message);

                    // The response type comes from the LogStatusNotification message family, not
                    // from the Selmelix-specific ones.
                    var response =
                         await controller.HandleRequestAsync<LogStatusNotificationRequestMessage, LogStatusNotificationResponseMessage>(
                                 request,
                                 controller.OnLogStatusNotificationRequestAsync,
                                 LogStatusNotificationResponseMessage.ForException,
                                 cancellationToken)
                         .ConfigureAwait(false);

                    // This happens only after the handler has run; the response is checked before
                    // the Result is handed back.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a heartbeat and returns the response's Result directly.
            /// </summary>
            public async Task<IHeartbeatResponse> SendHeartbeatAsync(
                IHeartbeatRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(SendHeartbeatAsync));

                try
                {
                    var controller = await GetCachedControllerAsync();
                    var response =
                         await controller.HandleRequestAsync<HeartbeatRequestMessage, HeartbeatResponseMessage>(
                                 new HeartbeatRequestMessage(
                                         controller.Context.ConnectedResponse,
                                         Id,
                                         request),
                                 controller.OnHeartbeatRequestAsync,
                                 HeartbeatResponseMessage.ForException,
                                 cancellationToken)
                         .ConfigureAwait(false);

                    // No EnsureSuccess call sits between the handler and this line, so the Result
                    // is returned as the response carries it.
                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Forwards a transaction event and returns the typed transaction-event response after
            /// EnsureSuccess.
            /// </summary>
            public async Task<ISelmelixTransactionEventResponse> TransactionEventRequestAsync(
                ISelmelixTransactionEventRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(TransactionEventRequestAsync));

                try
                {
                    var controller = await GetCachedControllerAsync();
                    // Transaction events go to the Selmelix-specific handler, not to a generic
                    // OCPP transaction handler.
                    var response =
                        await controller.HandleRequestAsync<SelmelixTransactionEventRequestMessage, SelmelixTransactionEventResponseMessage>(
                                new SelmelixTransactionEventRequestMessage(controller.Context.ConnectedResponse, Id, message),
                                controller.OnSelmelixTransactionEventRequestAsync,
                                SelmelixTransactionEventResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                    // Success is checked before the Result is returned, as in the boot,
                    // sync-config, weather and log-status methods.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    // The exception is recorded under this method's own operation name and then
                    // rethrown with its stack trace intact.
                    operation.TrackException(ex);
                    throw;
                }
            }
            

        }//SelmelixDeviceRequest

    }//RequestBuilder



}
