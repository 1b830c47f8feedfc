/*
 * Forwards device-originated notifications, control-status queries, forecast results and HES
 * application requests to a Selmelix device controller, and turns the replies into typed results.
 * Every public method takes the same path. It opens a telemetry operation and resolves the
 * controller through GetCachedControllerAsync. It wraps the caller's request in a message built
 * from the controller's ConnectedResponse, an id and the request. It then runs
 * controller.HandleRequestAsync with a handler delegate and a ForException factory, and unwraps
 * the reply. Any exception is recorded on the operation and rethrown. The HES methods differ in
 * three ways: they use controller.Id, skip EnsureSuccess and cast the result to a concrete type.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;


namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    public sealed partial record RequestBuilder : VertexRequestBuilder
    {
        public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T> where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            ///     Will send a NotifyEventRequest
            /// </summary>
            /// <remarks>OCPP2.0.1</remarks>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="NotifyEventResponse"/>
            /// </returns>
            public async Task<bool> NotifyEventRequestAsync(INotifyEventRequest request, CancellationToken cancellationToken = default)
            {
                // The operation is declared with using var, so it is disposed when the method
                // leaves by return or by throw. Disposal happens after the catch block has
                // recorded any exception on it, which means failed calls are tracked before the
                // operation closes.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                // The try wraps the controller lookup as well as the request. A failure to resolve
                // the controller is therefore tracked on the same operation as a failure in the
                // handler.
                try
                {
                    // Resolved on every call instead of being held in a field, so each request
                    // sees whatever controller the graph client's cache holds at that moment.
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The message carries the controller context's ConnectedResponse and this
                    // builder's Id, not controller.Id; the HES methods below use controller.Id. If
                    // the two ids ever differ, these notification messages are addressed
                    // differently from the HES ones.
                    NotifyEventRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, request);

                    // OnNotifyEventRequestAsync is passed as a method-group delegate bound to this
                    // controller instance. ForException is handed over uninvoked, so
                    // HandleRequestAsync can build a NotifyEventResponseMessage from an exception
                    // itself. The cancellation token is forwarded unchanged, and
                    // ConfigureAwait(false) lets the rest of the method run without returning to a
                    // captured synchronization context.
                    NotifyEventResponseMessage responseMessage = await controller.HandleRequestAsync<NotifyEventRequestMessage, NotifyEventResponseMessage>(
                            requestMessage,
                            controller.OnNotifyEventRequestAsync,
                            NotifyEventResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);

                    // EnsureSuccess runs before any result is read. A response produced through
                    // the ForException path therefore goes through the same check as a normal
                    // reply.
                    responseMessage.EnsureSuccess();

                    // The method returns a plain bool from Succeeded() rather than the
                    // NotifyEventResponseMessage itself, so callers never see the response
                    // payload.
                    return responseMessage.Succeeded();
                }
                catch (Exception exception)
                {
                    // Only the exception is recorded here. The operation object stays alive until
                    // the using scope ends just after the rethrow.
                    operation.TrackException(exception);
                    // A bare throw rethrows the same exception object with its original stack
                    // trace. Callers get the failure from deep inside HandleRequestAsync, not one
                    // rooted in this catch.
                    throw;
                }
            }

            /// <summary>
            ///     Will send a SelmelixEventRequest
            /// </summary>
            /// <remarks>EEG</remarks>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixEventResponse"/>
            /// </returns>
            public async Task<bool> NotifyEventRequestAsync(ISelmelixEventRequest request,
                CancellationToken cancellationToken = default)
            {
                // Overloads the method above by parameter type. A caller passing
                // ISelmelixEventRequest lands here, and one passing INotifyEventRequest lands
                // above. An argument whose static type implements both interfaces makes the call
                // ambiguous at compile time unless it is cast to one of them.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // Same shape as the OCPP event message: the ConnectedResponse, the builder's
                    // Id and the request. Only the message type changes, and that type decides
                    // which handler pairing below compiles.
                    SelmelixEventRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, request);

                    // This overload expects a BooleanResponseMessage from
                    // OnSelmelixEventRequestAsync. Its ForException factory must match that
                    // response type, because the generic arguments tie request, handler and
                    // factory together.
                    var responseMessage = await controller.HandleRequestAsync<SelmelixEventRequestMessage, BooleanResponseMessage>(
                            requestMessage,
                            controller.OnSelmelixEventRequestAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);

                    // Checked first so that Succeeded below reads a response that has already
                    // passed EnsureSuccess.
                    responseMessage.EnsureSuccess();

                    // Returns a bool in the same way as the OCPP overload, so both
                    // NotifyEventRequestAsync variants give the caller the same result shape.
                    return responseMessage.Succeeded();
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a StatusUpdateRequest
            /// </summary>
            /// <remarks>EEG</remarks>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixStatusUpdateResponse"/>
            /// </returns>
            public async Task<bool> NotifyStatusUpdateAsync(ISelmelixStatusUpdateRequest request,
                CancellationToken cancellationToken = default)
            {
                // Same per-call telemetry scope as the other methods; the operation is typed on
                // SelmelixDeviceController rather than on this request record.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    // Looked up fresh on each call through the shared private helper below.
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // Built from the status-update request using the builder's Id, like the other
                    // notification messages.
                    SelmelixStatusUpdateRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, request);

                    // The status update uses its own response message type and handler, so its
                    // ForException builds a SelmelixStatusUpdateResponseMessage that EnsureSuccess
                    // can read.
                    SelmelixStatusUpdateResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixStatusUpdateRequestMessage, SelmelixStatusUpdateResponseMessage>(
                        requestMessage,
                        controller.OnStatusUpdateRequestAsync,
                        SelmelixStatusUpdateResponseMessage.ForException,
                        cancellationToken)
    .ConfigureAwait(false);

                    // EnsureSuccess is called before Result is read below.
                    responseMessage.EnsureSuccess();

                    // Only StatusUpdateResponseStatus.Accepted gives true. Any other status value
                    // that gets past EnsureSuccess comes back as false rather than as an
                    // exception, so callers cannot tell one non-accepted status from another.
                    return responseMessage.Result.Status == StatusUpdateResponseStatus.Accepted;
                }
                catch (Exception exception)
                {
                    // Recorded on the operation opened above, then rethrown unchanged.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a ControlStatusRequest
            /// </summary>
            /// <remarks>EEG</remarks>
            /// <param name="message"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="IControlStatusResponse"/>
            /// </returns>
            public async Task<IControlStatusResponse> ControlStatusRequestAsync(IControlStatusRequest message,
                CancellationToken cancellationToken = default)
            {
                // Unlike the bool-returning notifications, this method hands the response object
                // back to the caller.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The caller's request is passed in as message, unlike the request parameter
                    // name used elsewhere; it is wrapped with the ConnectedResponse and the
                    // builder's Id.
                    SelmelixControlStatusRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, message);

                    // OnControlStatusRequestAsync is paired with
                    // SelmelixControlStatusResponseMessage and its ForException factory, so a
                    // failure inside the handler still yields a message of this type.
                    SelmelixControlStatusResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixControlStatusRequestMessage, SelmelixControlStatusResponseMessage>(
                        requestMessage,
                        controller.OnControlStatusRequestAsync,
                        SelmelixControlStatusResponseMessage.ForException,
                        cancellationToken)
                    .ConfigureAwait(false);

                    // This check is the only gate before the raw Result is exposed, since the
                    // result itself is not inspected here.
                    responseMessage.EnsureSuccess();

                    // Returns the IControlStatusResponse as is, leaving the caller to interpret
                    // its fields.
                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a Selmelix firmware status request
            /// </summary>
            /// <remarks>OCPP2.0.1</remarks>
            /// <param name="firmwareStatus"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixFirmwareStatusNotificationResponse"/>
            /// </returns>
            public async Task<bool> NotifyFirmwareStatusRequestAsync(ISelmelixFirmwareStatusNotificationRequest firmwareStatus,
                CancellationToken cancellationToken = default)
            {
                // Opens the telemetry scope for the firmware status notification.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The firmware status is wrapped as a Selmelix-specific request message. The
                    // response type below, FirmwareStatusNotificationResponseMessage, carries no
                    // Selmelix prefix.
                    SelmelixFirmwareStatusNotificationRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, firmwareStatus);

                    // The handler OnNotifyFirmwareStatusRequestAsync and the ForException factory
                    // both work in terms of FirmwareStatusNotificationResponseMessage, as the
                    // generic arguments require.
                    FirmwareStatusNotificationResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixFirmwareStatusNotificationRequestMessage, FirmwareStatusNotificationResponseMessage>(
                        requestMessage,
                        controller.OnNotifyFirmwareStatusRequestAsync,
                        FirmwareStatusNotificationResponseMessage.ForException,
                        cancellationToken)
                        .ConfigureAwait(false);

                    // Must run before Result.Accepted is read below.
                    responseMessage.EnsureSuccess();

                    // Task.FromResult wraps a value that is already known, so the await completes
                    // at once and the method returns the Accepted flag.
                    return await Task.FromResult(responseMessage.Result.Accepted);
                }
                catch (Exception exception)
                {
                    // Records the exception on this firmware operation before rethrowing.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a SelmelixLoadForecastResultRequestAsync
            /// </summary>
            /// <remarks>SELMELIX</remarks>
            /// <param name="message"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixLoadForecastResultResponse"/>
            /// </returns>
            public async Task<ISelmelixLoadForecastResultResponse> SendSelmelixLoadForecastResultRequestAsync(ISelmelixLoadForecastResultRequest message,
                CancellationToken cancellationToken = default)
            {
                // The three forecast-result methods share this shape and each returns its typed
                // Result interface instead of a bool.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The load forecast result is wrapped with the ConnectedResponse and the
                    // builder's Id.
                    SelmelixLoadForecastResultRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, message);

                    // Paired with OnSelmelixLoadForecastResultRequestAsync and the matching
                    // ForException factory for SelmelixLoadForecastResultResponseMessage.
                    SelmelixLoadForecastResultResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixLoadForecastResultRequestMessage, SelmelixLoadForecastResultResponseMessage>(
                        requestMessage,
                        controller.OnSelmelixLoadForecastResultRequestAsync,
                        SelmelixLoadForecastResultResponseMessage.ForException,
                        cancellationToken)
                        .ConfigureAwait(false);

                    // Checked before the result is handed back.
                    responseMessage.EnsureSuccess();

                    // Returns the ISelmelixLoadForecastResultResponse unchanged.
                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    // Recorded and rethrown with the original stack.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a SelmelixSolarForecastResultRequestAsync
            /// </summary>
            /// <remarks>SELMELIX</remarks>
            /// <param name="message"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixSolarForecastResultResponse"/>
            /// </returns>
            public async Task<ISelmelixSolarForecastResultResponse> SendSelmelixSolarForecastResultRequestAsync(ISelmelixSolarForecastResultRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The solar forecast result is wrapped the same way as the load forecast.
                    SelmelixSolarForecastResultRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, message);

                    // Uses OnSelmelixSolarForecastResultRequestAsync and its own response type;
                    // only the types differ from the load forecast method.
                    SelmelixSolarForecastResultResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixSolarForecastResultRequestMessage, SelmelixSolarForecastResultResponseMessage>(
                        requestMessage,
                        controller.OnSelmelixSolarForecastResultRequestAsync,
                        SelmelixSolarForecastResultResponseMessage.ForException,
                        cancellationToken)
                        .ConfigureAwait(false);

                    // Checked before the result is returned.
                    responseMessage.EnsureSuccess();

                    // Returns the ISelmelixSolarForecastResultResponse unchanged.
                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send a SelmelixEvAvailabilityForecastResultRequestAsync
            /// </summary>
            /// <remarks>SELMELIX</remarks>
            /// <param name="message"></param>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="SelmelixEvAvailabilityForecastResultResponse"/>
            /// </returns>
            public async Task<ISelmelixEvAvailabilityForecastResultResponse> SendSelmelixEvAvailabilityForecastResultRequestAsync(ISelmelixEvAvailabilityForecastResultRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // The EV availability forecast result is wrapped with the builder's Id, like
                    // the other forecasts.
                    SelmelixEvAvailabilityForecastResultRequestMessage requestMessage = new(controller.Context.ConnectedResponse, Id, message);

                    // Uses OnSelmelixEvAvailabilityForecastResultRequestAsync with the matching
                    // SelmelixEvAvailabilityForecastResultResponseMessage factory.
                    SelmelixEvAvailabilityForecastResultResponseMessage responseMessage = await controller.HandleRequestAsync<SelmelixEvAvailabilityForecastResultRequestMessage, SelmelixEvAvailabilityForecastResultResponseMessage>(
                        requestMessage,
                        controller.OnSelmelixEvAvailabilityForecastResultRequestAsync,
                        SelmelixEvAvailabilityForecastResultResponseMessage.ForException,
                        cancellationToken)
                        .ConfigureAwait(false);

                    // Checked before the result is returned.
                    responseMessage.EnsureSuccess();

                    // Returns the ISelmelixEvAvailabilityForecastResultResponse unchanged.
                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            ///<summary>
            ///     Will send an HES Echo request
            ///</summary>
            /// <remarks>OCPP201</remarks>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="IHesApplicationEchoResponse"/>
            /// </returns>
            public async Task<IHesApplicationEchoResponse> SendHesApplicationEchoRequestAsync(IHesApplicationEchoRequest message,
                CancellationToken cancellationToken = default)
            {
                // This and the next two methods send their request through the single generic HES
                // message type and then narrow the reply by casting.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    var controller = await GetCachedControllerAsync();

                    // Uses controller.Id rather than the builder's Id that the notification
                    // methods pass.
                    var requestMessage = new HesApplicationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        message
                    );

                    // Every HES request goes through the same handler,
                    // OnSendHesApplicationRequestAsync, whatever kind of request it holds. This
                    // await has no ConfigureAwait(false), so its continuation resumes on any
                    // captured context. No EnsureSuccess call follows, so Result is read as the
                    // handler produced it.
                    var responseMessage = await controller.HandleRequestAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                        requestMessage,
                        controller.OnSendHesApplicationRequestAsync,
                        HesApplicationResponseMessage.ForException,
                        cancellationToken);

                    // The explicit cast throws InvalidCastException when Result is a different
                    // response class; that exception is then tracked and rethrown by the catch
                    // below. A null Result passes through the cast and comes back as null.
                    return (HesApplicationEchoResponse)responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            ///<summary>
            ///     Will send an HES ControlStatusChanged request
            ///</summary>
            /// <remarks>OCPP201</remarks>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="IHesApplicationControlStatusChangedResponse"/>
            /// </returns>
            public async Task<IHesApplicationControlStatusChangedResponse> SendHesApplicationControlStatusChangedRequestAsync(IHesApplicationControlStatusChangedRequest message,
                CancellationToken cancellationToken = default)
            {
                // Same HES path as the echo request, differing only in the interface accepted and
                // the concrete type the reply is cast to.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    var controller = await GetCachedControllerAsync();

                    // Wrapped in the shared HES message with controller.Id.
                    var requestMessage = new HesApplicationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        message
                    );

                    // Routed to the same OnSendHesApplicationRequestAsync handler as the other HES
                    // requests.
                    var responseMessage = await controller.HandleRequestAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                        requestMessage,
                        controller.OnSendHesApplicationRequestAsync,
                        HesApplicationResponseMessage.ForException,
                        cancellationToken);

                    // Narrowed to HesApplicationControlStatusChangedResponse. Any other concrete
                    // response type throws on the cast and is tracked below.
                    return (HesApplicationControlStatusChangedResponse)responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            ///<summary>
            ///     Will send an HES Heart Beat request
            ///</summary>
            /// <remarks>OCPP201</remarks>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="IHesApplicationInstallationHeartbeatResponse"/>
            /// </returns>
            public async Task<IHesApplicationInstallationHeartbeatResponse> SendHesApplicationHeartBeatRequestAsync(IHesApplicationInstallationHeartbeatRequest message,
                CancellationToken cancellationToken = default)
            {
                // Same HES path, this time for the installation heartbeat.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    var controller = await GetCachedControllerAsync();

                    // Wrapped in the shared HES message with controller.Id.
                    var requestMessage = new HesApplicationRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        message
                    );

                    // Handled by the shared HES handler, with no EnsureSuccess check afterwards.
                    var responseMessage = await controller.HandleRequestAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                        requestMessage,
                        controller.OnSendHesApplicationRequestAsync,
                        HesApplicationResponseMessage.ForException,
                        cancellationToken);

                    // Narrowed to HesApplicationInstallationHeartbeatResponse. A mismatched type
                    // throws, while a null result comes back as null.
                    return (HesApplicationInstallationHeartbeatResponse)responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            ///     Will send an HES request
            /// </summary>
            /// <param name="cancellationToken"></param>
            /// <returns>
            ///     A <see cref="HesApplicationResponse"/>
            /// </returns>
            [Obsolete("Please use the specific endpoint e.g: (SendHesApplicationControlStatusChangedRequestAsync, SendHesApplicationHeartBeatRequestAsync)")]
            public async Task<IHesApplicationResponse> SendHesApplicationRequestAsync(IHesApplicationRequest hesApplicationRequest,
                CancellationToken cancellationToken = default)
            {
                // The generic HES entry point, kept for compatibility. It follows the same route
                // as the three specific methods above.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    SelmelixDeviceController controller = await GetCachedControllerAsync();

                    // Built exactly as in the specific HES methods, from the ConnectedResponse and
                    // controller.Id.
                    HesApplicationRequestMessage requestMessage = new(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        hesApplicationRequest
                    );

                    // Shares the HES handler and ForException factory with the specific methods.
                    var responseMessage = await controller.HandleRequestAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                        requestMessage,
                        controller.OnSendHesApplicationRequestAsync,
                        HesApplicationResponseMessage.ForException,
                        cancellationToken);

                    // Returns Result as the IHesApplicationResponse interface with no cast, so any
                    // response type is accepted and the caller must narrow it.
                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Shared by every public method. The controller is never stored on the record, so each
            /// call goes back to the graph client's cache.
            /// </summary>
            private async Task<SelmelixDeviceController> GetCachedControllerAsync()
            {
                // The lambda is passed uninvoked as a factory, so the fetch through
                // Devices.Selmelix[Id].Controller().GetAsync() runs only if the graph client
                // chooses to call it. The cache key and the device lookup both use this builder's
                // Id.
                var c = await TorrinixGraphClient.GetCachedControllerAsync(
                Id,
                async () => await TorrinixGraphClient.Devices.Selmelix[Id].Controller().GetAsync());

                // The as-cast gives null when the cached object is missing or is some other
                // controller type. That null goes to Guard.Verify.IsNotNull with a message naming
                // Id. The ! operator only silences the compiler's nullability warning and does no
                // check at run time.
                return Guard.Verify.IsNotNull((c as SelmelixDeviceController)!, $"Unable to get the SelmelixDeviceController controller {Id}");
            }
        }
    }
}
