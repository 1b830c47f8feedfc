/*
 * Returns the signing authority a principal holds under a given designation, creating one if none
 * exists. An existing, non-removed authority whose certificate is in the key vault is reused by
 * id. Otherwise a root CA certificate is loaded, an ECDsa intermediate certificate chained to it
 * is issued under a fresh id, and it is imported into the vault under that id. Its public
 * certificate is then registered in the graph. Any exception, including guard failures, becomes a
 * failed response rather than propagating.
 */
using Torrinix.Authentication.Certificates;
using Torrinix.Actors.SigningAuthorities;
using Microsoft.Extensions.Options;
using System.Security.Cryptography.X509Certificates;
using Torrinix.Graph.Vertices;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Actors;
using Microsoft.ApplicationInsights.DataContracts;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;

namespace Torrinix.Actors.Applications.TorrinixApplications;
/// <summary>
/// [Generated] InnerControllerClassDoc
/// </summary>
public sealed partial record TorrinixApplicationController
{
    /// <inheritdoc/>
    public async ValueTask<CreateSigningAuthorityForPrincipalResponseMessage> OnCreateSigningAuthorityForPrincipalRequestAsync(CreateSigningAuthorityForPrincipalRequestMessage message, CancellationToken cancellationToken)
    {
        // Disposed when the method exits; the catch block reports exceptions through it.
        using var tracker = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>(operation: nameof(OnCreateSigningAuthorityForPrincipalRequestAsync));
        try
        {
            var keyVaultService = Context.GetRequiredService<IApplicationKeyVaultService>();
            // The lookup matches on the pair of owner principal and designation, so a different
            // designation for the same principal leads to a new authority.
            var sa = await TorrinixGraphClient.TorrinixApplication.SigningAuthorities.Request().SingleOrDefault(sa => sa.OwnerId == message.Request.PrincipalId && sa.Designation == message.Request.Designation).GetAsync(cancellationToken).ConfigureAwait(false);
            if (sa is not null)
            {
                // Guard.Throw raises when its condition is true, so a removed authority is never
                // reused or recreated; the caller gets an error response from the catch block.
                Guard.Throw.ArgumentException(sa.IsRemoved == true, $"Signing Authority with the designation {message.Request.Designation} is removed");
                // The vault entry name is the authority id as text, the same naming used by the
                // import further down.
                var cert = await keyVaultService.GetCertificateAsync($"{sa.Id}", cancellationToken);
                if (cert is not null)
                {
                    return new CreateSigningAuthorityForPrincipalResponseMessage(message, new CreateSigningAuthorityForPrincipalResponse(sa.Id));
                }
                else
                {
                    // Reached only when the certificate is null, so this always throws: a graph
                    // record without its vault certificate fails the request instead of being
                    // regenerated.
                    Guard.Throw.ArgumentException(cert is null, $"Signing Authority exists already but its certificat is absent");
                }                
            }

            var hostName = TorrinixGraphClient.TorrinixContext.HostName;
            // This id is reused for the subject name, the alternative name, the vault entry name
            // and the returned response.
            var signingAuthorityId = Guid.NewGuid();
            var signingAuthorityFriendlyName = $"Torrinix Intermediate CA ({hostName})";

            X509Certificate2? rootCACertificate;
            // The key vault is queried only when the first lookup finds no certificate.
            if (!CertificateExtensions.TryGetCertificate(DistinguishedName.ForActor(TorrinixGraphClient.TorrinixApplication.ControllerId), out rootCACertificate) && keyVaultService is not null)
            {
                rootCACertificate = await keyVaultService.GetCertificateAsync(TorrinixApplicationController.RootCAPfxName, cancellationToken).ConfigureAwait(false);
            }

            // Fails the request when neither source produced a root certificate; the
            // null-forgiving use below depends on this.
            Guard.Throw.ArgumentException(rootCACertificate == null, string.Format(Torrinix.Resources.Strings.InvalidOperationException_UnexpectedMethodFailed, "GetCertificateAsync()", $"The {nameof(rootCACertificate)} is null."));

            var rootCA = rootCACertificate!;
            var subject = DistinguishedName.ForActor(signingAuthorityId);
            // UtcNow is read twice, so ValidTo is ten years after a marginally later instant than
            // ValidFrom.
            var validityPeriod = new ValidityPeriod() { ValidFrom = DateTime.UtcNow, ValidTo = DateTime.UtcNow.AddYears(10) };
            var pathLength = 2;
            var subjectAlternativeName = CertificateExtensions.SubjectAlternativeNameForVertex<SigningAuthority>(hostName, signingAuthorityId);

            using var signingAuthorityCertificate = CertificateExtensions.NewECDsaIntermediateChainedCertificate(rootCA, subject, validityPeriod, pathLength, subjectAlternativeName);
            
            // Setting FriendlyName is supported only on Windows in .NET and throws
            // PlatformNotSupportedException elsewhere.
            if (OperatingSystem.IsWindows())
            { 
                signingAuthorityCertificate.FriendlyName = signingAuthorityFriendlyName;
            }

            // The vault name is signingAuthorityId, which is also the id returned to the caller and used by
            // the lookup above.
            var resultImport = await keyVaultService.ImportCertificateAsync(signingAuthorityId.ToString(), signingAuthorityCertificate, cancellationToken);
            // Checked before the graph write, so a failed import leaves no graph record pointing
            // at a missing certificate.
            Guard.Throw.ArgumentException(resultImport == false, "Unable to import SA certificate to the key vault");


            // The graph record receives only the public certificate, in PEM form.
            var requestCertificate = CertificateExtensions.PemExportPublicKeyCertificate(signingAuthorityCertificate);

            var requestAddSigningAuthority = new AddSigningAuthorityRequest(requestCertificate, new SigningAuthorityDefinition(signingAuthorityFriendlyName, null, designation: message.Request.Designation), message.Request.PrincipalId);

            var resultAddSA = await TorrinixGraphClient.TorrinixApplication.SigningAuthorities.Request().AddAsync(requestAddSigningAuthority, cancellationToken).ConfigureAwait(false);

            // A false result is turned into an exception, so it reaches the caller as an error
            // response.
            Guard.Throw.ArgumentException(resultAddSA == false, string.Format(Torrinix.Resources.Strings.InvalidOperationException_UnexpectedMethodFailed, $"AddAsync({nameof(requestAddSigningAuthority)})", resultAddSA));

            var response = new CreateSigningAuthorityForPrincipalResponse(signingAuthorityId);
            return new CreateSigningAuthorityForPrincipalResponseMessage(message, response);
        }
        catch (Exception ex)
        {
            tracker.TrackException(ex);
            // Converting here means callers inspect the response for failure rather than catching
            // exceptions.
            return CreateSigningAuthorityForPrincipalResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }
}
