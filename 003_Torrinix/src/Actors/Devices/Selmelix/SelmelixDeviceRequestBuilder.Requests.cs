using Torrinix.Actors.Authorization;
using Torrinix.Actors.Responses;
using Torrinix.Principals;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    /// <summary>
    /// Represents the request builder class for managing and configuring requests related to Selmelix devices.
    /// </summary>
    public sealed partial record RequestBuilder
    {
        public sealed partial record SelmelixDeviceRequest<T>
        {
            /// <summary>
            /// Asynchronously sets the owner of the Selmelix device as specified by the request.
            /// </summary>
            /// <param name="request">The request message containing details about the command to set the device owner.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the Selmelix device, indicating the result of the owner assignment.</returns>
            public async Task<bool> SetOwnerRequestAsync(ISetOwnerRequest request,
                CancellationToken cancellationToken = default)
            {
                // The telemetry operation spans controller acquisition, the request and result
                // checking, and it is disposed last because it was declared first.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    // The controller is disposed asynchronously when this method exits, on success
                    // or on failure. The request must therefore be fully awaited inside this
                    // block, and the controller must not be captured for later use.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The message carries the controller's current connected response and this
                    // builder's Id. It is built only after the controller is obtained, so it
                    // reflects the context at the moment of the call.
                    var setOwnerRequest = new Requests.SetOwnerRequestMessage(controller.Context.ConnectedResponse, Id, request);
                    
                    // HandleRequestAsync takes the handler and a factory that turns an exception
                    // into a failed response message. This way a handler error comes back as a
                    // result rather than escaping directly.
                    var result = await controller.HandleRequestAsync(
                        setOwnerRequest,
                        controller.OnSetOwnerRequestAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    // A failed result, including one made by the exception factory above, becomes
                    // a thrown exception here, so callers never receive an unsuccessful result
                    // object. The exception then passes through the catch below, where it is
                    // tracked.
                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    // Every failure is recorded on the telemetry operation before being rethrown
                    // unchanged. The bare throw keeps the original stack trace.
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Asynchronously retrieves the owner information of the Selmelix device.
            /// </summary>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The owner of the Selmelix device</returns>
            public async Task<IOwnerInfoResponse> GetOwnerInfoAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The owner info request carries no parameters. A fresh empty request object
                    // is sent on each call.
                    var ownerInfoRequestMessage = new Requests.OwnerInfoRequestMessage(controller.Context.ConnectedResponse, Id, new OwnerInfoRequest());

                    var result = await controller.HandleRequestAsync(
                        ownerInfoRequestMessage,
                        controller.OnOwnerInfoRequestMessageAsync,
                        Responses.OwnerInfoResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();
                    

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            #region SELMELIX Messages

            /// <summary>
            /// Asynchronously sends a SELMELIX SetDisplayMessageReqeust to the device and retrieves the response from the Selmelix device which represented by a <see cref="T:ISetDisplayMessageResponse"/>.
            /// </summary>
            /// <param name="message">The request message containing details about the command to set the display message for the SELMELIX device.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the Selmelix device, indicating the status of the command execution.</returns>
            public async Task<Protocol.OCPP.ISetDisplayMessageResponse> SetDisplayMessageRequestAsync(Protocol.OCPP.ISetDisplayMessageRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The display message from the caller is wrapped without any checks. Any
                    // validation is left to the controller handler.
                    var setDisplayMessageRequestMessage = new Protocol.OCPP.Requests.SetDisplayMessageRequestMessage(controller.Context.ConnectedResponse, Id, message);

                    var result = await controller.HandleRequestAsync(
                        setDisplayMessageRequestMessage,
                        controller.OnSetDisplayMessageAsync,
                        Protocol.OCPP.Responses.SetDisplayMessageResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }
            
            /// <summary>
            /// Asynchronously sends a SELMELIX StartTransactionReqeust to the device and retrieves the response from the Selmelix device which represented by a <see cref="T:IRequestStartTransactionResponse"/>.
            /// </summary>
            /// <param name="message">The request message containing details about the execution of a start transaction command.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the Selmelix device, indicating the status of the command execution.</returns>
            public async Task<Protocol.OCPP.IRequestStartTransactionResponse> RequestStartTransactionRequestAsync(Protocol.ISelmelixStartTransactionRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The caller supplies the whole start transaction request, trigger source
                    // included. Unlike the stop overload, nothing is added from the controller
                    // context.
                    var requestStartTransactionMessage = new Protocol.Requests.SelmelixStartTransactionRequestMessage(controller.Context.ConnectedResponse, Id, message);

                    var result = await controller.HandleRequestAsync(
                        requestStartTransactionMessage,
                        controller.OnRequestStartTransactionRequestAsync,
                        Protocol.OCPP.Responses.RequestStartTransactionResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }
            
            /// <summary>
            /// Asynchronously initiates a stop transaction request to the Selmelix device and retrieves the response.
            /// </summary>
            /// <param name="message">The request message containing details about the command to stop a transaction.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the Selmelix device, indicating the status and outcome of the stop transaction request.</returns>
            [Obsolete("This method is obsolete, please use RequestStopTransactionRequestAsync(transactionId) instead.", true)]
            public async Task<Protocol.OCPP.IRequestStopTransactionResponse> RequestStopTransactionRequestAsync(Protocol.ISelmelixStopTransactionRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The caller's stop request, with its own trigger source, is forwarded
                    // unchanged.
                    var requestStopTransactionMessage = new Protocol.Requests.SelmelixStopTransactionRequestMessage(controller.Context.ConnectedResponse, Id, message);

                    var result = await controller.HandleRequestAsync(
                        requestStopTransactionMessage,
                        controller.OnRequestStopTransactionRequestAsync,
                        Protocol.OCPP.Responses.RequestStopTransactionResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }
            
            /// <summary>
            /// Asynchronously initiates a stop transaction request to the Selmelix device and retrieves the response.
            /// </summary>
            /// <param name="transactionId">The transaction ID.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the Selmelix device, indicating the status and outcome of the stop transaction request.</returns>
            public async Task<Protocol.OCPP.IRequestStopTransactionResponse> RequestStopTransactionRequestAsync(string transactionId, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The stop request is always tagged as a remote trigger carrying the account
                    // id of the current controller context, so the caller cannot choose the
                    // trigger source through this overload. The transaction id is passed through
                    // unchanged, with no check for null or empty here.
                    var stopTransactionRequest = new Protocol.SelmelixStopTransactionRequest(transactionId, new TriggerSource(TriggerSourceType.Remote, controller.Context.AccountId.ToString()));
                    var requestStopTransactionMessage = new Protocol.Requests.SelmelixStopTransactionRequestMessage(controller.Context.ConnectedResponse, Id, stopTransactionRequest);

                    var result = await controller.HandleRequestAsync(
                        requestStopTransactionMessage,
                        controller.OnRequestStopTransactionRequestAsync,
                        Protocol.OCPP.Responses.RequestStopTransactionResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    // The same success check applies to every request in this class. A device-side
                    // failure always surfaces as an exception, after it has been tracked.
                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Asynchronously starts a specified SELMELIX phase on the Selmelix device and retrieves the response.
            /// </summary>
            /// <param name="mode">The charging mode type.</param>
            /// <param name="target">The charging target type.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the device after attempting to start the phase.</returns>
            public async Task<ISelmelixStartPhaseResponse> StartSelmelixPhaseRequestAsync(Protocol.OCPP.ChargingModeType mode, ChargingTargetType target, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // Like the stop calls, the start-phase request is stamped with a remote
                    // trigger source from the controller's account id. The mode and target given
                    // by the caller are forwarded as they are.
                    var startRequestMessage = new SelmelixStartPhaseRequest(mode, target, new TriggerSource(TriggerSourceType.Remote, controller.Context.AccountId.ToString()));
                    var requestMessage = new Protocol.Requests.SelmelixStartPhaseRequestMessage(controller.Context.ConnectedResponse, Id, startRequestMessage);

                    var result = await controller.HandleRequestAsync(
                        requestMessage,
                        controller.OnStartSelmelixPhaseRequestAsync,
                        Protocol.Responses.SelmelixStartPhaseResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }
            
            /// <summary>
            /// Asynchronously stops a specified SELMELIX phase on the Selmelix device and retrieves the response.
            /// </summary>
            /// <param name="targetType">The charging target type.</param>
            /// <param name="cancellationToken">An optional cancellation token to observe for cancellation requests.</param>
            /// <returns>The response from the device after attempting to stop the phase.</returns>
            public async Task<ISelmelixStopPhaseResponse> StopSelmelixPhaseRequestAsync(ChargingTargetType targetType, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // Stopping a phase takes only the target type. The trigger source is built the
                    // same way as for starting a phase, so both ends of a phase record the same
                    // account.
                    var stopRequestMessage = new SelmelixStopPhaseRequest(targetType, new TriggerSource(TriggerSourceType.Remote, controller.Context.AccountId.ToString()));
                    var requestMessage = new Protocol.Requests.SelmelixStopPhaseRequestMessage(controller.Context.ConnectedResponse, Id, stopRequestMessage);

                    var result = await controller.HandleRequestAsync(
                        requestMessage,
                        controller.OnStopSelmelixPhaseRequestAsync,
                        Protocol.Responses.SelmelixStopPhaseResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    return result.Result;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Asynchronously retrieves the location of the specified selmelix data of the device.
            /// </summary>
            public async Task<Uri> GetSelmelixDataLocationAsync(SelmelixDataType dataType, SelmelixStoragePermissions permissions = SelmelixStoragePermissions.Read, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The requested permissions default to Read when the caller leaves them out.
                    // Asking for wider access has to be explicit.
                    var dataUriRequestMessage = new Requests.SelmelixDataUriRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixDataUriRequest(dataType, permissions));

                    var result = await controller.HandleRequestAsync(
                        dataUriRequestMessage,
                        controller.OnGetSelmelixDataLocationAsync,
                        Responses.SelmelixDataUriResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    result.EnsureSuccess();

                    // Only the location is handed back. Any other fields of the data URI response
                    // are dropped once success has been checked.
                    return result.Result.Location;
                }
                catch (Exception e)
                {
                    operation.TrackException(e);
                    throw;
                }
            }
            
            #endregion
            /// <summary>
            /// Any role not listed here throws NotImplementedException at once, before any graph
            /// call is made, so a new RoleQualifier value needs its own branch here. The exception
            /// is raised inside the switch and is not tracked, because this method has no telemetry
            /// operation.
            /// </summary>
            public Task<bool> RemovePrincipalFromRoleAsync(RoleQualifier roleQualifier, TorrinixPrincipal torrinixPrincipal)
                => roleQualifier switch
                {
                    RoleQualifier.Administrator => TorrinixGraphClient.Actors[Id].Principals.Administrators
                        .Request()
                        .RemoveAsync(torrinixPrincipal),
                    RoleQualifier.Contributor => TorrinixGraphClient.Actors[Id].Principals.Contributors
                        .Request()
                        .RemoveAsync(torrinixPrincipal),
                    RoleQualifier.Reader => TorrinixGraphClient.Actors[Id].Principals.Readers
                        .Request()
                        .RemoveAsync(torrinixPrincipal),
                    RoleQualifier.ValidUser => TorrinixGraphClient.Actors[Id].Principals.ValidUsers
                        .Request()
                        .RemoveAsync(torrinixPrincipal),
                    _ => throw new NotImplementedException(),
                };
        }
    }
}
