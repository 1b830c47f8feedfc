/*
 * Lets callers manage the signing authorities of a TorrinixApplication controller. Each call
 * acquires the controller, wraps the request in a message addressed to that controller and checks
 * the reply. It then turns the result into a certificate collection, a graph record, a certificate
 * response or a flag. The builder keeps only the controller Id and graph client, and Request()
 * passes both to a new CollectionRequest. All four methods share the same pattern: a telemetry
 * operation, a controller held with await using for the rest of the call, and exceptions recorded
 * and rethrown.
 */
using System.Security.Cryptography.X509Certificates;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Authentication.Certificates;
using Torrinix.Messaging;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.TorrinixApplications;

using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.SigningAuthorities;
using Requests;
using Responses;

public sealed partial record TorrinixApplicationController
{
    public sealed partial class SigningAuthorityCollectionRequestBuilder
    {
        /// <summary>
        /// Stored only so that each CollectionRequest created by Request() targets the same
        /// controller.
        /// </summary>
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal SigningAuthorityCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns a new request object on every call, so one request's state is never shared with
        /// the next.
        /// </summary>
        public CollectionRequest Request()
        {
            return new CollectionRequest(controllerId, torrinixGraphClient);
        }

        public partial record CollectionRequest : EdgeCollectionRequest<Edges.SigningAuthority, Actors.SigningAuthorities.SigningAuthority, CollectionRequest>
        {
            /// <summary>
            /// Returns the certificate chain of the signing authority the controller allocates for
            /// this request.
            /// </summary>
            public async Task<X509Certificate2Collection> CreateIfNotExistsAsync(
                AllocateSigningAuthorityRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    // With await using, the controller is disposed when the method returns or
                    // throws, after the response has been fully read.
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new AllocateSigningAuthorityRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        request);

                    // If the controller has a request forwarder, the message goes through it with
                    // a fixed 30-second timeout. Otherwise OnAllocateSigningAuthorityAsync runs
                    // directly, and its exceptions become a response through ForException.
                    var response = controller.requestForwarder is not null
                        ? await controller.requestForwarder.NextAsync<AllocateSigningAuthorityRequestMessage, AllocateSigningAuthorityResponseMessage>(message, TimeSpan.FromSeconds(30.0), cancellationToken)
                            .ConfigureAwait(false)
                        : await controller.HandleRequestAsync(
                            message,
                            controller.OnAllocateSigningAuthorityAsync,
                            AllocateSigningAuthorityResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    // This method checks Succeeded() and throws a RequestException built from the
                    // response error, instead of calling EnsureSuccess as the other methods do.
                    if (!response.Succeeded())
                    {
                        throw RequestException.ForError(response.Error);
                    }

                    // Parses the PEM-encoded chain from the result into an
                    // X509Certificate2Collection.
                    return response.Result.CertificateChain.PemImportCertificateCollection();
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Creates a signing authority for a principal, then returns it as read from the graph.
            /// </summary>
            public async Task<SigningAuthority> CreateSigningAuthorityForPrincipalAsync(
                CreateSigningAuthorityForPrincipalRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new CreateSigningAuthorityForPrincipalRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        request);

                    var response = await controller.HandleRequestAsync(
                        message,
                        controller.OnCreateSigningAuthorityForPrincipalAsync,
                        CreateSigningAuthorityForPrincipalResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    // The response carries only the new authority's Id. The full object is fetched
                    // from the graph by that Id, after EnsureSuccess above has run, so the lookup
                    // happens only once the controller reports success.
                    return await TorrinixGraphClient.SigningAuthorities[response.Result.SigningAuthorityId]
                        .Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Returns the certificate response from the controller directly, with no graph lookup.
            /// </summary>
            public async Task<IGetSigningAuthorityCertificateResponse> GetSigningAuthorityCertificateAsync(
                GetSigningAuthorityCertificateRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new GetSigningAuthorityCertificateRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        request);

                    var response = await controller.HandleRequestAsync(
                        message,
                        controller.OnGetSigningAuthorityCertificateAsync,
                        GetSigningAuthorityCertificateResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    // Result is reached only after EnsureSuccess above, so callers see the
                    // controller's certificate response as is.
                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a removal request to OnRemoveSigningAuthorityAsync and returns the flag from
            /// the response.
            /// </summary>
            public async Task<bool> RemoveSigningAuthorityAsync(
                RemoveSigningAuthorityRequest request,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var message = new RemoveSigningAuthorityRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        request);

                    var response = await controller.HandleRequestAsync(
                        message,
                        controller.OnRemoveSigningAuthorityAsync,
                        BooleanResponseMessage.ForException,
                        cancellationToken).ConfigureAwait(false);

                    response.EnsureSuccess();

                    // The boolean comes straight from the controller's response and is returned as
                    // is.
                    return response.Result;
                }
                catch (Exception ex)
                {
                    // Failures in building the message, handling it or checking the response are
                    // all recorded here before being rethrown.
                    operation.TrackException(ex);
                    throw;
                }
            }
        }
    }
}
