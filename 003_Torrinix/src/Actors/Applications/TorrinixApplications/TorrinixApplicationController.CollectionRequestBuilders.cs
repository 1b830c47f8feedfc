/*
 * Builds edge-collection requests rooted at one application controller in the graph, with one
 * builder each for support companies (incoming edges), tariffs (every edge, no filter) and signing
 * authorities (outgoing edges). Each builder keeps only a controller id and a graph client and
 * hands them to a fresh request record on each call. The two add operations fetch the controller
 * through the graph client, wrap the input in a request message and run it. A failed response
 * becomes a RequestException, and every exception is recorded on a telemetry operation before
 * being rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Actors.Tariffs;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Applications.TorrinixApplications
{
    public sealed partial record TorrinixApplicationController : ApplicationController, ITorrinixApplication
    {
        /// <summary>
        /// Keeps no query state of its own, so each call to Request starts an unfiltered query over
        /// the support company edges of the controller with this id.
        /// </summary>
        public sealed class SupportCompaniesCollectionRequestBuilder
        {
            private readonly Guid controllerId;
            private readonly TorrinixGraphClient torrinixGraphClient;

            /// <summary>
            /// Internal, so requests can only be rooted at controller ids supplied from inside this
            /// assembly.
            /// </summary>
            internal SupportCompaniesCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Builds the request.
            /// </summary>
            /// <returns>The request.</returns>
            public TorrinixApplicationController.SupportCompaniesCollectionRequestBuilder.CollectionRequest Request() => new(controllerId, torrinixGraphClient);

            /// <summary>
            /// The projection casts each matching edge's vertex directly to
            /// Companies.Support.SupportCompany, while the filter selects edges by the
            /// Devices.Edges.SupportCompany discriminator.
            /// </summary>
            public record CollectionRequest : EdgeCollectionRequest<Devices.Edges.SupportCompany, Companies.Support.SupportCompany, TorrinixApplicationController.SupportCompaniesCollectionRequestBuilder.CollectionRequest>
            {
                /// <summary>
                /// Restricts edges to the support company edges of the application.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Devices.Edges.SupportCompany>(), static e => (Companies.Support.SupportCompany)e.GetVertex(), EdgeType.In)
                {
                }

                /// <summary>
                /// Record equality compares this contract first, so this request is never equal to
                /// a request of another collection type that holds the same controller id and
                /// client.
                /// </summary>
                protected override Type EqualityContract => typeof(TorrinixApplicationController.SupportCompaniesCollectionRequestBuilder.CollectionRequest);

                /// <summary>
                /// Validates the definition, asks the controller to add the new company, then reads
                /// the company back by id and returns the stored vertex rather than the locally
                /// built object.
                /// </summary>
                public async Task<Companies.Support.SupportCompany> AddAsync(ISupportCompanyDefinition supportCompanyDefinition, CancellationToken cancellationToken = default)
                {
                    // Disposed at method exit, so the tracked operation spans the duplicate
                    // checks, the controller call and the read-back.
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                    try
                    {
                        // Runs before the controller is fetched, so a name or default conflict
                        // throws without building or sending any message.
                        await this.EnsureNoDuplicateAsync(supportCompanyDefinition, cancellationToken).ConfigureAwait(false);

                        // Disposed when the method returns, after the read-back query has
                        // finished.
                        await using var controller = await global::Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<TorrinixApplicationController>(this.GetControllerAsync).ConfigureAwait(false);
                        // The id comes from the configuration when one is given, otherwise a new
                        // Guid; the creation time is Unix seconds, so a moment 90 seconds after
                        // the epoch is stored as 90.
                        var supportCompany = new Companies.Support.SupportCompany(
                            supportCompanyDefinition.Configuration?.Id ?? Guid.NewGuid(),
                            supportCompanyDefinition.Name,
                            this.TorrinixGraphClient.TorrinixContext.AccountId,
                            supportCompanyDefinition.Configuration,
                            DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                            supportCompanyDefinition.Description,
                            null,
                            isDefault: supportCompanyDefinition.IsDefault);

                        var request = new AddSupportCompanyRequestMessage(controller.Context.ConnectedResponse, controller.Id, new AddSupportCompanyRequest(supportCompany));
                        // OnAddSupportCompanyAsync handles the message locally, and
                        // BooleanResponseMessage.ForException is the factory passed for building a
                        // response from an exception.
                        var response = await controller.HandleRequestAsync<AddSupportCompanyRequestMessage, BooleanResponseMessage>(request, controller.OnAddSupportCompanyAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                        // Only success is checked here; the boolean result carried by the response
                        // is not returned to the caller.
                        if (response.Succeeded() is false)
                        {
                            throw RequestException.ForError(response.Error);
                        }

                        // Queries the client-wide support company collection, not this edge
                        // collection, to confirm the vertex now exists under the id chosen above.
                        var companyAdded = await this.TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(x => x.Id == supportCompany.Id).GetAsync(cancellationToken).ConfigureAwait(false);

                        // The guard fires when its condition is true, so a missing company becomes
                        // an ArgumentException that names the Name parameter.
                        Guard.Throw.ArgumentException(companyAdded == null, Resources.Strings.RequestException_NotFound, nameof(supportCompanyDefinition.Name));

                        return companyAdded;
                    }
                    catch (Exception ex)
                    {
                        operation.TrackException(ex);
                        // A bare rethrow keeps the original stack trace after the exception is
                        // recorded.
                        throw;
                    }
                }

                /// <summary>
                /// Applies two rules: no other support company may already have this name, and at
                /// most one support company may be marked default.
                /// </summary>
                private async Task EnsureNoDuplicateAsync(ISupportCompanyDefinition supportCompanyDefinition, CancellationToken cancellationToken = default)
                {
                    var supportCompany = await TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(x => x.Name == supportCompanyDefinition.Name).GetAsync(cancellationToken).ConfigureAwait(false);
                    Guard.Throw.ArgumentException(supportCompany != null, Resources.Strings.ArgumentException_DuplicateSupportCompanyName, nameof(supportCompanyDefinition.Name));

                    // IsDefault is compared with true, so a null or false value skips the default
                    // check; for example, a second default company is rejected, but a second
                    // company with IsDefault null is not.
                    if (supportCompanyDefinition.IsDefault == true)
                    {
                        var defaultSupport = await TorrinixGraphClient.SupportCompanies.Request().SingleOrDefault(s => s.IsDefault == true).GetAsync(cancellationToken).ConfigureAwait(false);
                        Guard.Throw.InvalidOperationException(defaultSupport != null, Resources.Strings.InvalidOperationException_DefaultSupportCompanyCannotBeDuplicated);
                    }
                }

                /// <summary>
                /// Uses CancellationToken.None, so the caller's token does not cancel the
                /// controller lookup.
                /// </summary>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<TorrinixApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Torrinix[ControllerId].Controller().GetAsync(CancellationToken.None);
            }
        }

        public sealed partial class TariffCollectionRequestBuilder
        {
            /// <summary>
            /// The record this builder creates passes no filter or projection, so its edges and
            /// vertices are typed only as the base Edge and Vertex.
            /// </summary>
            private readonly TorrinixGraphClient torrinixGraphClient;
            private readonly Guid controllerId;

            internal TariffCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                this.controllerId = controllerId;
                this.torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            /// Builds the request.
            /// </summary>
            /// <returns>The request.</returns>
            public TorrinixApplicationController.TariffCollectionRequestBuilder.CollectionRequest Request() => new(this.controllerId, torrinixGraphClient);

            public partial record CollectionRequest : EdgeCollectionRequest<Edge, Vertex, TorrinixApplicationController.TariffCollectionRequestBuilder.CollectionRequest>
            {
                /// <summary>
                /// A request over every edge of the application.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
                {
                }

                /// <summary>
                /// Pins equality to this exact record type, as in the support company request.
                /// </summary>
                protected override Type EqualityContract => typeof(TorrinixApplicationController.TariffCollectionRequestBuilder.CollectionRequest);
            }
        }

        public sealed partial class SigningAuthorityCollectionRequestBuilder
        {
            /// <summary>
            /// Defines the <see cref="CollectionRequest" />
            /// </summary>
            public partial record CollectionRequest : EdgeCollectionRequest<Edges.SigningAuthority, SigningAuthorities.SigningAuthority, TorrinixApplicationController.SigningAuthorityCollectionRequestBuilder.CollectionRequest>
            {
                /// <summary>
                /// Restricts edges to the outgoing signing authority edges of the application.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient, e => e.Relationship == GraphTypeExtensions.DiscriminatorForType<Edges.SigningAuthority>(), static e => (SigningAuthorities.SigningAuthority)e.GetVertex(), EdgeType.Out)
                {
                }

                /// <summary>
                /// Adds the signing authority to the application.
                /// </summary>
                /// <param name="request">The signing authority to add</param>
                /// <param name="cancellationToken">The cancellation token</param>
                /// <returns></returns> 
                public async Task<bool> AddAsync(AddSigningAuthorityRequest request, CancellationToken cancellationToken = default)
                {
                    // Covers the whole add, including the forwarded or local call.
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    try
                    {
                        // The controller is disposed when the method returns, after the response
                        // has been read.
                        await using var controller = await global::Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<TorrinixApplicationController>(this.GetControllerAsync).ConfigureAwait(false);
                        // The message takes the request through the IAddSigningAuthorityRequest
                        // interface, hence the cast.
                        var message = new AddSigningAuthorityRequestMessage(controller.Context.ConnectedResponse, controller.Id, (IAddSigningAuthorityRequest)request);
                        // When the controller has a request forwarder, the message goes to the
                        // forwarder's NextAsync and OnAddSigningAuthorityAsync is not called here.
                        var response = controller.requestForwarder != null
                            ? await controller.requestForwarder.NextAsync<AddSigningAuthorityRequestMessage, BooleanResponseMessage>(message).ConfigureAwait(false)
                            : await controller.HandleRequestAsync<AddSigningAuthorityRequestMessage, BooleanResponseMessage>(message, controller.OnAddSigningAuthorityAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                        // Unlike the support company add, the handler's boolean result is
                        // returned, so a successful response carrying false yields false instead
                        // of an exception.
                        if (response.Succeeded())
                        {
                            return response.Result;
                        }

                        // Reached only when the response did not succeed; the exception is
                        // recorded in the catch below and then rethrown.
                        throw RequestException.ForError(response.Error);
                    }
                    catch (Exception ex)
                    {
                        operation.TrackException(ex);
                        throw;
                    }
                }

                /// <summary>
                /// Resolves the same application controller by ControllerId for each add call,
                /// without passing the caller's cancellation token.
                /// </summary>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<TorrinixApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Torrinix[ControllerId].Controller().GetAsync(CancellationToken.None);
            }
        }
    }
}
