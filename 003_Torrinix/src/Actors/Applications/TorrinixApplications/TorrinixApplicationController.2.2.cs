/*
 * Creates a signing authority for one of the application's principals and reports the outcome as a
 * response message rather than as a thrown exception. The principal is loaded from the tree, and
 * an authority is first built from the request's PEM. If that works, the handler returns at once.
 * Otherwise it builds a fallback authority from the principal's signing certificate and has the
 * key vault issue five certificates. The first of those becomes the returned authority. Any
 * exception, including the one raised when the fallback fails, is tracked and turned into an
 * exception response.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Applications.TorrinixApplications;

public sealed partial record TorrinixApplicationController
{
    /// <summary>
    ///     Handles a request to create a new <see cref="SigningAuthority" /> with the subject of a principal of the node application.
    /// </summary>
    /// <param name="message">A <see cref="CreateSigningAuthorityForPrincipalRequestMessage" /> object representing the request message.</param>
    /// <param name="cancellationToken">An optional <see cref="CancellationToken" /></param>
    /// <returns>A <see cref="CreateSigningAuthorityForPrincipalResponseMessage" /> object representing the response message.</returns>
    public async ValueTask<CreateSigningAuthorityForPrincipalResponseMessage>
        OnCreateSigningAuthorityForPrincipalRequestAsync(CreateSigningAuthorityForPrincipalRequestMessage message,
            CancellationToken cancellationToken = default)
    {
        // The operation is disposed when the method leaves, on both the success and the exception
        // paths.
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            // The key vault service is needed only on the fallback path, but it is resolved before
            // any work starts.
            var keyVaultService = Context
                .Application
                .MicroserviceFactory
                .GetMicroservice<IApplicationKeyVaultService>(Context);

            // The principal is looked up under this application's own id, using the principal id
            // carried by the message.
            var principal = await Context
                .TorrinixTree
                .Applications[Context.Application.ApplicationId]
                .Neighborhood
                .Principals[message.PrincipalId]
                .VirtualActor()
                .GetAsync()
                .ConfigureAwait(false);

            // This is the signed number of seconds from now until the principal certificate's
            // NotBefore, truncated toward zero by the cast. For example, a certificate valid since
            // one hour ago gives -3600.
            var startDate = (long)(principal.Certificate.NotBefore.ToUniversalTime() - DateTime.UtcNow).TotalSeconds;
            // Only the error dictionary is kept. A successful PEM authority is discarded, and the
            // success response built below does not include it.
            var (_, errors) = await SigningAuthority
                .CreateAsync(principal, message.EncodedPEM, startDate, message.Description, true)
                .ThenAsync<SigningAuthority, (SigningAuthority, Dictionary<ErrorCodes, string>?)>(
                    static results => { return (results, null); },
                    (_) =>
                    {
                        // Any failure collapses into one SigningAuthorityError entry, so the
                        // original cause is not passed on.
                        return (null, new Dictionary<ErrorCodes, string>
                        {
                            { ErrorCodes.SigningAuthorityError, "Cannot create a new signing authority" }
                        }).AsTask<SigningAuthority?, (SigningAuthority, Dictionary<ErrorCodes, string>?)>();
                    }).ConfigureAwait(false);

            // Success here returns without generating any certificates.
            if (errors is null)
            {
                return new CreateSigningAuthorityForPrincipalResponseMessage(true, null);
            }

            // This fallback builds the authority from the principal's signing certificate and uses
            // it only as the optional issuer for the generated certificates; its failure is
            // reported as the handler's failure.
            var (signingAuthority, fallbackErrors) = await SigningAuthority
                .CreateAsync(principal.SigningCertificate, startDate)
                .ThenAsync<SigningAuthority, (SigningAuthority, Dictionary<ErrorCodes, string>?)>(
                    static results => { return (results, null); },
                    (_) =>
                    {
                        // This builds the same single-entry error dictionary as the first attempt.
                        return (null, new Dictionary<ErrorCodes, string>
                        {
                            { ErrorCodes.SigningAuthorityError, "Cannot create a new signing authority" }
                        }).AsTask<SigningAuthority?, (SigningAuthority, Dictionary<ErrorCodes, string>?)>();
                    }).ConfigureAwait(false);

            if (fallbackErrors is not null)
            {
                // The throw is caught below and returned as an exception response.
                throw new InvalidOperationException(fallbackErrors[ErrorCodes.SigningAuthorityError]);
            }

            var certificates = new List<X509Certificate2>();

            // Exactly five certificates are requested one after another, with index 0 through 4
            // placed in each description.
            for (var index = 0; index < 5; index++)
            {
                var certificate = await keyVaultService
                    .KeyVault
                    .KeyVaultCertificateFactory
                    .CreateCertificateAsync(
                        principal.KeyVaultDefinition,
                        Email.Default,
                        description: $"Microgrid '{message.Description}' root generation CS '{index}'",
                        onBehalfOf: principal.SigningCertificate,
                        optional: [signingAuthority],
                        cancellationToken: cancellationToken
                    ).ConfigureAwait(false);

                certificates.Add(certificate);
            }

            // First cannot fail here because the loop always adds five certificates. The
            // certificate at index 0 replaces the fallback authority.
            var firstCs = certificates.First();
            signingAuthority = await SigningAuthority.CreateAsync(firstCs, startDate).ConfigureAwait(false);

            // The response carries the new authority together with all five generated
            // certificates.
            return new CreateSigningAuthorityForPrincipalResponseMessage(signingAuthority, certificates);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            return CreateSigningAuthorityForPrincipalResponseMessage.ForException(exception);
        }
    }
}
