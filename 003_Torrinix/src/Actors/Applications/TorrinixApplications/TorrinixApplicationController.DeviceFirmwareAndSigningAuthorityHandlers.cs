/*
 * Handles device, device-certificate, firmware, HES application and signing-authority request
 * messages for the controller. Each handler runs inside a telemetry operation that records any
 * exception and turns it into an error response instead of letting it escape. The device and
 * certificate handlers first require that the presented certificate chain ends at a root whose
 * object identifier equals this controller's Id and that the chain validates. They then add paired
 * graph edges before calling the device collection of the application's service principal. Several
 * handlers do no local work and pass the message on through the request forwarder, and allocating
 * a signing authority issues an intermediate certificate from the controller's own signing
 * certificate and records it in the graph.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Authentication.Certificates;
using Torrinix.Authentication.Certificates.Edges;
using Torrinix.Authentication.Certificates.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Providers;
using Torrinix.Resources;
using Torrinix.Telemetry;
using System;
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// Represents a service host.
/// </summary>
/// <seealso cref="ApplicationController" />
/// <seealso cref="ITorrinixApplication" />
public sealed partial record TorrinixApplicationController
{
    /// <summary>
    /// Shared by the add-device and create-device-for-signing-authority handlers. It reports
    /// failure only as false, because every exception is tracked and swallowed, so callers cannot
    /// tell a bad chain from a graph error.
    /// </summary>
    private async ValueTask<bool> AddDeviceFromRequestAsync(IAddDeviceRequest request, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            // Imports the PEM certificate and builds its chain through the graph client; the chain
            // is what the root and validity checks below inspect.
            X509Certificate2Collection certificateChain = await request.Certificate.Cer.PemImportCertificate().GetCertificateChainAsync(TorrinixGraphClient, cancellationToken).ConfigureAwait(false);
            // Takes the last element of the collection as the root. An empty collection makes this
            // index throw, which the catch turns into false.
            X509Certificate2 rootCertificate = certificateChain[^1];
            // Rejects the chain unless the root carries an object identifier equal to this
            // controller's Id. A missing identifier and a different identifier are both refused.
            Guard.Throw.InvalidOperationException(!rootCertificate.TryGetObjectIdentifier(out var rootId) || rootId != Id, "Invalid Signing Authority");

            // Edges are written only after both the root check and chain validation pass, so a
            // rejected certificate leaves nothing in the graph.
            if (certificateChain.Validate())
            {
                // The reverse application edge reuses the forward edge's Id, and both are added in
                // one call so that the pair names a single relationship.
                var certificateEdge = new Edges.Certificate(Guid.NewGuid(), request.Certificate.Type, request.Certificate.Id, request.Certificate.Thumbprint, Id);
                var application = new Authentication.Certificates.Edges.Application(certificateEdge.Id, Type, request.Certificate.Id, Id);
                await TorrinixGraphClient.Edges.AddAsync(certificateEdge, application, cancellationToken).ConfigureAwait(false);

                // Device edges are added after the certificate edges, using the same shared-Id
                // pairing with the device's type and Id.
                var deviceEdge = new Edges.Device(Guid.NewGuid(), request.Device.Type, request.Device.Id, Id);
                var torrinixApplication = new Devices.Edges.TorrinixApplication(deviceEdge.Id, Type, request.Device.Id, Id);
                await TorrinixGraphClient.Edges.AddAsync(deviceEdge, torrinixApplication, cancellationToken).ConfigureAwait(false);
                return true;
            }
            else
            {
                // Thrown only to reach the catch below, where it is recorded in telemetry and
                // becomes a false result.
                throw new InvalidOperationException(Strings.InvalidOperationException_InvalidRootCertificate);
            }
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return false;
        }
    }
    /// <summary>
    /// Runs the graph checks and edges first; only if they succeed is the device added to the
    /// service principal.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddDeviceAsync(AddDeviceRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            bool response = await AddDeviceFromRequestAsync(message.Request, cancellationToken);
            // A false result from the helper is returned as is, and the service principal is never
            // contacted.
            if (!response)
                return new BooleanResponseMessage(message, response);

            // Looks up this application's service principal in the current tenant. Its own Id, not
            // the application Id, is what addresses the principals collection on the next line.
            var torrinixApplication = await TorrinixGraphClient.Applications[Id].ServicePrincipals[TorrinixGraphClient.TorrinixContext.TenantId].Request().GetAsync().ConfigureAwait(false);
            // The add result from the service principal replaces the earlier true and becomes the
            // response value.
            response = await TorrinixGraphClient.Principals.ServicePrincipals[torrinixApplication.Id].Devices.Request().AddAsync(message.Request, cancellationToken).ConfigureAwait(false);
            return new BooleanResponseMessage(message, response);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Reuses the add-device validation by copying the certificate and device into an
    /// AddDeviceRequest. It then passes the original request to the signing-authority-specific
    /// creation call.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnCreateDeviceForSigningAuthorityRequestAsync(CreateDeviceForSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            var request = new AddDeviceRequest(message.Request.Certificate, message.Request.Device);
            bool response = await AddDeviceFromRequestAsync(request, cancellationToken);
            if (!response)
                return new BooleanResponseMessage(message, response);

            var torrinixApplication = await TorrinixGraphClient.Applications[Id].ServicePrincipals[TorrinixGraphClient.TorrinixContext.TenantId].Request().GetAsync().ConfigureAwait(false);
            response = await TorrinixGraphClient.Principals.ServicePrincipals[torrinixApplication.Id].Devices.Request().CreateDeviceForSigningAuthorityAsync(message.Request, cancellationToken).ConfigureAwait(false);
            return new BooleanResponseMessage(message, response);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Repeats the chain checks inline but adds only certificate edges, with no device edges.
    /// Unlike the shared helper, a failure here produces an error response rather than false.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddDeviceCertificateAsync(AddDeviceCertificateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            var request = message.Request;
            X509Certificate2Collection certificateChain = await request.Certificate.Cer.PemImportCertificate().GetCertificateChainAsync(TorrinixGraphClient, cancellationToken).ConfigureAwait(false);
            X509Certificate2 rootCertificate = certificateChain[^1];
            Guard.Throw.InvalidOperationException(!rootCertificate.TryGetObjectIdentifier(out var rootId) || rootId != Id, "Invalid Signing Authority");

            if (certificateChain.Validate())
            {
                Edges.Certificate certificateEdge = new Edges.Certificate(Guid.NewGuid(), request.Certificate.Type, request.Certificate.Id, request.Certificate.Thumbprint, Id);
                Authentication.Certificates.Edges.Application applicationCertificate = new Authentication.Certificates.Edges.Application(certificateEdge.Id, Type, request.Certificate.Id, Id);
                await TorrinixGraphClient.Edges.AddAsync(certificateEdge, applicationCertificate, cancellationToken).ConfigureAwait(false);

                var torrinixApplication = await TorrinixGraphClient.Applications[Id].ServicePrincipals[TorrinixGraphClient.TorrinixContext.TenantId].Request().GetAsync().ConfigureAwait(false);
                // The result of this call is not inspected; the response is true whenever it
                // completes without throwing.
                await TorrinixGraphClient.Principals.ServicePrincipals[torrinixApplication.Id].Devices.Request().AddDeviceCertificateAsync(message.Request, cancellationToken).ConfigureAwait(false);
                return new BooleanResponseMessage(message, true);
            }
            else
            {
                // Caught below and returned as an error response carrying the exception.
                throw new InvalidOperationException(Strings.InvalidOperationException_InvalidRootCertificate);
            }
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// The forwarding variant for set-device-owner: it does no local work and waits up to 30
    /// seconds for the next handler's reply.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSetDeviceOwnerRequetsAsync(SetDeviceOwnerRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<SetDeviceOwnerRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// The local variant for set-device-owner, which delegates the actual work to a handler built
    /// from the graph client.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSetDeviceOwnerAsync(SetDeviceOwnerRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            // A new handler is constructed for every message, so this method keeps no handler
            // state between calls.
            var setOwnerRequestHandler = new SetOwnerRequestHandler(TorrinixGraphClient);
            return await setOwnerRequestHandler.SetDeviceOwnerAsync(message, cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Handles the firmware-location request locally and always asks for
    /// SelmelixStoragePermissions.All on the returned blob location.
    /// </summary>
    private async ValueTask<BlobLocationResponseMessage> OnGetFirmwareLocationAsync(FirmwareUploadRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            // The firmware handler is resolved from the context's services on each call; if it is
            // not registered, GetRequiredService throws and the catch returns an error response.
            var response = await TorrinixGraphClient.TorrinixContext.GetRequiredService<IFirmwareHandler>().GetFirmwareLocationAsync(message.Request, SelmelixStoragePermissions.All, cancellationToken);
            return new BlobLocationResponseMessage(message, response);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BlobLocationResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Forwarding counterpart of the firmware-location handler, using the same 30-second wait as
    /// the other forwarded requests.
    /// </summary>
    private async ValueTask<BlobLocationResponseMessage> OnGetFirmwareLocationRequestAsync(FirmwareUploadRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<FirmwareUploadRequestMessage, BlobLocationResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BlobLocationResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Lists stored firmware through the firmware handler and wraps the result in a
    /// FirmwareListResponse for the reply.
    /// </summary>
    private async ValueTask<FirmwareListResponseMessage> OnGetFirmwareListAsync(FirmwareListRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            var firmwares = await TorrinixGraphClient.TorrinixContext.GetRequiredService<IFirmwareHandler>().GetStoredFirmwaresAsync(message.Request, cancellationToken);
            var response = new FirmwareListResponse(firmwares);
            return new FirmwareListResponseMessage(message, response);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return FirmwareListResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Forwarding counterpart of the firmware-list handler.
    /// </summary>
    private async ValueTask<FirmwareListResponseMessage> OnGetFirmwareListRequestAsync(FirmwareListRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<FirmwareListRequestMessage, FirmwareListResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return FirmwareListResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Stores the HES application carried by the request as a vertex.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddHesApplicationAsync(AddHesApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            // The request exposes the application through a wider type; any other implementation
            // makes this cast throw, and that throw is caught and reported as an error response.
            var hesApplication = (HesApplication)message.Request.HesApplication;
            await TorrinixGraphClient.VertexContainer.CreateAsync(hesApplication, true, cancellationToken).ConfigureAwait(false);
            return new BooleanResponseMessage(message, true);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Passes null instead of a 30-second TimeSpan, unlike most forwarded handlers here, so the
    /// wait is left to the forwarder.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveSigningAuthorityAsync(RemoveSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<RemoveSigningAuthorityRequestMessage, BooleanResponseMessage>(message, null, cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Forwarded with a null timeout, like signing-authority removal.
    /// </summary>
    private async ValueTask<CreateSigningAuthorityForPrincipalResponseMessage> OnCreateSigningAuthorityForPrincipalAsync(CreateSigningAuthorityForPrincipalRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<CreateSigningAuthorityForPrincipalRequestMessage, CreateSigningAuthorityForPrincipalResponseMessage>(message, null, cancellationToken);

        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return CreateSigningAuthorityForPrincipalResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Forwarded with the 30-second wait used by the device and firmware forwarders.
    /// </summary>
    private async ValueTask<GetSigningAuthorityCertificateResponseMessage> OnGetSigningAuthorityCertificateAsync(GetSigningAuthorityCertificateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<GetSigningAuthorityCertificateRequestMessage, GetSigningAuthorityCertificateResponseMessage>(message, TimeSpan.FromSeconds(30), cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return GetSigningAuthorityCertificateResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
    /// <summary>
    /// Issues an intermediate signing authority from a certificate signing request. It records the
    /// authority, its certificate and their edges in the graph, then returns the PEM chain of the
    /// new certificate followed by the controller's signing certificate.
    /// </summary>
    private async ValueTask<AllocateSigningAuthorityResponseMessage> OnAllocateSigningAuthorityAsync(AllocateSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
        try
        {
            var request = message.Request;
            // The controller's own signing certificate must be present, because it is the issuer
            // of the intermediate certificate created below.
            var signingCertificate = Guard.Verify.IsNotNull(this.signingCertificate);
            var certificateRequest = request.CertificateRequest.PemImportCertificateRequest();
            // The request must carry an object identifier; it becomes the new signing authority's
            // Id and the subject of its certificate. Without one, an ArgumentException is raised
            // and the catch returns an error response.
            Guard.Throw.ArgumentException(!certificateRequest.TryGetObjectIdentifier(out Guid id), nameof(Id));
            // The authority belongs to the account in the current context, and its name,
            // description and hash tags come from the request.
            var signingAuthority = new SigningAuthorities.SigningAuthority(id, request.SigningAuthority.Name, TorrinixGraphClient.TorrinixContext.AccountId, request.SigningAuthority.Description, null, request.SigningAuthority.HashTags);
            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Creating the Intermediate Signing Authority. Name: {signingAuthority.Name}, Id: {signingAuthority.Id}");
            // Signs the request into an intermediate certificate valid for one year with a path
            // length constraint of 2. The subject alternative name is derived from the authority's
            // vertex Id, and the using disposes the certificate when the method returns.
            using var intermediateCertificate = signingCertificate.NewIntermediateChainedCertificate(certificateRequest, ValidityPeriod.OneYear, pathLengthConstraint: 2, subjectAlternativeName: TorrinixGraphClient.SubjectAlternativeNameForVertex<SigningAuthorities.SigningAuthority>(id));
            {
                // The authority vertex is created before any edge that refers to it.
                await TorrinixGraphClient.VertexContainer.CreateAsync(signingAuthority, cancellationToken).ConfigureAwait(false);
                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Creating the relationship between Torrinix and the Intermediate Signing Authority. Name: {signingAuthority.Name}, Id: {signingAuthority.Id}");
                // Forward edge from this application to the new authority, typed by the
                // ISigningAuthority discriminator; the reverse edge below shares its Id.
                var torrinixToIntermediateSigningAuthority = new Torrinix.Actors.Applications.TorrinixApplications.Edges.SigningAuthority(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType(typeof(SigningAuthorities.ISigningAuthority)), id, Id);
                var intermediateSigningAuthorityToTorrinix = new Actors.SigningAuthorities.Edges.Application(torrinixToIntermediateSigningAuthority.Id, Type, id, Id);
                await TorrinixGraphClient.Edges.AddAsync(torrinixToIntermediateSigningAuthority, intermediateSigningAuthorityToTorrinix, cancellationToken).ConfigureAwait(false);

                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Adding Intermediate Signing Authority's certificate.");
                // Converts the issued certificate into a certificate vertex with a fresh Guid,
                // separate from the authority's Id.
                Authentication.Certificates.Certificate signingAuthorityCertificate = intermediateCertificate.ToCertificateVertex(Guid.NewGuid());
                await TorrinixGraphClient.VertexContainer.CreateAsync(signingAuthorityCertificate, cancellationToken).ConfigureAwait(false);
                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Adding the relationship between the Intermediate Signing Authority and the Certificate.");
                // Links the authority and its certificate in both directions; as with the other
                // pairs, the two edges share one Id and carry the certificate's thumbprint.
                var certificateToSigningAuthorityCertificate = new Actors.SigningAuthorities.Edges.Certificate(Guid.NewGuid(), signingAuthorityCertificate.Type, signingAuthorityCertificate.Id, signingAuthorityCertificate.Thumbprint, signingAuthority.Id);
                var signingAuthorityCertificateToCertificate = new Authentication.Certificates.Edges.SigningAuthority(certificateToSigningAuthorityCertificate.Id, signingAuthority.Type, signingAuthorityCertificate.Id, signingAuthority.Id);
                await TorrinixGraphClient.Edges.AddAsync(certificateToSigningAuthorityCertificate, signingAuthorityCertificateToCertificate, cancellationToken).ConfigureAwait(false);

                // The intermediate comes first and the issuing certificate second, so the exported
                // chain reads from the new certificate toward its issuer.
                var certificateList = new X509Certificate2Collection { intermediateCertificate, signingCertificate };
                var response = new Torrinix.Authentication.Certificates.Responses.CertificateChainResult(certificateList.PemExportPublicKeyCertificateChain());
                return new AllocateSigningAuthorityResponseMessage(message, response);
            }
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return AllocateSigningAuthorityResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }
}
