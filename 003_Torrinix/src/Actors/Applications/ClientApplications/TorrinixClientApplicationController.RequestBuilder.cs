using System;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Applications.ClientApplications.Requests;
using Torrinix.Actors.Applications.ClientApplications.Responses;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using static Torrinix.Resources.Strings;

#pragma warning disable



namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a <see cref="ITorrinixClientApplication"/> that is associated with a physical device to process requests and provide responses to the physical device.
/// </summary>
public sealed partial record TorrinixClientApplicationController
{
    /// <summary>
    /// Represents a collection request builder for the "cha" <see cref="ITorrinixClientApplication"/> <see cref="IVirtualActorController"/> type, extending the <see cref="VertexCollectionRequestBuilder"/>. 
    /// </summary>
    /// <remarks>
    /// For internal use only. Instantiate a <see cref="CollectionRequestBuilder"/> instance from an existing <see cref="TorrinixGraphClient"/> object, usually the property `TorrinixGraphClient.Applications.Client`. Use the `Request` method to execute HTTP methods, such as PostAsync.
    /// From the <see cref="VertexCollectionRequestBuilder"/> base class, use the IVertex extension methods, such as `Insert`, `Delete` and so on.
    /// </remarks>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Build a request for the specified <see cref="ITorrinixClientApplicationController"/> <paramref name="id"/>.
        /// </summary>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);
    }

    /// <summary>
    /// HTTP request builder for "cha" <see cref="ITorrinixClientApplicationController"/> type instances, extending the base <see cref="ApplicationController.RequestBuilder"/>.
    /// </summary>
    public sealed record RequestBuilder : ApplicationController.RequestBuilder
    {
        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
        {
        }

        /// <summary>
        /// Create (if not exists) a <see cref="TorrinixClientApplication"/> using the provided delegate allocator.
        /// </summary>
        public Task CreateIfNotExistsAsync(Func<Guid, TorrinixClientApplication> allocator) => this.CreateIfNotExistsAsync<TorrinixClientApplication>(allocator, CancellationToken.None);

        /// <summary>
        /// Gets an HTTP request to perform HTTP operations on the "cha" <see cref="TorrinixClientApplication"/> type instance.
        /// </summary>
        public EntityRequest<TorrinixClientApplication> Request() => new(ControllerId, TorrinixGraphClient, TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplication);

        /// <summary>
        /// Gets an HTTP request to perform HTTP operations on the "cha" <see cref="TorrinixClientApplication"/> type instance.
        /// </summary>
        internal EntityRequest<TorrinixClientApplicationController> Controller() => new(ControllerId, TorrinixGraphClient, TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplicationController);

        /// <summary>
        /// Represents a request to perform HTTP operations on a "cha" <see cref="TorrinixClientApplication"/> type instance. Derived from the <see cref="VertexRequest{T}"/> type. 
        /// </summary>
        public sealed record EntityRequest<T> : VertexRequest<T> where T : Vertex, ITorrinixClientApplication
        {
            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// Resets the current "cha" <see cref="ITorrinixClientApplication"/> and, if it is associated with a physical device or external device, notifies it. You **must** call this method on creation of a "cha" <see cref="ITorrinixClientApplication"/> to initialize a service controller instance for the application.
            /// </summary>
            /// <remarks>
            /// The `ResetAsync` method creates a `ResetClientApplicationRequestMessage` request message that is sent to the "cha" <see cref="ITorrinixClientApplication"/> instance actor. 
            /// </remarks>
            /// <param name="cancellationToken">Optional cancellation token.</param>
            /// <returns>`Task{bool}` representing the outcome of the asynchronous operation.</returns>
            public async Task<bool> ResetAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

                try
                {
                    // Each operation gets its own controller, which is disposed when the method
                    // ends. The reset response is turned into an exception by EnsureSuccess, so
                    // callers see failures as thrown errors, not as a false result.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var message = new ResetClientApplicationRequestMessage(controller.Context.ConnectedResponse, controller.Id);
                    // The handler and the ForException factory are passed together. An error
                    // raised while handling the request therefore comes back as a failed
                    // BooleanResponseMessage, and EnsureSuccess below then rethrows it.
                    var responseMessage = await controller.HandleRequestAsync<ResetClientApplicationRequestMessage, BooleanResponseMessage>(message, controller.OnResetApplicationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();

                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    // Record the exception on the operation, then rethrow it unchanged so the
                    // caller still receives the original error.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Registers the "cha" <see cref="TorrinixClientApplication"/> and, if it is associated with a device or external system, notifies it. You **must** call this method on creation of a "cha" <see cref="TorrinixClientApplication"/> to initialize a service controller instance for the application.
            /// </summary>
            /// <remarks>
            /// The `RegisterAsync` method creates a `RegisterClientApplicationRequestMessage` request message that is sent to the "cha" <see cref="TorrinixClientApplication"/> instance actor. 
            /// </remarks>
            /// <param name="cancellationToken">Optional cancellation token.</param>
            /// <returns>`Task{bool}` representing the outcome of the asynchronous operation.</returns>
            public async Task<bool> RegisterAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var message = new RegisterClientApplicationRequestMessage(controller.Context.ConnectedResponse, controller.Id);
                    var responseMessage = await controller.HandleRequestAsync<RegisterClientApplicationRequestMessage, BooleanResponseMessage>(message, controller.OnRegisterApplicationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();

                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Reinitializes the "cha" <see cref="TorrinixClientApplication"/> and, if it is associated with a device or external system, notifies it.
            /// </summary>
            /// <remarks>
            /// The `ReinitializeAsync` method creates a `ReinitializeClientApplicationRequestMessage` request message that is sent to the "cha" <see cref="TorrinixClientApplication"/> instance actor. 
            /// </remarks>
            /// <param name="cancellationToken">Optional cancellation token.</param>
            /// <returns>`Task{bool}` representing the outcome of the asynchronous operation.</returns>
            public async Task<bool> ReinitializeAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var message = new ReinitializeClientApplicationRequestMessage(controller.Context.ConnectedResponse, controller.Id);
                    var responseMessage = await controller.HandleRequestAsync<ReinitializeClientApplicationRequestMessage, BooleanResponseMessage>(message, controller.OnReinitializeApplicationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();

                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Updates the "cha" <see cref="TorrinixClientApplication"/> asynchronously.
            /// </summary>
            /// <remarks>
            /// The `UpdateAsync` method creates an `UpdateVertexRequestMessage` request message that is sent to the actor.
            /// </remarks>
            /// <param name="updatedClientApplication">Updated <see cref="TorrinixClientApplication"/> instance.</param>
            /// <param name="cancellationToken">Optional cancellation token.</param>
            /// <returns>`Task{bool}` representing the outcome of the asynchronous operation.</returns>
            public async Task<bool> UpdateAsync(TorrinixClientApplication updatedClientApplication, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<VertexController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    // The head-end application is checked only when a new id is given and it
                    // differs from the stored one. Clearing the id (setting it to null) or keeping
                    // the same id skips the lookup. A changed id must point to an existing
                    // DerFlexibility app, or an ArgumentException is thrown before any update
                    // message is sent.
                    if (updatedClientApplication.HesApplicationId.HasValue && controller.HesApplicationId != updatedClientApplication.HesApplicationId)
                        await EnsureHesApplicationTypeAsync(updatedClientApplication.HesApplicationId.Value, HesApplicationType.DerFlexibility);

                    var message = new UpdateVertexRequestMessage(controller.Context.ConnectedResponse, controller.Id, updatedClientApplication);
                    var responseMessage = await controller.HandleRequestAsync<UpdateVertexRequestMessage, BooleanResponseMessage>(message, controller.OnUpdateAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    // Unlike the other operations, this one checks Succeeded itself and wraps the
                    // error with RequestException.ForError, rather than calling EnsureSuccess.
                    if (responseMessage.Succeeded())
                        return responseMessage.Result;

                    throw RequestException.ForError(responseMessage.Error);
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Sends a heartbeat request to the corresponding client application.
            /// </summary>
            /// <param name="request">The <see cref="IClientApplicationHeartbeatRequest"/> containing the request details.</param>
            /// <param name="cancellationToken">The cancellation token to be used for the asynchronous operation.</param>
            /// <returns>A task that represents the asynchronous operation for sending a heartbeat request and receiving the corresponding response.</returns>
            public async Task<IClientApplicationHeartbeatResponse> SendHeartbeatAsync(IClientApplicationHeartbeatRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

                try
                {
                    // The heartbeat request object is passed into the message as given. The 10
                    // second limit applies inside OnHeartbeatRequestAsync, not here, and the
                    // caller's token can still cancel sooner.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);

                    var message = new HeartbeatRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    var responseMessage = await controller.HandleRequestAsync<HeartbeatRequestMessage, HeartbeatResponseMessage>(message, controller.OnHeartbeatRequestAsync, HeartbeatResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    responseMessage.EnsureSuccess();

                    return responseMessage.Result;
                }
                catch (Exception exception)
                {
                    operation.TrackException(exception);
                    throw;
                }
            }



            /// <summary>
            /// Throws an ArgumentException when the application is missing, and another when its
            /// type differs from the one required. The missing case is checked first, because the
            /// type check dereferences hesApplication.
            /// </summary>
            private async Task EnsureHesApplicationTypeAsync(Guid applicationId, HesApplicationType hesApplicationType)
            {
                // This lookup does not receive the caller's cancellation token, so it cannot be
                // cancelled from UpdateAsync.
                var hesApplication = await TorrinixGraphClient.HesApplications[applicationId].Request().GetAsync().ConfigureAwait(false);
                Guard.Throw.ArgumentException(hesApplication == null, string.Format(ArgumentException_HesApplicationNotFound, applicationId));
                Guard.Throw.ArgumentException(hesApplication!.AppType != hesApplicationType, string.Format(ArgumentException_InvalidHesApplicationType, applicationId, hesApplicationType));
            }

            /// <summary>
            /// Method to re-get a new controller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private Task<TorrinixClientApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Client[Id].Controller().GetAsync();
        }
    }
}
