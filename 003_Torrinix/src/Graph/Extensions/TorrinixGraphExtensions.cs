/*
 * Returns a signing authority record and its certificate for a host, reusing one when possible and
 * otherwise registering a certificate with the Torrinix graph. Both methods first look for a live
 * authority owned by the current account and named after the host. They reuse it only if its
 * certificate, with a private key, can be found locally. Otherwise they take a signing-authority
 * certificate already issued by the application, or mint one chained to the application's
 * certificate or a key-vault root. They then add it through the graph and reload the authority by
 * the id read from that certificate. The local variant also writes the new certificates into the
 * current user's certificate stores.
 */
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Torrinix.Telemetry;
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;

namespace Torrinix.Graph.Extensions;

/// <summary>
/// Extension methods on the graph client. They depend on the client's application and account
/// context being set before they are called.
/// </summary>
public static class TorrinixGraphExtensions
{
    /// <summary>
    /// Get or add Signing Authority
    /// </summary>
    internal static async Task<(SigningAuthority SigningAuthority, X509Certificate2 Certificate)> GetOrAddSigningAuthorityAsync(
        this TorrinixGraphClient torrinixGraphClient,
        IApplicationKeyVaultService keyVaultService,
        string hostName,
        CancellationToken cancellationToken)
    {
        // Find a single signing authority with the same name as the given host name.
        var friendlyName = $"Torrinix Intermediate CA ({hostName})";
        // The name embeds the host, so hostName "build01" looks up "Torrinix Intermediate CA
        // (build01)". Records owned by other accounts are excluded.
        var signingAuthorities = await torrinixGraphClient.TorrinixApplication.SigningAuthorities.Request()
            .Where(sa => sa.Name == friendlyName &&
                         sa.OwnerId == torrinixGraphClient.TorrinixContext.AccountId)
            .GetAsync(cancellationToken)
            .ConfigureAwait(false);

        // An IsRemoved value of null or false both count as live, so only records explicitly
        // marked removed are skipped.
        var existingSigningAuthority = signingAuthorities
            .FirstOrDefault(s => s.IsRemoved is not true);

        // Reuse needs both a live record and a matching local certificate that carries its private
        // key, because the caller signs with it. A record whose certificate is missing or
        // public-only falls through and is registered again.
        if (existingSigningAuthority != null &&
            CertificateExtensions.TryGetCertificate(
                DistinguishedName.ForActor(existingSigningAuthority.Id),
                out var existingCertificate) && existingCertificate.HasPrivateKey)
        {
            return (existingSigningAuthority, existingCertificate);
        }

        // Get the application certificate.
        var torrinixApplication = await torrinixGraphClient.TorrinixApplication.Request()
            .GetAsync(cancellationToken)
            .ConfigureAwait(false);

        // Looks for a certificate already issued by the application's own certificate and marked
        // as a signing authority. This lets an earlier certificate be registered again instead of
        // minting a new one.
        var signingAuthorityCertificate = CertificateExtensions
            .GetIssuedCertificates(DistinguishedName.ForActor(torrinixApplication.Id))
            .FirstOrDefault(c => c.IsSigningAuthority());

        // If no signing authority exists, create a new signing authority certificate.
        if (signingAuthorityCertificate == null)
        {
            // The issuer is the application's certificate when it is found locally, and the
            // key-vault root only as a fallback.
            if (!CertificateExtensions.TryGetCertificate(DistinguishedName.ForActor(torrinixApplication.Id),
                out var issuingCertificate))
            {
                issuingCertificate =
                    await keyVaultService.GetCertificateAsync("RootCACertificate", cancellationToken).ConfigureAwait(false);
            }

            // Stops here when neither the local lookup nor the key vault produced an issuer, so
            // the chaining call below never runs with a null issuer.
            Guard.Throw.InvalidOperationException(issuingCertificate == null,
                $"Failed to load root certificate ''",
                null);


            // A fresh id goes into the subject's distinguished name and into the subject
            // alternative name. TryGetObjectIdentifier later reads an id back from this
            // certificate.
            var newSigningAuthorityId = Guid.NewGuid();

            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixGraphExtensions)}: Creating signing authority: '{newSigningAuthorityId}'",
                TorrinixLogLevel.Debug);

            // The certificate is valid from now until ten years ahead, both in UTC.
            signingAuthorityCertificate = issuingCertificate.NewECDsaIntermediateChainedCertificate(DistinguishedName.ForActor(newSigningAuthorityId),
                new ValidityPeriod()
                {
                    ValidFrom = DateTime.UtcNow,
                    ValidTo = DateTime.UtcNow.AddYears(10)
                },
                2,
                CertificateExtensions.SubjectAlternativeNameForVertex<SigningAuthority>(hostName, newSigningAuthorityId));
        }
        else
        {
            Telemetry.Telemetry.TrackTrace(
                $"TorrinixGraphExtensions: Using existing signing authority certificate: '{signingAuthorityCertificate.Subject}'",
                TorrinixLogLevel.Debug);
        }

        // This path adds the authority for both a newly minted certificate and a reused issued
        // one. Only the public PEM is sent, so the private key stays in the returned certificate
        // object.
        await torrinixGraphClient.TorrinixApplication.SigningAuthorities.Request().AddAsync(
            new AddSigningAuthorityRequest(
                signingAuthorityCertificate.PemExportPublicKeyCertificate(),
                new SigningAuthorityDefinition(friendlyName)),
            cancellationToken).ConfigureAwait(false);

        // The record is found by the id carried inside the certificate, not by anything the add
        // call returned. A certificate whose id cannot be read fails here, after the add call has
        // already been made.
        Guard.Throw.ArgumentException(
            !CertificateExtensions.TryGetObjectIdentifier(signingAuthorityCertificate, out var id),
            $"The Signing Authority Id is invalid",
            "Id");

        // The graph record is fetched again so the caller gets the stored authority that matches
        // the returned certificate.
        return (
            await torrinixGraphClient.SigningAuthorities[id].Request().GetAsync(cancellationToken)
                .ConfigureAwait(false),
            signingAuthorityCertificate);
    }

    /// <summary>
    /// Get or add Signing Authority
    /// </summary>
    internal static async Task<(SigningAuthority SigningAuthority, X509Certificate2 Certificate)> GetOrAddLocalSigningAuthorityAsync(
        this TorrinixGraphClient torrinixGraphClient,
        IApplicationKeyVaultService keyVaultService,
        string hostName,
        CancellationToken cancellationToken)
    {
        // Find a single signing authority with the same name as the given host name.
        var friendlyName = $"Torrinix Intermediate CA ({hostName})";
        // The lookup and reuse rules match GetOrAddSigningAuthorityAsync. This variant also
        // persists the certificates it creates into the current user's stores.
        var signingAuthorities = await torrinixGraphClient.TorrinixApplication.SigningAuthorities.Request()
            .Where(sa => sa.Name == friendlyName &&
                         sa.OwnerId == torrinixGraphClient.TorrinixContext.AccountId)
            .GetAsync(cancellationToken)
            .ConfigureAwait(false);

        var existingSigningAuthority = signingAuthorities
            .FirstOrDefault(s => s.IsRemoved is not true);

        if (existingSigningAuthority != null &&
            CertificateExtensions.TryGetCertificate(
                DistinguishedName.ForActor(existingSigningAuthority.Id),
                out var existingCertificate) && existingCertificate.HasPrivateKey)
        {
            Telemetry.Telemetry.TrackTrace(
                $"{nameof(TorrinixGraphExtensions)}: Adding certificate to CurrentUser/My: ' {existingSigningAuthority} '.",
                TorrinixLogLevel.Debug);

            return (existingSigningAuthority, existingCertificate);
        }

        // Get the application certificate.
        var torrinixApplication = await torrinixGraphClient.TorrinixApplication.Request()
            .GetAsync(cancellationToken)
            .ConfigureAwait(false);

        var signingAuthorityCertificate = CertificateExtensions
            .GetIssuedCertificates(DistinguishedName.ForActor(torrinixApplication.Id))
            .FirstOrDefault(c => c.IsSigningAuthority());

        // If no signing authority exists, create a new signing authority certificate.
        if (signingAuthorityCertificate == null)
        {
            if (!CertificateExtensions.TryGetCertificate(DistinguishedName.ForActor(torrinixApplication.Id),
                out var issuingCertificate))
            {
                // A null key-vault service is allowed here. The issuer then stays unset, and the
                // guard below throws.
                if (keyVaultService != null)
                {
                    issuingCertificate =
                        await keyVaultService.GetCertificateAsync("RootCACertificate", cancellationToken).ConfigureAwait(false);

                    // The store is opened before the local function runs because that function
                    // writes into this captured store.
                    using var rootStore = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
                    rootStore.Open(OpenFlags.ReadWrite);
                    AddCertificateToCurrentUserRoot(issuingCertificate);

                    void AddCertificateToCurrentUserRoot(X509Certificate2 certificate)
                    {
                        Telemetry.Telemetry.TrackTrace(
                            $"TorrinixGraphExtensions: Adding certificate to CurrentUser/Root: ' {certificate.FriendlyName} '.",
                            TorrinixLogLevel.Debug);

                        // Only the public part of the issuer is added to the CA store. The private
                        // key is not written there.
                        using var publicCertificate = certificate.WithoutPrivateKey();
                        rootStore.Add(publicCertificate);
                    }
                }
            }

            // This covers both a missing key-vault service and a key vault that returned no
            // certificate.
            Guard.Throw.InvalidOperationException(issuingCertificate == null,
                $"Failed to load root certificate ''",
                null);

            var newSigningAuthorityId = Guid.NewGuid();

            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixGraphExtensions)}: Creating signing authority: '{newSigningAuthorityId}'",
                TorrinixLogLevel.Debug);

            signingAuthorityCertificate = issuingCertificate.NewECDsaIntermediateChainedCertificate(DistinguishedName.ForActor(newSigningAuthorityId),
                new ValidityPeriod()
                {
                    ValidFrom = DateTime.UtcNow,
                    ValidTo = DateTime.UtcNow.AddYears(10)
                },
                2,
                CertificateExtensions.SubjectAlternativeNameForVertex<SigningAuthority>(hostName, newSigningAuthorityId));

            // Setting FriendlyName throws on non-Windows platforms in .NET, so elsewhere the
            // certificate keeps its default friendly name.
            if (OperatingSystem.IsWindows())
            {
                signingAuthorityCertificate.FriendlyName = friendlyName;
            }

            Telemetry.Telemetry.TrackTrace($"TorrinixGraphExtensions: Creating certificate: '{signingAuthorityCertificate.FriendlyName}'.",
                TorrinixLogLevel.Debug);

            // The new intermediate is written, as public only, into the current user's CA store,
            // next to any issuer added above.
            using (var rootStore = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser))
            {
                rootStore.Open(OpenFlags.ReadWrite);
                AddCertificateToCurrentUserRoot(signingAuthorityCertificate);

                void AddCertificateToCurrentUserRoot(X509Certificate2 certificate)
                {
                    Telemetry.Telemetry.TrackTrace(
                        $"TorrinixGraphExtensions: Adding certificate to CurrentUser/Root: '{certificate.FriendlyName}'.",
                        TorrinixLogLevel.Debug);

                    using var publicCertificate = certificate.WithoutPrivateKey();
                    rootStore.Add(publicCertificate);
                }
            }

            // The personal store receives the certificate with its private key, so a later call
            // can find it through TryGetCertificate and pass the HasPrivateKey check.
            using (var certificateStore = 
                new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                certificateStore.Open(OpenFlags.ReadWrite);
                AddCertificateToCurrentUserStoreWithPrivateKey(signingAuthorityCertificate);

                void AddCertificateToCurrentUserStoreWithPrivateKey(X509Certificate2 certificate)
                {
                    // The random password is used only for the PFX round trip below and is not
                    // kept afterwards.
                    var password = RandomPasswordGenerator.Create(24);

                    Telemetry.Telemetry.TrackTrace(
                        $"TorrinixGraphExtensions: Adding certificate to CurrentUser/My: '{certificate.FriendlyName}'.",
                        TorrinixLogLevel.Debug);

                    // Exporting to PFX and importing again with PersistKeySet gives a key that
                    // outlives this object once added to the store. Exportable keeps the private
                    // key exportable from the stored copy.
                    using var persistedCertificate = new X509Certificate2(
                        certificate.Export(X509ContentType.Pfx, password),
                        password,
                        X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
                    certificateStore.Add(persistedCertificate);
                }
            }
        }
        else
        {
            Telemetry.Telemetry.TrackTrace(
                $"TorrinixGraphExtensions: Using existing signing authority certificate: '{signingAuthorityCertificate.Subject}'",
                TorrinixLogLevel.Debug);
        }

        // The rest of this method, the add, id check and reload, matches the other method.
        await torrinixGraphClient.TorrinixApplication.SigningAuthorities.Request().AddAsync(
            new AddSigningAuthorityRequest(
                signingAuthorityCertificate.PemExportPublicKeyCertificate(),
                new SigningAuthorityDefinition(friendlyName)),
            cancellationToken).ConfigureAwait(false);

        Guard.Throw.ArgumentException(
            !CertificateExtensions.TryGetObjectIdentifier(signingAuthorityCertificate, out var id),
            $"The Signing Authority Id is invalid",
            "Id");

        // The returned certificate is the in-memory object, not the copy that was re-imported into
        // the personal store.
        return (
            await torrinixGraphClient.SigningAuthorities[id].Request().GetAsync(cancellationToken)
                .ConfigureAwait(false),
            signingAuthorityCertificate);
    }

}
