/*
 * Adds devices, device certificates and device owners to a Torrinix application, and fetches
 * firmware lists and firmware upload locations, through a collection request over the
 * application's outgoing device edges. Each operation follows the same path: resolve the
 * application controller by ControllerId, wrap the caller's input in a request message carrying
 * the controller's connected response and id, dispatch it, then check the response with
 * EnsureSuccess. The three add operations hand the message to the controller's request forwarder
 * when one is set and otherwise to the controller's own handler. The owner and firmware operations
 * always use the local handler. Any exception is recorded on a telemetry operation opened for each
 * call and then rethrown unchanged.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Actors.Applications.TorrinixApplications;

public sealed partial record TorrinixApplicationController
{
    /// <summary>
    /// Collection request builder for Torrinix Application devices.
    /// </summary>
    public sealed partial class DeviceCollectionRequestBuilder
    {
        /// <summary>
        /// Provides collection of requests for Torrinix Application devices.
        /// </summary>
        public partial record CollectionRequest<T> : EdgeCollectionRequest<Device, T, CollectionRequest<T>>
            where T : Vertex, IEdgeDevice
        {
            /// <summary>
            /// Restricts edges to the outgoing device edges of the application.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Device>(), allocator, EdgeType.Out)
            {
            }

            /// <summary>
            /// Adds a new device to the torrinix application.
            /// </summary>
            /// <param name="identifier">Device asset identifier.</param>
            /// <exception cref="Torrinix.Graph.CollectionRequestException"></exception>
            /// <exception cref="Torrinix.Messaging.RequestException">The operation was not successful.</exception>
            /// <exception cref="Torrinix.Transactions.ConcurrencyException"></exception>
            /// <exception cref="Torrinix.Streams.StreamWriteException"></exception>
            public async Task<BooleanResponseMessage> AddAsync(
                IAddDeviceRequest identifier,
                CancellationToken cancellationToken = default)
            {
                // The telemetry operation is opened first and disposed when the method returns or
                // throws, so it covers the controller lookup, the dispatch and the success check.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    // GetControllerAsync is passed as a delegate, so SafeGetControllerAsync
                    // decides how the lookup runs; a new controller is fetched on every call
                    // rather than kept on the request.
                    var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    // The controller is disposed asynchronously at method exit, after the response
                    // has been checked, so it stays alive for the whole dispatch and also on the
                    // exception path.
                    await using var _ = controller;

                    // The message ties the caller's identifier to this controller's id and its
                    // connected response, so the handler or forwarder knows which application the
                    // device belongs to.
                    var requestMessage = new AddDeviceRequestMessage(controller.Context.ConnectedResponse, controller.Id, identifier);
                    // When a request forwarder is set, the message is passed on to it instead of
                    // being handled locally; otherwise OnAddDeviceAsync handles it, and any
                    // exception it raises becomes a failed response through
                    // BooleanResponseMessage.ForException.
                    var responseMessage = controller.requestForwarder is not null
                        ? await controller.requestForwarder.NextAsync<AddDeviceRequestMessage, BooleanResponseMessage>(requestMessage, null, cancellationToken).ConfigureAwait(false)
                        : await controller.HandleRequestAsync<AddDeviceRequestMessage, BooleanResponseMessage>(
                            requestMessage,
                            controller.OnAddDeviceAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    // A response that fails this check is never returned to the caller; whatever
                    // EnsureSuccess throws is recorded by the catch below and rethrown.
                    responseMessage.EnsureSuccess();
                    return responseMessage;
                }
                catch (Exception ex)
                {
                    // Recording happens inside the using scope, so the exception is attached to
                    // the operation while it is still open.
                    operation.TrackException(ex);
                    // The bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }

            /// <summary>
            /// Adds a new device, with a new shell certificate and asset identifier, to the torrinix application.
            /// A new certificate is created based on the same parent chain and new private key (usefull for device that have a shell CA certificate, like 9830).
            /// </summary>
            /// <param name="request">Device creation request.</param>
            /// <exception cref="CollectionRequestException"></exception>
            /// <exception cref="RequestException">The operation was not successful.</exception>
            /// <exception cref="Torrinix.Transactions.ConcurrencyException"></exception>
            /// <exception cref="Torrinix.Streams.StreamWriteException"></exception>
            public async Task<BooleanResponseMessage> AddAsync(
                ICreateDeviceForSigningAuthorityRequest request,
                CancellationToken cancellationToken = default)
            {
                // A null request is rejected before the telemetry operation starts, so this
                // failure is not recorded on any operation.
                Guard.Throw.IfNull(request);
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    await using var _ = controller;

                    // Built the same way as in the first AddAsync, but this message type is
                    // handled by OnCreateDeviceForSigningAuthorityRequestAsync when no forwarder
                    // is set.
                    var requestMessage = new CreateDeviceForSigningAuthorityRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // Dispatch works as in the first AddAsync: the forwarder takes the message
                    // when present; otherwise the local handler runs and ForException turns a
                    // thrown error into a failed response.
                    var responseMessage = controller.requestForwarder is not null
                        ? await controller.requestForwarder.NextAsync<CreateDeviceForSigningAuthorityRequestMessage, BooleanResponseMessage>(requestMessage, null, cancellationToken).ConfigureAwait(false)
                        : await controller.HandleRequestAsync<CreateDeviceForSigningAuthorityRequestMessage, BooleanResponseMessage>(
                            requestMessage,
                            controller.OnCreateDeviceForSigningAuthorityRequestAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    responseMessage.EnsureSuccess();
                    return responseMessage;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Adds a device certificate to the torrinix application.
            /// </summary>
            /// <param name="request">Device certificate.</param>
            /// <returns>True if the certificate has been added, otherwise false.</returns>
            /// <exception cref="Torrinix.Graph.CollectionRequestException"></exception>
            /// <exception cref="Torrinix.Messaging.RequestException">The operation was not successful.</exception>
            /// <exception cref="Torrinix.Transactions.ConcurrencyException"></exception>
            /// <exception cref="Torrinix.Streams.StreamWriteException"></exception>
            internal async Task<bool> AddDeviceCertificateAsync(
                IAddDeviceCertificateRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    await using var _ = controller;

                    // The certificate request is bound to this controller's id in the same way as
                    // a device, so the certificate is added under this application.
                    var requestMessage = new AddDeviceCertificateRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // Uses the same forwarder-or-local dispatch as the add methods, with
                    // OnAddDeviceCertificateAsync as the local handler.
                    var responseMessage = controller.requestForwarder is not null
                        ? await controller.requestForwarder.NextAsync<AddDeviceCertificateRequestMessage, BooleanResponseMessage>(requestMessage, null, cancellationToken).ConfigureAwait(false)
                        : await controller.HandleRequestAsync<AddDeviceCertificateRequestMessage, BooleanResponseMessage>(
                            requestMessage,
                            controller.OnAddDeviceCertificateAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    responseMessage.EnsureSuccess();
                    // Unlike the public methods, only the Result flag is returned. EnsureSuccess
                    // has already passed at this point, so a false value comes from a response
                    // that was not treated as a failure.
                    return responseMessage.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sets device's owner.
            /// </summary>
            /// <param name="request">Message containing device owner.</param>
            /// <returns>Message indicating if the operation was successful or not.</returns>
            public async Task<BooleanResponseMessage> SetDeviceOwnerAsync(ISetDeviceOwnerRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    await using var _ = controller;

                    // The owner request is bound to this controller's id, so the owner is set
                    // within this application.
                    var requestMessage = new SetDeviceOwnerRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // There is no forwarder branch here; the request always goes to the
                    // controller's own OnSetDeviceOwnerRequetsAsync handler, and ForException
                    // turns a thrown error into a failed response.
                    var responseMessage = await controller
                        .HandleRequestAsync<SetDeviceOwnerRequestMessage, BooleanResponseMessage>(requestMessage,
                            controller.OnSetDeviceOwnerRequetsAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken)
                        .ConfigureAwait(false);
                    // An unsuccessful owner change surfaces as an exception from EnsureSuccess, so
                    // callers do not need to inspect the returned message for failure.
                    responseMessage.EnsureSuccess();
                    return responseMessage;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Retrieves firmware list .
            /// </summary>
            /// <param name="message">Firmware list request message.</param>
            /// <returns>Message with the list of available firmware.</returns>
            public async Task<FirmwareListResponseMessage> GetFirmwareListAsync(IFirmwareListRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {

                    // The controller is resolved through the same wrapper as the other methods and
                    // disposed at the end of this scope.
                    var controller = await SafeGetControllerAsync(GetControllerAsync);
                    await using var _ = controller;

                    // The caller's list request is bound to this controller's id, so the firmware
                    // list is looked up for this application.
                    var requestMessage = new FirmwareListRequestMessage(controller.Context.ConnectedResponse, controller.Id, message);
                    // FirmwareListResponseMessage.ForException builds a failed response of the
                    // matching type, so an error inside OnGetFirmwareListRequestAsync reaches the
                    // caller through EnsureSuccess rather than directly.
                    var responseMessage = await controller.HandleRequestAsync<FirmwareListRequestMessage, FirmwareListResponseMessage>(
                        requestMessage,
                        controller.OnGetFirmwareListRequestAsync,
                        FirmwareListResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    // A failed list lookup throws here instead of returning a partial or empty
                    // response.
                    responseMessage.EnsureSuccess();
                    return responseMessage;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Obtains firmware uploading location (SAS URL).
            /// </summary>
            /// <param name="message">Request message.</param>
            /// <returns>Response with the firmware uploading location (SAS URL).</returns>
            public async Task<BlobLocationResponseMessage> GetFirmwareLocationAsync(IFirmwareUploadRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    await using var _ = controller;

                    // The upload request is bound to this controller's id before it is handed to
                    // OnGetFirmwareLocationRequestAsync.
                    var requestMessage = new FirmwareUploadRequestMessage(controller.Context.ConnectedResponse, controller.Id, message);
                    // BlobLocationResponseMessage.ForException gives a failed response of the
                    // expected type when the handler throws, and this call is always handled
                    // locally.
                    var responseMessage = await controller.HandleRequestAsync<FirmwareUploadRequestMessage, BlobLocationResponseMessage>(
                        requestMessage,
                        controller.OnGetFirmwareLocationRequestAsync,
                        BlobLocationResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    // Only a successful response carrying the upload location is returned; any
                    // other outcome throws and is recorded below.
                    responseMessage.EnsureSuccess();
                    return responseMessage;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Each call looks up the controller again from the graph client by ControllerId;
            /// AggressiveInlining only asks the JIT to inline this one-line wrapper.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Torrinix[ControllerId].Controller().GetAsync();
        }
    }
}
