/*
 * Acts as the request-handling controller for the Torrinix application actor. BindAsync first runs
 * the base binding and then looks for a signing certificate: the local store first, then the key
 * vault service, and finally it falls back to a request forwarder when no certificate turns up.
 * OnRequestAsync matches each incoming request message by type and passes it through
 * HandleRequestAsync with its handler and a failure-response factory; any type it does not
 * recognise goes to the base controller. The private handlers share one pattern: they run inside a
 * telemetry operation, write vertices and edges through TorrinixGraphClient, and turn any
 * exception into a failure response instead of throwing.
 */
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Applications.ClientApplications.Edges;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Responses;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Telemetry;
using Microsoft.Graph;
using Polly;
using static System.Environment;

namespace Torrinix.Actors.Applications.TorrinixApplications;

public sealed partial record TorrinixApplicationController : ApplicationController, ITorrinixApplication, ITorrinixApplicationDefinition
{
    /// <summary>
    /// Certificate name passed to the key vault service in BindAsync when no certificate is found
    /// in the local store.
    /// </summary>
    internal const string RootCAPfxName = "RootCACertificate";

    /// <summary>
    /// Assigned only in BindAsync, and only if signingCertificate is still null after both lookups;
    /// it stays null if no forwarder service is registered.
    /// </summary>
    private Messaging.IRequestForwarder? requestForwarder;
    /// <summary>
    /// Filled either through the out parameter of TryGetCertificate or from the key vault service
    /// in BindAsync.
    /// </summary>
    private X509Certificate2? signingCertificate;

    /// <summary>
    /// Answers true straight away and does nothing else, so the exchange only confirms that the
    /// actor is reachable.
    /// </summary>
    private ValueTask<BooleanResponseMessage> OnKeepConnectionAliveAsync(KeepConnectionAliveRequestMessage message, CancellationToken cancellationToken)
    {
        return ValueTask.FromResult(new BooleanResponseMessage(message, true));
    }

    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        // Awaited before the certificate lookup, so the lookup always runs after the base binding
        // has finished.
        await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

        // Logs whether the context holds any certificate scope, along with the subject string
        // built from Id, at debug level.
        Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: HasAnyScope: {Context.HasAnyScope(CertificateScopes)}, CertificateSubject: 'CN={Id}, OU=torrinix, O=mirevik'", TorrinixLogLevel.Debug);

        // A PlatformNotSupportedException thrown by any step below is swallowed: the fields keep
        // whatever values they had when it was thrown and binding still succeeds. Any other
        // exception propagates.
        try
        {
            // Short-circuits. Without a certificate scope the local store is never searched and
            // the key vault path runs directly. With a scope, the key vault path runs only if no
            // certificate matches this actor's distinguished name.
            if (Context.HasAnyScope(CertificateScopes) is false || CertificateExtensions.TryGetCertificate(DistinguishedName.ForActor(Id), out signingCertificate) is false)
            {
                // The key vault is queried only when that service is registered in the context;
                // otherwise signingCertificate keeps the value left by TryGetCertificate.
                if (Context.TryGetService(out IApplicationKeyVaultService? keyVaultService))
                {
                    signingCertificate = await keyVaultService.GetCertificateAsync(RootCAPfxName, cancellationToken).ConfigureAwait(false);
                }

                // Covers both cases where the key vault gives nothing: the service is missing, or
                // the lookup returned null.
                if (signingCertificate is null)
                {
                    // The boolean result is ignored, so requestForwarder ends up null when no
                    // forwarder service is available.
                    Context.TryGetService(out requestForwarder);
                }
            }
        }
        catch (PlatformNotSupportedException)
        {

        }

        // The controller itself is the bound vertex.
        return this;
    }

    /// <summary>
    /// The first case that matches wins. Each case pairs a request type with its response type, its
    /// handler, and the ForException factory that HandleRequestAsync uses to build a failure
    /// response.
    /// </summary>
    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
    {
        ResponseMessage responseMessage;

        switch (requestMessage)
        {
            case AllocateSigningAuthorityRequestMessage message:
                responseMessage = await this.HandleRequestAsync<AllocateSigningAuthorityRequestMessage, AllocateSigningAuthorityResponseMessage>(message, OnAllocateSigningAuthorityAsync, AllocateSigningAuthorityResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case AddSigningAuthorityRequestMessage message:
                responseMessage = await this.HandleRequestAsync<AddSigningAuthorityRequestMessage, BooleanResponseMessage>(message, OnAddSigningAuthorityAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case AddDeviceRequestMessage message:
                responseMessage = await this.HandleRequestAsync<AddDeviceRequestMessage, BooleanResponseMessage>(message, OnAddDeviceAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case SetDeviceOwnerRequestMessage message:
                responseMessage = await this.HandleRequestAsync<SetDeviceOwnerRequestMessage, BooleanResponseMessage>(message, OnSetDeviceOwnerAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case CreateSigningAuthorityForPrincipalRequestMessage message:
                responseMessage = await this.HandleRequestAsync<CreateSigningAuthorityForPrincipalRequestMessage, CreateSigningAuthorityForPrincipalResponseMessage>(message, OnCreateSigningAuthorityForPrincipalRequestAsync, CreateSigningAuthorityForPrincipalResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case GetSigningAuthorityCertificateRequestMessage message:
                responseMessage = await this.HandleRequestAsync<GetSigningAuthorityCertificateRequestMessage, GetSigningAuthorityCertificateResponseMessage>(message, OnGetSigningAuthorityCertificateRequestAsync, GetSigningAuthorityCertificateResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case RemoveSigningAuthorityRequestMessage message:
                responseMessage = await this.HandleRequestAsync<RemoveSigningAuthorityRequestMessage, BooleanResponseMessage>(message, OnRemoveSigningAuthorityRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case CreateDeviceForSigningAuthorityRequestMessage message:
                responseMessage = await this.HandleRequestAsync<CreateDeviceForSigningAuthorityRequestMessage, BooleanResponseMessage>(message, OnCreateDeviceForSigningAuthorityRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            // Firmware upload and list requests from the Selmelix device namespace are served by
            // this controller too.
            case Devices.Selmelix.Requests.FirmwareUploadRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Devices.Selmelix.Requests.FirmwareUploadRequestMessage, Devices.Selmelix.Responses.BlobLocationResponseMessage>(message, OnGetFirmwareLocationAsync, Devices.Selmelix.Responses.BlobLocationResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case Devices.Selmelix.Requests.FirmwareListRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Devices.Selmelix.Requests.FirmwareListRequestMessage, Devices.Selmelix.Responses.FirmwareListResponseMessage>(message, OnGetFirmwareListAsync, Devices.Selmelix.Responses.FirmwareListResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case KeepConnectionAliveRequestMessage message:
                responseMessage = await this.HandleRequestAsync<KeepConnectionAliveRequestMessage, BooleanResponseMessage>(message, OnKeepConnectionAliveAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case Tariffs.Requests.AddTariffRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Tariffs.Requests.AddTariffRequestMessage, BooleanResponseMessage>(message, OnAddTariffAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;

            case Tariffs.Requests.UpdateTariffRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Tariffs.Requests.UpdateTariffRequestMessage, BooleanResponseMessage>(message, OnUpdateTariffAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;
            case Tariffs.Requests.GetTariffsRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Tariffs.Requests.GetTariffsRequestMessage, Tariffs.Responses.TariffsResponseMessage>(message, OnGetTariffAsync, Tariffs.Responses.TariffsResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;
            case Tariffs.Requests.DecommissionTariffRequestMessage message:
                responseMessage = await this.HandleRequestAsync<Tariffs.Requests.DecommissionTariffRequestMessage, BooleanResponseMessage>(message, OnDecommissionTariffAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                break;
            // Any request type not listed above falls through to the base controller's handling.
            default:
                responseMessage = await base.OnRequestAsync(requestMessage, cancellationToken).ConfigureAwait(false);
                break;
        }

        return responseMessage;
    }

    /// <summary>
    /// Registers a client application in the directory, then mirrors it in the graph as two
    /// vertices linked by two pairs of edges. It returns the new application id, or a failure
    /// response if any step throws.
    /// </summary>
    private async ValueTask<GuidResponseMessage> OnCreateClientApplicationIfNotExistsAsync(AddClientApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>(operation: nameof(OnCreateClientApplicationIfNotExistsAsync));

        try
        {
            var graphServiceClient = await TorrinixGraphClient.TorrinixContext.GetGraphServiceClientAsync().ConfigureAwait(false);
            // The service principal for this application's Id must be non-null; it is checked
            // under the label ServicePrincipal before use.
            var servicePrincipal = Guard.Verify.IsNotNull(await graphServiceClient.GetServicePrincipalForAppIdAsync(Id, cancellationToken).ConfigureAwait(false), "ServicePrincipal");
            var directoryObject = await TorrinixGraphClient.TorrinixContext.GetDirectoryObjectAsync().ConfigureAwait(false);

            var (graphApplication, graphServicePrincipal) = await graphServiceClient.CreateClientApplicationIfNotExistsAsync(
                servicePrincipal,
                directoryObject,
                message.Request
            ).ConfigureAwait(false);

            // Guid.Parse throws on a malformed AppId; the catch below turns that into a failure
            // response.
            var clientApplicationId = Guid.Parse(graphApplication.AppId);

            // A null Id would make Guid.Parse throw ArgumentNullException, which is handled the
            // same way.
            var spId = Guid.Parse(graphServicePrincipal.Id!);
            var torrinixServicePrincipal = new TorrinixServicePrincipal(clientApplicationId, spId, TorrinixGraphClient.TorrinixContext.AccountId, message.Request.Name, TorrinixGraphClient.TorrinixContext.TenantId);
            // CreateIfNotExistsAsync means a repeated request does not duplicate the service
            // principal vertex.
            await TorrinixGraphClient.VertexContainer.CreateIfNotExistsAsync(torrinixServicePrincipal, cancellationToken).ConfigureAwait(false);

            var clientApplication = new TorrinixClientApplication(clientApplicationId, message.Request.IsSpa, message.Request.Name, TorrinixGraphClient.TorrinixContext.AccountId, null, null, null, null, null, message.Request.RequiresApplicationPermissionsType, message.Request.Role);
            await TorrinixGraphClient.VertexContainer.CreateIfNotExistsAsync(clientApplication, cancellationToken).ConfigureAwait(false);

            // The two edges share one id and link the service principal and the client application
            // in both directions. Edge ids are freshly generated on each call, unlike the
            // create-if-not-exists vertices.
            var spAppEdge = new Actors.Applications.Edges.ServicePrincipal(Guid.NewGuid(), torrinixServicePrincipal.Type, torrinixServicePrincipal.Id, TorrinixGraphClient.TorrinixContext.TenantId, clientApplication.Id);
            var spEdge = new Principals.ServicePrincipals.Edges.Application(spAppEdge.Id, clientApplication.Type, torrinixServicePrincipal.Id, clientApplication.Id);

            await TorrinixGraphClient.Edges.AddAsync(spAppEdge, spEdge, cancellationToken).ConfigureAwait(false);

            // The second pair links the new client application and this Torrinix application in
            // both directions, again under one shared id.
            var edge = new ClientApplication(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<ITorrinixClientApplication>(), clientApplicationId, Id);
            var spApplicationEdge = new ClientApplications.Edges.TorrinixApplication(edge.Id, Type, clientApplicationId, Id);
            await TorrinixGraphClient.Edges.AddAsync(edge, spApplicationEdge, cancellationToken).ConfigureAwait(false);

            return new GuidResponseMessage(message, clientApplicationId);
        }
        catch (Exception e)
        {
            // The exception is recorded on the telemetry operation before being converted, so the
            // failure is logged even though the caller only receives a response.
            operation.TrackException(e);

            // Wraps the exception with the original message so the caller can match the failure to
            // its request.
            return GuidResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Stores a group vertex from the request, makes its owner (its creator) its administrator, and reports true once
    /// both are written.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddSelmelixGroupAsync(AddSelmelixGroupRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>(operation: nameof(OnAddSelmelixGroupAsync));

        try
        {
            // The cast throws InvalidCastException if the request carries a different group type;
            // that exception is caught below like any other.
            var selmelixGroup = (SelmelixGroup)message.Request.SelmelixGroup;
            await TorrinixGraphClient.VertexContainer.CreateAsync(selmelixGroup, quiet: true, cancellationToken).ConfigureAwait(false);
            // Runs after the vertex write. If the role assignment fails, the group vertex stays
            // stored while a failure response is returned.
            await TorrinixGraphClient.Groups[selmelixGroup.Id].Principals.Request().AddUserToRoleAsync(RoleQualifier.Administrator, selmelixGroup.OwnerId, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception e)
        {
            // Same conversion as the other handlers: the exception is tracked, then returned as a
            // false-typed failure response rather than rethrown.
            operation.TrackException(e);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }
}
