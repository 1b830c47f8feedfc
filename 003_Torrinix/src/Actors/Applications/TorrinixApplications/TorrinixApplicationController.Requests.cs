/*
 * Builds edge collection requests for the devices linked to one application controller, each bound
 * to the controller id and graph client the builder was created with.
 * CreateDeviceForSigningAuthorityAsync resolves the controller and wraps the caller's request in a
 * message tagged with the controller's connected response and id. It sends the message to the
 * request forwarder when one is set, or otherwise handles it on the controller itself. The call
 * then turns a failed response into an exception and returns the boolean result.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Responses;
using Torrinix.Configuration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Applications.TorrinixApplications
{
    // Device
    public sealed partial record TorrinixApplicationController
    {
        public sealed partial class DeviceCollectionRequestBuilder
        {
            /// <summary>
            /// Set once in the constructor and handed to every request this builder creates, so all
            /// of them target the same controller and graph client.
            /// </summary>
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.Device, T, CollectionRequest<T>>
                where T : Vertex, IEdgeDevice
            {
                /// <summary>
                /// Record equality compares EqualityContract, so two requests are equal only if
                /// both are the same closed generic type, such as
                /// CollectionRequest&lt;EdgeDevice&gt;.
                /// </summary>
                protected override Type EqualityContract => typeof(CollectionRequest<T>);

                internal async Task<bool> CreateDeviceForSigningAuthorityAsync(ICreateDeviceForSigningAuthorityRequest request, CancellationToken cancellationToken = default)
                {
                    using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    // The controller is disposed asynchronously when the method exits, which
                    // happens after the response has been produced and read.
                    await using var controller = await SafeGetControllerAsync<TorrinixApplicationController>(GetControllerAsync).ConfigureAwait(continueOnCapturedContext: false);

                    var message = new CreateDeviceForSigningAuthorityRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);

                    // The forwarded request is given an explicit 30-second timeout.
                    var response = controller.requestForwarder != null
                        ? await controller.requestForwarder.NextAsync<CreateDeviceForSigningAuthorityRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken: cancellationToken).ConfigureAwait(continueOnCapturedContext: false)
                        : await controller.HandleRequestAsync(message, controller.OnCreateDeviceForSigningAuthorityRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

                    // A failed response is raised here before Result is read, so callers never
                    // mistake a failure for a plain false.
                    response.EnsureSuccess();

                    return response.Result;
                }
            }

            internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Request and Controller differ only in the deserializer delegate they pass, which
            /// decides whether each edge is read as an EdgeDevice or an EdgeDeviceController.
            /// </summary>
            public CollectionRequest<EdgeDevice> Request() => new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDevice);

            internal CollectionRequest<EdgeDeviceController> Controller() => new(controllerId, torrinixGraphClient, EdgeDeviceJsonSerializer.GetEdgeDeviceController);
        }
    }
}
