/*
 * Runs a signing-authority actor that signs device certificates, registers them and creates device
 * vertices in the graph. OnRequestAsync sends add-device and allocate messages to their handlers.
 * Each handler checks that a device certificate's chain has exactly three certificates with this
 * authority in the middle. It then asks the issuing application to accept the device or
 * certificate, writes paired edges linking authority, device and certificate, and only then
 * creates the vertices. The allocate and certificate paths first sign a new device certificate
 * from a signing request with myCertificate, and return the chain of device certificate,
 * myCertificate and the issuer certificate, which is cached in authorityCertificate after one
 * graph lookup. The nested builders fetch the controller and either send the message through
 * requestForwarder, when BindAsync stored one, or run the handler in the same process.
 */
using System.Collections.Immutable;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Companies.Support.Edges;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Groups.Edges;
using Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;
using Torrinix.Actors.SigningAuthorities.Devices.Responses;
using Torrinix.Actors.SigningAuthorities.Edges;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Authentication.Certificates;
using Torrinix.Authentication.Certificates.Edges;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Vertices;
using Torrinix.GeoEncoding;
using Torrinix.Graph.Edges;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using AddDeviceCertificateRequest = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequest;
using AddDeviceCertificateRequestMessage = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceCertificateRequestMessage;
using AddDeviceRequest = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceRequest;
using AddDeviceRequestMessage = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.AddDeviceRequestMessage;
using IAddDeviceCertificateRequest = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAddDeviceCertificateRequest;
using IAddDeviceRequest = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAddDeviceRequest;
using IAddDeviceRequestMessage = Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAddDeviceRequestMessage;
using ISelmelixDevice = Torrinix.Actors.Devices.Selmelix.ISelmelixDevice;
using SelmelixDevice = Torrinix.Actors.Devices.Selmelix.SelmelixDevice;

namespace Torrinix.Actors.SigningAuthorities;

/// <summary>
/// Represents a device signing authority.
/// </summary>
public sealed record SigningAuthorityController : VirtualActorController, ISigningAuthority
{
    /// <summary>
    /// Resolved once per process from the add-device request message type. BindAsync tries to load
    /// this actor's own certificate only when the actor context holds at least one of these scopes.
    /// </summary>
    private static readonly ImmutableHashSet<string> CertificateScopes = VertexTypeResolver.Scopes<IAddDeviceRequestMessage>();

    /// <summary>
    /// Issuer of myCertificate. GetAuthorityCertificateAsync fetches it from the graph on first
    /// use, then reuses it for every later chain this instance returns.
    /// </summary>
    private X509Certificate2? authorityCertificate;
    /// <summary>
    /// Set by BindAsync only when it did not return early with a loaded certificate. While it is
    /// non-null, the nested request builders send messages through it instead of calling the
    /// handlers directly.
    /// </summary>
    private IRequestForwarder? requestForwarder;
    /// <summary>
    /// This authority's own signing certificate, used by NewDeviceChainedCertificate. It is set
    /// either by BindAsync through CertificateExtensions.TryGetCertificate or by the allocate
    /// handler from the key vault service keyed by Id.
    /// </summary>
    private X509Certificate2? myCertificate;
    
    /// <summary>
    /// Allocates and returns the signing certificate chain.
    /// </summary>
    /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
    /// <returns>The <see cref="X509Certificate2Collection"/> signing certificate chain.</returns>
    /// <exception cref="InvalidOperationException">The certificate chain has unexpected certificates.</exception>
    private async ValueTask<X509Certificate2> GetAuthorityCertificateAsync(CancellationToken cancellationToken)
    {
        // Throws when myCertificate is not loaded yet, so any caller must run after BindAsync or
        // the allocate handler has set it.
        var signingCertificate = Guard.Verify.IsNotNull(myCertificate);
        if (authorityCertificate == null)
        {
            // Matches both the subject name and the subject key identifier against this
            // certificate's issuer name and authority key identifier. Two issuers with the same
            // name but different keys are therefore told apart.
            var certificates = await TorrinixGraphClient.Certificates.Request()
                .Where(c => c.Subject == signingCertificate!.Issuer && c.SubjectKeyIdentifier == signingCertificate.AuthorityKeyIdentifier())
                .GetAsync(cancellationToken).ConfigureAwait(false);

            // With no match the chain cannot be completed. The failure is logged as a warning and
            // thrown, and authorityCertificate stays null, so the next call runs the query again.
            if (certificates.Count == 0)
            {
                var s = $"Failed to locate certificate dependency. Issuer: '{signingCertificate.Issuer}' KeyIdentifier: '{signingCertificate.AuthorityKeyIdentifier()}'.";
                Telemetry.Telemetry.TrackTrace($"SigningAuthorityController: " + s, TorrinixLogLevel.Warning);
                throw new InvalidOperationException(s);
            }

            // Duplicates are allowed here: a warning is logged and the first returned entry is
            // used below, so which duplicate is used depends on the order the graph returns them
            // in.
            if (certificates.Count > 1)
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(SigningAuthorityController)}: There are '{certificates.Count}' duplicate certificate dependencies for Issuer: '{signingCertificate.Issuer}' KeyIdentifier: '{signingCertificate.AuthorityKeyIdentifier()}'.", TorrinixLogLevel.Warning);
            }

            // Only the CERTIFICATE section of the stored Cer text is decoded into bytes for the
            // constructor. Storing the result in the field means later calls skip the graph query
            // entirely.
            authorityCertificate = new X509Certificate2(PemDecoder.DecodeSection(certificates.First().Cer, "CERTIFICATE"));
        }

        return authorityCertificate;
    }

    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/SigningAuthorities/SigningAuthority";

    /// <summary>
    /// The designation of the signing authority.
    /// </summary>
    [JsonPropertyName("designation")]
    [XmlElement("designation")]
    public string? Designation { get; init; }

    /// <summary>
    /// Registers an already issued certificate for a device. It checks the chain, has the issuing
    /// application accept the certificate, adds the authority-device edge pair only if missing,
    /// writes the certificate edge pairs, stores the certificate vertex and returns the device's
    /// graph URI. OnAddSelmelixCertificateAsync calls it right after signing a new certificate.
    /// </summary>
    private async ValueTask<Uri> AddDeviceCertificateAsync(string cert, ISelmelixDevice device, CancellationToken cancellationToken)
    {
        // The device id is carried inside the certificate as an object identifier. A certificate
        // without one is rejected as an argument error before any graph access.
        var certificate = cert.PemImportCertificate();

        var hasId = certificate.TryGetObjectIdentifier(out var deviceId);
        Guard.Throw.ArgumentException(!hasId, "The Device id is invalid", nameof(Id));

        Telemetry.Telemetry.TrackTrace("OnAddDeviceCertificateAsync: Pass validation for certificate " + certificate.Subject);

        // The chain is built through the graph and must have exactly three entries, with the
        // signing authority at index 1. For example, a chain that ends at this authority has two
        // entries and is rejected here.
        var certificateCollection = await certificate.GetCertificateChainAsync(TorrinixGraphClient, cancellationToken).ConfigureAwait(false);
        Guard.Throw.InvalidOperationException(certificateCollection.Count != 3, "Invalid Certificate Chain detected");

        var signingAuthorityCertificate = certificateCollection[1];
        // The middle certificate must carry this actor's Id as its object identifier. A
        // certificate signed by another authority is refused even when its chain is otherwise
        // complete.
        Guard.Throw.InvalidOperationException(!signingAuthorityCertificate.TryGetObjectIdentifier(out var signingAuthorityObjectId) || signingAuthorityObjectId != Id, "Invalid Signing Authority");

        // The certificate vertex gets a fresh random id, and that same id is written into every
        // certificate edge below before the vertex itself is stored.
        var certificateVertex = certificate.ToCertificateVertex(Guid.NewGuid());
        // The issuer identifier of the signing authority's certificate selects which Torrinix
        // application receives the device certificate. Without it, the graph has nowhere to route
        // the request, so the method fails before any edges are written.
        Guard.Throw.NullReferenceException(!signingAuthorityCertificate.TryGetIssuerIdentifier(out var issuerId), "IssuerName");
            
        // Asks the application chosen by issuerId to accept this certificate for the given device.
        // A false response throws before this authority writes any edge.
        var response = await TorrinixGraphClient.Applications.Torrinix[issuerId].Devices.Request()
            .AddDeviceCertificateAsync(new Applications.TorrinixApplications.Requests.AddDeviceCertificateRequest(certificateVertex, device), cancellationToken).ConfigureAwait(false);
        Guard.Throw.NullReferenceException(!response, "Device allocation failed");

        // Looks for an existing authority-to-device edge, so registering another certificate for a
        // known device does not add a second device edge pair.
        var existingDevice = await TorrinixGraphClient.SigningAuthorities[Id].Devices.Request()
            .SingleOrDefault(d => d.Id == deviceId)
            .GetAsync(cancellationToken).ConfigureAwait(false);

        if (existingDevice == null)
        {
            // Edges are written in pairs that share one id: the forward edge held by the authority
            // and the reverse SigningAuthority edge, both naming the device id and this
            // authority's Id.
            var deviceEdge = new Edges.Device(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>(), deviceId, Id);
            var signingAuthorityEdge = new Torrinix.Actors.Devices.Edges.SigningAuthority(deviceEdge.Id, Type, deviceId, Id);
            await TorrinixGraphClient.Edges.AddAsync(deviceEdge, signingAuthorityEdge, cancellationToken).ConfigureAwait(false);
        }

        // Links the authority to the certificate vertex and also records the thumbprint of chain
        // entry 0. The reverse edge links the certificate back to this authority under the same
        // edge id.
        var signingAuthorityCertificateEdge = new Torrinix.Actors.SigningAuthorities.Edges.Certificate(Guid.NewGuid(), certificateVertex.Type, certificateVertex.Id, certificateCollection[0].Thumbprint, Id);
        var signingAuthorityCertificateSigningAuthorityEdge = new Torrinix.Authentication.Certificates.Edges.SigningAuthority(signingAuthorityCertificateEdge.Id, Type, certificateVertex.Id, Id);
        await TorrinixGraphClient.Edges.AddAsync(signingAuthorityCertificateEdge, signingAuthorityCertificateSigningAuthorityEdge, cancellationToken).ConfigureAwait(false);

        // Second certificate pair, again with one shared edge id for both directions and the
        // certificate vertex id on both sides.
        var deviceCertificateEdge = new Torrinix.Actors.Devices.Edges.Certificate(Guid.NewGuid(), certificateVertex.Type, certificateVertex.Id, Id);
        var deviceCertificateDeviceEdge = new Torrinix.Authentication.Certificates.Edges.Device(deviceCertificateEdge.Id, Type, certificateVertex.Id, Id);
        await TorrinixGraphClient.Edges.AddAsync(deviceCertificateEdge, deviceCertificateDeviceEdge, cancellationToken).ConfigureAwait(false);

        // The vertex is stored only after all edge pairs. If this call or any earlier step throws,
        // nothing written before it is undone.
        await TorrinixGraphClient.VertexContainer.CreateAsync(certificateVertex, cancellationToken).ConfigureAwait(false);

        // The returned URI points to the device vertex for the id read from the certificate, not
        // to the certificate vertex.
        var vertexType = TorrinixGraphClient.UriForVertex<SelmelixDevice>(deviceId);
        
        return vertexType;
    }

    /// <summary>
    /// Creates a new device from its certificate. It runs the same chain and authority checks as
    /// AddDeviceCertificateAsync, has the issuing application create the device, then writes all
    /// three edge pairs and finally stores the device and certificate vertices. Unlike the
    /// certificate path, it writes the authority-device pair without first looking for an existing
    /// one.
    /// </summary>
    private async ValueTask OnAddDeviceAsync(IAddDeviceRequest request, CancellationToken cancellationToken)
    {
        var certificate = request.Certificate.PemImportCertificate();

        var hasId = certificate.TryGetObjectIdentifier(out var deviceId);
        Guard.Throw.ArgumentException(!hasId, "The Device id is invalid", nameof(Id));

        // Same rule as the certificate path: exactly three chain entries, with this authority's Id
        // on entry 1.
        var certificateCollection = await certificate.GetCertificateChainAsync(TorrinixGraphClient, cancellationToken).ConfigureAwait(false);
        Guard.Throw.InvalidOperationException(certificateCollection.Count != 3, "Invalid Certificate Chain detected");

        var signingAuthorityCertificate = certificateCollection[1];
        Guard.Throw.InvalidOperationException(!signingAuthorityCertificate.TryGetObjectIdentifier(out var signingAuthorityObjectId) || signingAuthorityObjectId != Id, "Invalid Signing Authority");

        Telemetry.Telemetry.TrackTrace("OnAddDeviceAsync: Pass validation for certificate " + certificate.Subject);

        var certificateVertex = certificate.ToCertificateVertex(Guid.NewGuid());
        
        // New devices have no configuration or status. A default
        // site and configuration are attached afterwards by the message handler. The serial number
        // is stored in upper case, so serial numbers that differ only in letter case end up as the
        // same stored value.
        var device = new SelmelixDevice(
            deviceId,
            request.Device.Location,
            logLevel: request.Device.LogLevel,
            name: request.Device.Name,
            ownerId: TorrinixGraphClient.TorrinixContext.PrincipalId,
            serialNumber: request.Device.SerialNumber.ToUpper(),
            transactionUpdateDefaultFrequencySec: request.Device.TransactionUpdateDefaultFrequencySec,
            address: request.Device.Address,
            color: request.Device.Color,
            isSim: request.Device.IsSim,
            model: request.Device.Model
        );

        Guard.Throw.NullReferenceException(!signingAuthorityCertificate.TryGetIssuerIdentifier(out var issuerId), "IssuerName");
            
        // The issuing application creates the device for this authority from the certificate
        // vertex and the new SelmelixDevice. A false result throws before any edge or vertex is
        // written here.
        var response = await TorrinixGraphClient.Applications.Torrinix[issuerId].Devices.Request()
            .CreateDeviceForSigningAuthorityAsync(new CreateDeviceForSigningAuthorityRequest(certificateVertex, device), cancellationToken).ConfigureAwait(false);
        Guard.Throw.NullReferenceException(!response, "Device not created");

        // This pair is always written on this path, with no check for an existing device edge.
        var deviceEdge = new Edges.Device(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>(), deviceId, Id);
        var signingAuthorityEdge = new Torrinix.Actors.Devices.Edges.SigningAuthority(deviceEdge.Id, Type, deviceId, Id);
        await TorrinixGraphClient.Edges.AddAsync(deviceEdge, signingAuthorityEdge, cancellationToken).ConfigureAwait(false);

        var signingAuthorityCertificateEdge = new Torrinix.Actors.SigningAuthorities.Edges.Certificate(Guid.NewGuid(), certificateVertex.Type, certificateVertex.Id, certificateCollection[0].Thumbprint, Id);
        var signingAuthorityCertificateSigningAuthorityEdge = new Torrinix.Authentication.Certificates.Edges.SigningAuthority(signingAuthorityCertificateEdge.Id, Type, certificateVertex.Id, Id);
        await TorrinixGraphClient.Edges.AddAsync(signingAuthorityCertificateEdge, signingAuthorityCertificateSigningAuthorityEdge, cancellationToken).ConfigureAwait(false);
            
        var deviceCertificateEdge = new Torrinix.Actors.Devices.Edges.Certificate(Guid.NewGuid(), certificateVertex.Type, certificateVertex.Id, Id);
        var deviceCertificateDeviceEdge = new Torrinix.Authentication.Certificates.Edges.Device(deviceCertificateEdge.Id, Type, certificateVertex.Id, Id);
        await TorrinixGraphClient.Edges.AddAsync(deviceCertificateEdge, deviceCertificateDeviceEdge, cancellationToken).ConfigureAwait(false);

        // Both vertices are stored only after all three edge pairs, the device first and then its
        // certificate.
        await TorrinixGraphClient.VertexContainer.CreateAsync(device, cancellationToken).ConfigureAwait(false);
        await TorrinixGraphClient.VertexContainer.CreateAsync(certificateVertex, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Message entry point for adding a device. It runs the creation path, reads the stored device
    /// back, then attaches a default site, configuration, group and support company. Any exception
    /// is logged and returned as an error response instead of being rethrown, so callers learn of
    /// failures only through the response.
    /// </summary>
    private async ValueTask<AddDeviceResponseMessage> OnAddDeviceAsync(AddDeviceRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>(operation: nameof(OnAddDeviceAsync));

        try
        {
            await OnAddDeviceAsync(message.Request, cancellationToken).ConfigureAwait(false);

            // Reads the device id again from the request's certificate. The boolean result is
            // ignored because the inner call has already thrown when the id is missing.
            message.Request.Certificate.PemImportCertificate().TryGetObjectIdentifier(out var deviceId);
            
            // Reads the device back from the graph, so the default steps and the response use the
            // stored vertex, including its upper-cased serial number.
            var device = await TorrinixGraphClient.Devices.Selmelix[deviceId].Request().GetAsync(cancellationToken).ConfigureAwait(false);
            Guard.Throw.ArgumentNullException(device == null, $"{nameof(SigningAuthorityController)}.{nameof(OnAddDeviceAsync)}: Device {deviceId} is not found after creation.");

            // Site and configuration errors reach the catch below and give an error response. The
            // group and support-company steps catch and log their own errors, so a failure there
            // still returns success.
            await CreateDefaultSiteForDeviceAsync(device, cancellationToken).ConfigureAwait(false);
            await CreateDefaultConfigurationAsync(device, cancellationToken).ConfigureAwait(false);
            await AssociateDefaultGroupToDeviceAsync(deviceId, cancellationToken).ConfigureAwait(false);
            await AssociateDefaultSupportCompanyToDeviceAsync(deviceId, cancellationToken).ConfigureAwait(false);

            return new AddDeviceResponseMessage(message, new AddDeviceResponse(device));
        }
        catch (Exception e)
        {
            Telemetry.Telemetry.TrackTrace($"{nameof(SigningAuthorityController)}.{nameof(OnAddDeviceAsync)}: Exception:{e.Message}, Inner {e.InnerException?.Message}", TorrinixLogLevel.Error);
            operation.TrackException(e);
            return AddDeviceResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Gives the device a residential site only when it has none. The new site is named after the
    /// device, placed at fixed coordinates with an area of 1000 square feet, and then the device is
    /// added to it.
    /// </summary>
    private async Task CreateDefaultSiteForDeviceAsync(SelmelixDevice device, CancellationToken cancellationToken = default(CancellationToken))
    {
        // Null means the device has no residential site yet, which is the only case that goes on
        // to create one.
        var existingResidentialSite = await TorrinixGraphClient.Devices[device.Id].ResidentialSites.Request().SingleOrDefault()
            .GetAsync(cancellationToken).ConfigureAwait(false);

        if (existingResidentialSite != null)
            return;

        var defaultSite = new  ResidentialSiteDefinition(
            new Point(48.745340, 17.530370),
            device.Name,
            null,
            1000d,
            unitOfArea: UnitOfArea.SquareFoot
            );

        // The site is created first because its returned id is needed to address its device
        // collection on the next line.
        var destinationSite = await TorrinixGraphClient.Sites.Residential.Request().AddAsync(defaultSite).ConfigureAwait(false);
        await TorrinixGraphClient.Sites.Residential[destinationSite.Id].Devices.Request().AddAsync(device, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Sets the device's configuration through its configuration grain, using a list with a single
    /// SelmelixDeviceConfiguration keyed by the device id.
    /// </summary>
    private async Task CreateDefaultConfigurationAsync(SelmelixDevice device, CancellationToken cancellationToken = default)
    {
        // The default configuration has only the device's own latitude and longitude; every other
        // setting is left null.
        var configurationComponents = new List<IComponentConfiguration>
        {
            new SelmelixDeviceConfiguration(
                device.Id,
                true,
                latitude: device.Location.Latitude(),
                longitude: device.Location.Longitude()
                )
        };

        await TorrinixGraphClient.Devices.Selmelix[device.Id].Request()
            .SetConfigurationGrainAsync(configurationComponents, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Links the device to the default support company unless it is already linked. Errors are
    /// logged at error level and swallowed, so the caller carries on and the device can be left
    /// without a support company.
    /// </summary>
    private async Task AssociateDefaultSupportCompanyToDeviceAsync(Guid deviceId, CancellationToken cancellationToken = default)
    {
        try
        {
            var defaultSupportCompany = await TorrinixGraphClient.SupportCompanies
                .Request()
                .GetDefaultSupportCompanyAsync(cancellationToken)
                .ConfigureAwait(false);

            // All of the device's support-company links are read and checked in memory, so calling
            // this again does not add a duplicate edge pair.
            if ((await TorrinixGraphClient.Devices[deviceId].SupportCompany.Request()
                    .GetAsync(cancellationToken)
                    .ConfigureAwait(false))
                .Any(support => support.Id == defaultSupportCompany.Id))
            {
                return; // already exists
            }

            // Add Device to company
            var deviceEdge = new Torrinix.Actors.Companies.Support.Edges.SelmelixDevice(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>(), deviceId, defaultSupportCompany.Id);            
            // Both directions share deviceEdge.Id. Each edge carries a type discriminator: the
            // device's on the company side and the support company's on the device side.
            var companyEdge = new Torrinix.Actors.Devices.Edges.SupportCompany(deviceEdge.Id, GraphTypeExtensions.DiscriminatorForType<Torrinix.Actors.Companies.Support.SupportCompany>(), deviceId, defaultSupportCompany.Id);
            await TorrinixGraphClient.Edges.AddAsync(deviceEdge, companyEdge, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception exc)
        {
            Telemetry.Telemetry.TrackTrace(Telemetry.Telemetry.FormatTrackTraceMessage(nameof(SigningAuthorityController), nameof(AssociateDefaultSupportCompanyToDeviceAsync), Id.ToString(), $"Error adding device '{deviceId}' to default support company.", exc.Message), TorrinixLogLevel.Error);
        }
    }

    /// <summary>
    /// Same pattern for the default group: get it from GetOrAddDefaultGroupAsync, return if the
    /// device is already linked, otherwise add an edge pair. Errors are logged and swallowed.
    /// </summary>
    private async Task AssociateDefaultGroupToDeviceAsync(Guid deviceId, CancellationToken cancellationToken = default)
    {
        try
        {
            var defaultGroup = await TorrinixGraphClient.Groups
                .Request()
                .GetOrAddDefaultGroupAsync(cancellationToken)
                .ConfigureAwait(false);

            if ((await TorrinixGraphClient.Devices[deviceId].Groups.Request()
                    .GetAsync(cancellationToken))
                .Any(group => group.Id == defaultGroup.Id))
            {
                return; // already exists
            }

            // Add Device to group
            var deviceEdge = new Torrinix.Actors.Groups.Edges.Device(DateTimeOffset.UtcNow, Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>(), deviceId, defaultGroup.Id);
            // Only the group-side edge above records the current UTC time; this device-side edge
            // reuses its id.
            var groupEdge = new Torrinix.Actors.Devices.Edges.SelmelixGroup(deviceEdge.Id, GraphTypeExtensions.DiscriminatorForType<Torrinix.Actors.Groups.SelmelixGroup>(), deviceId, defaultGroup.Id);
            await TorrinixGraphClient.Edges.AddAsync(deviceEdge, groupEdge, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception exc)
        {
            Telemetry.Telemetry.TrackTrace(Telemetry.Telemetry.FormatTrackTraceMessage(nameof(SigningAuthorityController), nameof(AssociateDefaultGroupToDeviceAsync), Id.ToString(), $"Error adding device '{deviceId}' to default group.", exc.Message), TorrinixLogLevel.Error);
        }
    }


    /// <summary>
    /// Signs and registers a new certificate for a device from a certificate signing request. It
    /// needs myCertificate to be loaded already and throws otherwise, because unlike the allocate
    /// handler it never fetches it from the key vault. On success the response holds the PEM chain
    /// and the device URI; any exception becomes an error response.
    /// </summary>
    private async ValueTask<AddDeviceCertificateResponseMessage> OnAddSelmelixCertificateAsync(AddDeviceCertificateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>(operation: nameof(OnAddSelmelixCertificateAsync));

        try
        {
            Guard.Throw.ArgumentException(message.Request.CertificateRequest == null, nameof(message.Request.CertificateRequest), "Certificate signing request can't be null.");
            Guard.Throw.Exception(myCertificate == null, "Signing certificate not found.");

            var request = message.Request;
            // The signing request must carry the device id as an object identifier, or the request
            // fails as an argument error.
            var certificateRequest = request.CertificateRequest.PemImportCertificateRequest();
            Guard.Throw.ArgumentException(!certificateRequest.TryGetObjectIdentifier(out var deviceId), nameof(Id));

            // Signs a device certificate valid for ten years, with digital signature and key
            // encipherment usage and the device vertex's subject alternative name. The using
            // statement disposes it when the handler returns, after the chain has been exported.
            using var newCert = myCertificate.NewDeviceChainedCertificate(certificateRequest, ValidityPeriod.TenYear, TorrinixGraphClient.SubjectAlternativeNameForVertex<SelmelixDevice>(deviceId), X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment);

            // Only the public PEM of the new certificate is passed on; AddDeviceCertificateAsync
            // rebuilds its chain from the graph and requires this authority at index 1.
            var certificateUri = await AddDeviceCertificateAsync(newCert.PemExportPublicKeyCertificate(),  request.Device, cancellationToken).ConfigureAwait(false);

            // FriendlyName can only be set on Windows in .NET and throws on other platforms, hence
            // the check.
            if(OperatingSystem.IsWindows()) {
                newCert.FriendlyName = request.Device.Name;
            }
            
            // The chain is ordered as the new certificate, this authority's certificate, then its
            // issuer. GetAuthorityCertificateAsync throws when the issuer cannot be found, which
            // turns into an error response.
            var credential = new X509Certificate2Collection
            {
                newCert,
                myCertificate,
                await GetAuthorityCertificateAsync(cancellationToken)
            };

            return new AddDeviceCertificateResponseMessage(message, new AddDeviceCertificateResponse(
                credential.PemExportPublicKeyCertificateChain(),
                certificateUri
            ));
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            return AddDeviceCertificateResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Allocates a new device from a certificate signing request. It loads the signing certificate
    /// from the key vault service on first use, signs a ten-year device certificate, creates the
    /// device and returns the three-certificate PEM chain. It calls the certificate-level
    /// OnAddDeviceAsync, not the message-level one, so this path attaches no default site,
    /// configuration, group or support company.
    /// </summary>
    private async ValueTask<AllocateDeviceResponseMessage> OnAllocateSelmelixDeviceAsync(AllocateSelmelixRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>(operation: nameof(OnAllocateSelmelixDeviceAsync));

        try
        {
            Guard.Throw.ArgumentException(message.Request.CertificateRequest == null, nameof(message.Request.CertificateRequest), "Certificate signing request can't be null.");

            if (myCertificate == null)
            {
                // The key vault lookup uses this actor's Id as a string. The result is kept in
                // myCertificate, so later allocations and certificate requests on this instance
                // skip the lookup.
                myCertificate = await Context.GetRequiredService<IApplicationKeyVaultService>().GetCertificateAsync(Id.ToString(), cancellationToken).ConfigureAwait(false);
                Guard.Throw.Exception(myCertificate == null, "Signing certificate not found.");
            }

            var request = message.Request;
            var certificateRequest = request.CertificateRequest.PemImportCertificateRequest();
            Guard.Throw.ArgumentException(!certificateRequest.TryGetObjectIdentifier(out var deviceId), nameof(Id));

            using var newCert = myCertificate.NewDeviceChainedCertificate(certificateRequest, ValidityPeriod.TenYear, TorrinixGraphClient.SubjectAlternativeNameForVertex<SelmelixDevice>(deviceId), X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment);
            // Wraps the new public certificate and the requested device details in an
            // AddDeviceRequest, so creation runs the same checks and writes as the add-device
            // path.
            await OnAddDeviceAsync(new AddDeviceRequest(newCert.PemExportPublicKeyCertificate(), request.Device), cancellationToken).ConfigureAwait(false);

            if(OperatingSystem.IsWindows()) {
                newCert.FriendlyName = request.Device.Name;
            }
            
            var credential = new X509Certificate2Collection
            {
                newCert,
                myCertificate,
                await GetAuthorityCertificateAsync(cancellationToken)
            };

            return new AllocateDeviceResponseMessage(message, new AllocateDeviceResponse(
                credential.PemExportPublicKeyCertificateChain()
            ));
        }
        catch (Exception e)
        {
            operation.TrackException(e);

            return AllocateDeviceResponseMessage.ForException(message, RequestException.FromException(e));
        }
    }

    /// <inheritdoc />
    protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken)
    {
        // The base binding runs before this actor's scopes and services are read from Context.
        await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

        // When the context holds a certificate scope and a certificate for this actor's
        // distinguished name is found, it is stored in myCertificate and the method returns
        // without looking up a forwarder. The instance then handles requests itself.
        if (Context.HasAnyScope(CertificateScopes) && CertificateExtensions.TryGetCertificate(DistinguishedName.ForActor(Id), out myCertificate))
            return this;

        // A missing service leaves requestForwarder null, so the nested builders call the handlers
        // directly.
        Context.TryGetService(out requestForwarder);
        
        return this;
    }

    /// <inheritdoc />
    public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage, CancellationToken cancellationToken)
    {
        // Only add-device and allocate messages are handled here, each through HandleRequestAsync
        // with its matching error factory. Every other message type goes to the base controller.
        return requestMessage switch
        {
            AddDeviceRequestMessage messageAddDevice =>
                await HandleRequestAsync<AddDeviceRequestMessage, AddDeviceResponseMessage>(messageAddDevice,
                    OnAddDeviceAsync, AddDeviceResponseMessage.ForException, cancellationToken).ConfigureAwait(false),
            AllocateSelmelixRequestMessage messageAllocateDevice =>
                await HandleRequestAsync<AllocateSelmelixRequestMessage, AllocateDeviceResponseMessage>(messageAllocateDevice,
                    OnAllocateSelmelixDeviceAsync, AllocateDeviceResponseMessage.ForException, cancellationToken).ConfigureAwait(false),

            _ => await base.OnRequestAsync(requestMessage, cancellationToken).ConfigureAwait(false)
        };
    }

    /// <summary>
    /// A collection request builder for the certificates of a <see cref="SigningAuthorityController"/>.
    /// </summary>
    public sealed class CertificateCollectionRequestBuilder
    {
        /// <summary>
        /// Identifies the signing authority whose certificate edges the collection request queries.
        /// </summary>
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal CertificateCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns the collection request instance.
        /// </summary>
        public CollectionRequest Request() => new(controllerId, torrinixGraphClient);

        /// <summary>
        /// A collection request specifically for <see cref="SigningAuthorityController"/>.
        /// </summary>
        public record CollectionRequest(Guid ControllerId, TorrinixGraphClient TorrinixGraphClient) : EdgeCollectionRequest<Edges.Certificate, Authentication.Certificates.Certificate, CollectionRequest>(ControllerId, TorrinixGraphClient);
    }

    /// <summary>
    /// A request builder for <see cref="SigningAuthorityController"/>.
    /// </summary>
    public sealed record RequestBuilder : VertexRequestBuilder
    {
        /// <summary>
        /// Created on first access and reused for the life of this builder.
        /// </summary>
        private DeviceCollectionRequestBuilder? devices;

        /// <summary>
        /// Returns the <see cref="SelmelixDeviceController"/> request builder.
        /// </summary>
        public DeviceCollectionRequestBuilder Devices => devices ??= new(ControllerId, TorrinixGraphClient);

        /// <summary>
        /// The primary constructor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="torrinixGraphClient">The client.</param>
        internal RequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient) : base(id, torrinixGraphClient)
        {
        }

        /// <summary>
        /// A request specifically for <see cref="SigningAuthorityController"/>.
        /// </summary>
        public sealed record SigningAuthorityRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T> where T : Vertex, ISigningAuthority
        {
            internal SigningAuthorityRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, allocator)
            {
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityRequest"/> used to retrieve a <see cref="SigningAuthority"/> vertex.
        /// </summary>
        /// <returns>The <see cref="EntityRequest"/>.</returns>
        public SigningAuthorityRequest<SigningAuthority> Request() => new(ControllerId, TorrinixGraphClient, SigningAuthorityJsonSerializer.GetSigningAuthority);

        /// <summary>
        /// Returns the actor hosting this vertex.
        /// </summary>
        /// <returns>The request instance.</returns>
        internal SigningAuthorityRequest<SigningAuthorityController> Controller() => new(ControllerId, TorrinixGraphClient, SigningAuthorityJsonSerializer.GetSigningAuthorityController);
    }

    /// <summary>
    /// A collection request builder for <see cref="SigningAuthorityController"/>.
    /// </summary>
    public sealed class DeviceCollectionRequestBuilder
    {
        /// <summary>
        /// Identifies the signing authority whose device edges this builder's requests query.
        /// </summary>
        private readonly Guid controllerId;
        private readonly TorrinixGraphClient torrinixGraphClient;

        internal DeviceCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Returns the collection request instance.
        /// </summary>
        public CollectionRequest Request() => new(controllerId, torrinixGraphClient);

        /// <summary>
        /// A collection request specifically for <see cref="SigningAuthorityController"/>.
        /// </summary>
        public record CollectionRequest(Guid ControllerId, TorrinixGraphClient TorrinixGraphClient) : EdgeCollectionRequest<Edges.Device, SelmelixDevice, CollectionRequest>(ControllerId, TorrinixGraphClient)
        {
            /// <summary>
            /// Creates an new <see cref="SelmelixDevice"/> instance or rerurns an existing.
            /// </summary>
            /// <param name="request">The <see cref="AllocateSelmelixRequestMessage"/> parameters.</param>
            /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
            /// <returns>A task that upon completion returns the certificate chain.</returns>
            public async Task<X509Certificate2Collection> CreateIfNotExistsAsync(IAllocateSelmelixRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>(operation: nameof(CreateIfNotExistsAsync));

                try
                {              
                    // The controller is fetched through SafeGetControllerAsync and disposed by
                    // await using when the method exits.
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage = new AllocateSelmelixRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // Retried only while the response status is TooManyRequests. Each attempt
                    // forwards through requestForwarder when one is set, otherwise it runs the
                    // allocate handler in this process.
                    var response = await SendRequestWithRetry.ForStatusCodeAsync(() => controller.requestForwarder != default ?
                        controller.requestForwarder.NextAsync<AllocateSelmelixRequestMessage, AllocateDeviceResponseMessage>(requestMessage) :
                        controller.HandleRequestAsync(requestMessage, controller.OnAllocateSelmelixDeviceAsync, AllocateDeviceResponseMessage.ForException,
                            cancellationToken), HttpStatusCode.TooManyRequests, cancellationToken).ConfigureAwait(false);

                    // An error response becomes a thrown RequestException, so callers get either
                    // the parsed certificate chain or an exception.
                    return response.Succeeded() ? 
                        response.Result.CertificateChain.PemImportCertificateCollection() :
                        throw RequestException.ForError(response.Error);
                }
                catch (Exception e)
                {                    
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Creates an new certificate for <see cref="SelmelixDevice"/> instance.
            /// </summary>
            /// <param name="request">The <see cref="AddDeviceCertificateRequestMessage"/> parameters.</param>
            /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
            /// <returns>A task that upon completion returns the certificate chain.</returns>
            public async Task<X509Certificate2Collection> AddSelmelixCertificateAsync(IAddDeviceCertificateRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>(operation: nameof(AddSelmelixCertificateAsync));

                try
                {
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    var requestMessage = new AddDeviceCertificateRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // Same forward-or-run-locally choice as CreateIfNotExistsAsync, but with no
                    // retry on TooManyRequests.
                    var response = controller.requestForwarder != default ?
                        await controller.requestForwarder.NextAsync<AddDeviceCertificateRequestMessage, AddDeviceCertificateResponseMessage>(requestMessage, cancellationToken: cancellationToken).ConfigureAwait(false) :
                        await controller.HandleRequestAsync(requestMessage, controller.OnAddSelmelixCertificateAsync, AddDeviceCertificateResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    // The response is checked before its certificate chain is read and parsed.
                    response.EnsureSuccess();

                    return response.Result.CertificateChain.PemImportCertificateCollection();
                }
                catch (Exception e)
                {                    
                    operation.TrackException(e);
                    throw;
                }
            }


            /// <summary>
            /// Creates an new <see cref="SelmelixDevice"/> instance or rerurns an existing.
            /// </summary>
            /// <param name="request">The <see cref="IAddDeviceRequest"/> parameters.</param>
            /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
            /// <returns>A task that upon completion returns the <see cref="ISelmelixDevice"/>.</returns>
            public async Task<ISelmelixDevice> AddAsync(IAddDeviceRequest request, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SigningAuthorityController>();

                try
                {
                    // Only one Device per serial number is allowed!
                    await EnsureUniqueSerialNumberAsync(request.Device.SerialNumber, cancellationToken);
                    
                    // Runs after the serial number check, so a duplicate serial number is reported
                    // before ownership is checked. Only the principal that owns the signing
                    // authority may add devices.
                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                    if (controller.OwnerId != TorrinixGraphClient.TorrinixContext.PrincipalId)
                        throw RequestException.BadRequest("Device can be created only by the owner of Signing Authority");

                    var requestMessage = new AddDeviceRequestMessage(controller.Context.ConnectedResponse, controller.Id, request);
                    // Forwarded requests are given a 30-second time span. The in-process path runs
                    // the full add-device handler, including the default site, configuration,
                    // group and support company.
                    var response = controller.requestForwarder != default ?
                        await controller.requestForwarder.NextAsync<AddDeviceRequestMessage, AddDeviceResponseMessage>(requestMessage, TimeSpan.FromSeconds(30), cancellationToken).ConfigureAwait(false) :
                        await controller.HandleRequestAsync(requestMessage, controller.OnAddDeviceAsync, AddDeviceResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                    // An error response becomes a thrown RequestException; on success the stored
                    // device from the response is returned.
                    return response.Succeeded() ?
                        response.Result.Device :
                        throw RequestException.ForError(response.Error);
                }
                catch (Exception e)
                {                    
                    operation.TrackException(e);
                    throw;
                }
            }

            /// <summary>
            /// Throws InvalidOperationException when a Selmelix device already has this serial
            /// number string. AddAsync calls it before fetching the controller.
            /// </summary>
            private async Task EnsureUniqueSerialNumberAsync(string serialNumber, CancellationToken cancellationToken = default)
            {
                // Only one Device per serial number is allowed!
                var existingDevice = await TorrinixGraphClient.Devices.Selmelix.Request()
                    .SingleOrDefault(x => x.SerialNumber == serialNumber)
                    .GetAsync(cancellationToken).ConfigureAwait(false);
                
                Guard.Throw.InvalidOperationException(existingDevice != null, $"The device serial number '{serialNumber}' already exists.");
            }

            /// <summary>
            /// Gets the hosting controller of this collection's signing authority through the graph
            /// client's SigningAuthorities indexer.
            /// </summary>
            private Task<SigningAuthorityController> GetControllerAsync() => TorrinixGraphClient.SigningAuthorities[ControllerId].Controller().GetAsync();
        }
    }

    /// <summary>
    /// A collection request builder for <see cref="SigningAuthorityController"/>.
    /// </summary>
    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Provides direct access to any <see cref="SigningAuthorityController"/> task hosted in Azure.
        /// </summary>
        /// <param name="id">The unique identifier.</param>
        /// <returns>The <see cref="RequestBuilder"/>.</returns>
        public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

        /// <summary>
        /// The primary constructor. Requires a connection to the <see cref="TorrinixGraphClient"/>.
        /// </summary>
        /// <param name="torrinixGraphClient"><see cref="TorrinixGraphClient"/>.</param>
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }
    }

    /// <inheritdoc />
    internal SigningAuthorityController(System.Text.Json.JsonElement json) : base(json)
    {
        // Designation is optional and is read from the same key that ToJson writes.
        Designation = json.TryGetString("designation");
    }

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        // Written after the base properties, under the same designation key the JSON constructor
        // reads.
        writer.SafeWriteString("designation", Designation);
    }
}
