/*
 * Creates, stores, exports and checks X.509 certificates, and turns device certificates into JSON
 * Web Tokens and claims principals. Certificate creation runs from the public New* methods, which
 * choose key usages and basic constraints, through ChainedConfiguration or SelfSignedConfiguration
 * and the Add* extension helpers; chained results get their private key attached with
 * CopyWithPrivateKey. GetCertificateChainAsync walks issuers through the graph client and first
 * calls SetRootCertificateInMemoryAsync, which caches a root certificate in the shared
 * rootCACertificate field under AsyncLock. The private Validate reads that cache, so a root must
 * be loaded first for custom root trust to apply; otherwise the platform's default trust is used.
 * Device tokens are built from and checked against the certificate's subject CN and OU GUIDs and
 * its SAN URI.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Tokens.Jwt;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using Torrinix.Actors.Applications;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Authentication.Certificates.Asn;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace Torrinix.Authentication.Certificates;
/// <summary>
/// Every member is static. The only field assigned after type initialization is rootCACertificate,
/// so methods that rely on it depend on whether SetRootCertificateInMemoryAsync has already run in
/// this process.
/// </summary>
public static class CertificateExtensions
{
    /// <summary>
    /// Process-wide root cache. SetRootCertificateInMemoryAsync fills it, and the private Validate
    /// adds it to a custom trust store while it is non-null.
    /// </summary>
    private static X509Certificate2? rootCACertificate = null;

    /// <summary>
    /// Takes the graph discriminator of SelmelixDevice and drops its last '/'-separated segment.
    /// For a discriminator "a/b/c" the value is "a/b"; UriForVertex builds URI paths from the same
    /// prefix.
    /// </summary>
    public static readonly string SelmelixDeviceType = string.Join("/", GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>().Split('/')[..^1]);

    /// <summary>
    /// Maps the shortened device type prefix back to the full SelmelixDevice discriminator. It is
    /// filled once in the static initializer and holds a single entry.
    /// </summary>
    private static readonly Dictionary<string, string> ValidDevices = new Dictionary<string, string>()
    {
        [SelmelixDeviceType] = GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>()
    };

    /// <summary>
    /// A semaphore with one slot, so at most one caller at a time runs the root-loading body of
    /// SetRootCertificateInMemoryAsync.
    /// </summary>
    private static readonly SemaphoreSlim AsyncLock = new SemaphoreSlim(1);

    /// <summary>
    /// A read-only view of a certificate's subject alternative name extension, parsed once in the
    /// constructor into a map from lowercased entry names to values.
    /// </summary>
    public class SubjectAlternativeNameValues
    {
        private readonly Dictionary<string, string> values;

        internal SubjectAlternativeNameValues(X509Certificate2 certificate)
        {
            // The library's multi-line formatting of the extension differs between platforms. On
            // Windows entries are split on newline characters and use '='; elsewhere they are
            // split on each of the comma and space characters and use ':'. The string separator is
            // used to rejoin values that contained the delimiter.
            var (separators, valueDelimiter, valueSeperator) = OperatingSystem.IsWindows()
                ? (Environment.NewLine.ToCharArray(), '=', "=")
                : (", ".ToCharArray(), ':', ":");

            // The SAN extension must exist. A certificate without it fails here, so
            // SubjectAlternativeNames and GetSelmelixDeviceInformation cannot be used on such
            // certificates.
            var extension = Guard.Verify.IsNotNull(certificate.Extensions["2.5.29.17"], nameof(certificate.Extensions));
            var asn = new AsnEncodedData(extension.Oid, extension.RawData);
            // Format(true) produces the readable multi-line text that the rest of the constructor
            // splits into "name" and "value" parts.
            var parts = asn.Format(true).Split(separators);

            this.values = parts.Where(part => !string.IsNullOrEmpty(part)).Select(part => part.Split(valueDelimiter)).GroupBy(part => part[0].ToLowerInvariant()).ToDictionary(group => group.Key, group => string.Join(valueSeperator, group.First()[1..]));
        }

        /// <summary>
        /// Looks up the exact key "dns" in the parsed map. It returns the first such entry only.
        /// </summary>
        public bool TryGetDnsValue([NotNullWhen(true)] out string? value) => values.TryGetValue("dns", out value);

        /// <summary>
        /// Accepts either the "url" or the "uri" key and tries "url" first, so whichever spelling
        /// the platform formatter emits can be read.
        /// </summary>
        public bool TryGetUriValue([NotNullWhen(true)] out string? value) => 
            values.TryGetValue("url", out value) || values.TryGetValue("uri", out value);
    }

    public static string AuthorityKeyIdentifier(this X509Certificate2 certificate)
    {
        if (certificate.Extensions["2.5.29.35"] is X509Extension x509Extension)
        {
            // Skips the four prefix bytes that ChainedConfiguration puts in front of the copied
            // key identifier data. The remainder is wrapped in an
            // X509SubjectKeyIdentifierExtension so that it comes back in that class's hex string
            // format.
            var dataValue = new X509SubjectKeyIdentifierExtension(x509Extension.RawData[4..], false);
            return Guard.Verify.IsNotNull(dataValue.SubjectKeyIdentifier, nameof(AuthorityKeyIdentifier));
        }
        // A certificate without this extension, such as one from NewECDsaRootCertificate or
        // SelfSignedConfiguration, yields null here.
        return null;
    }

    /// <summary>
    /// Signs the device payload with the certificate's own ECDSA private key. The certificate
    /// therefore needs an attached ECDSA key, and the output can be checked with
    /// ValidateSelmelixDeviceToken against the same certificate's public key.
    /// </summary>
    public static JsonWebToken CreateSignedSelmelixDeviceJwtSecurityToken(this X509Certificate2 certificate)
    {
        var signingCredentials = new SigningCredentials(key: new ECDsaSecurityKey(certificate.GetECDsaPrivateKey()), algorithm: "ES256");
        // The key id header carries the certificate thumbprint, so a receiver can tell which
        // certificate produced the signature.
        var jwtHeader = new JwtHeader(signingCredentials) { { "kid", certificate.Thumbprint } };

        // The token is serialized by JwtSecurityTokenHandler and then parsed into a JsonWebToken,
        // so callers get the newer token type with its EncodedToken available.
        return new JsonWebToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(jwtHeader, certificate.GetSelmelixDeviceJwtPayload())));
    }

    /// <summary>
    /// Returns the certificate followed by the issuers found in the graph, loaded recursively until
    /// a certificate whose Subject equals its Issuer is reached. Each level queries the graph by
    /// issuer subject and authority key identifier.
    /// </summary>
    public static async Task<X509Certificate2Collection> GetCertificateChainAsync(this X509Certificate2 certificate, TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken = default)
    {
        X509Certificate2Collection collection = new X509Certificate2Collection();
        // The leaf certificate is always first, which is the position the collection overload of
        // Validate treats as the certificate to build.
        collection.Add(certificate);

        // Ensures the root cache is filled before any validation that might follow on the returned
        // collection.
        await SetRootCertificateInMemoryAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

        // A certificate whose Subject string equals its Issuer ends the recursion. It is returned
        // alone, or alongside whatever the caller already gathered.
        if (certificate.Subject != certificate.Issuer)
        {
            Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(CertificateExtensions)}: Loading certificate dependency. Issuer: '{certificate.Issuer}' KeyIdentifier: '{certificate.AuthorityKeyIdentifier()}'.", TorrinixLogLevel.Debug);
            // Both the issuer subject and the authority key identifier must match. This separates
            // issuers that share a subject but use different keys.
            var vertices = await torrinixGraphClient.Certificates.Request().Where(c => c.Subject == certificate.Issuer && c.SubjectKeyIdentifier == certificate.AuthorityKeyIdentifier()).GetAsync(cancellationToken).ConfigureAwait(false);

            var certificates = vertices.Select(vertex => PemImportCertificate(vertex.Cer)).ToArray();
            // Missing and duplicate issuers are only logged. With zero matches the chain simply
            // stops at this certificate, and with duplicates every match is added and followed.
            if (certificates.Length == 0)
            {
                Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(CertificateExtensions)}: Failed to locate certificate dependency. Issuer: '{certificate.Issuer}' KeyIdentifier: '{certificate.AuthorityKeyIdentifier()}'.", TorrinixLogLevel.Warning);
            }
            else if (certificates.Length > 1)
            { 
                Torrinix.Telemetry.Telemetry.TrackTrace($"{nameof(CertificateExtensions)}: There are '{certificates.Length}' duplicate certificate dependencies for Issuer: '{certificate.Issuer}' KeyIdentifier: '{certificate.AuthorityKeyIdentifier()}'.", TorrinixLogLevel.Warning);
            }

            collection.AddRange(certificates);
            // Each issuer's own chain is loaded in parallel. Because every returned chain starts
            // with that issuer, which was already added, the Contains check skips it and any
            // certificate reached through more than one path.
            foreach (var internalCertificateCollection in await Task.WhenAll(certificates.Select(c => c.GetCertificateChainAsync(torrinixGraphClient))).ConfigureAwait(false))
            {
                foreach (var internalCertificate in internalCertificateCollection)
                {
                    if (!collection.Contains(internalCertificate))
                    {
                        collection.Add(internalCertificate);
                    }
                }
            }
        }

        // The order is leaf, then direct issuers, then their ancestors in the order the nested
        // calls returned them. This is the order that Validate and
        // PemExportPublicKeyCertificateChain expect.
        return collection;
    }

    /// <summary>
    /// Pulls the device identity from the certificate: the subject CN must be a GUID object id, the
    /// subject OU a GUID tenant id, and the SAN must carry a URI or URL entry.
    /// </summary>
    public static (Guid objectIdentifier, Guid tenantIdentifier, string uri) GetSelmelixDeviceInformation(this X509Certificate2 certificate)
    {
        // Splits the subject on ',' and then '=' and trims both sides. For example "CN=<guid>,
        // OU=<guid>" gives the keys "CN" and "OU". A repeated attribute name makes ToDictionary
        // throw, and a part without '=' fails on a[1].
        var x500DistinguishedName = certificate.SubjectName.Name.Split(',').Select(v => v.Split('=')).ToDictionary(a => a[0].Trim(), a => a[1].Trim());
        // Constructing the SAN view throws first when the certificate has no SAN extension.
        var san = certificate.SubjectAlternativeNames();

        // All three checks must pass. Any missing or non-GUID value, or a SAN without a URI, leads
        // to the same ArgumentException.
        if (x500DistinguishedName.TryGetValue("CN", out var objectId) && Guid.TryParse(objectId, out Guid objectIdentifier) && 
            x500DistinguishedName.TryGetValue("OU", out var orgId) && Guid.TryParse(orgId, out Guid tenantIdentifier) &&
            san.TryGetUriValue(out var uri))
        {
            return new(objectIdentifier, tenantIdentifier, uri);
        }
        else
        {
            throw new ArgumentException("Invalid device certificate.");
        }
    }

    /// <summary>
    /// Builds one "audience/scope" string for each audience and each space-separated entry of the
    /// single "scp" claim. Audience "a" with scp "read write" gives "a/read" and "a/write". Single
    /// throws when there is no scp claim or more than one, and because the method is an iterator
    /// this only happens once enumeration starts.
    /// </summary>
    public static IEnumerable<string> GetScopes(this JsonWebToken token)
    {
        foreach (var audience in token.Audiences)
            foreach (var scope in token.Claims.Single(c => c.Type == "scp").Value.Split(' '))
                yield return $"{audience}/{scope}";
    }

    /// <summary>
    /// Compares the DER bytes of the subject and issuer names. This is exact byte equality, unlike
    /// the string comparison used by IsSigningAuthority and GetCertificateChainAsync.
    /// </summary>
    public static bool IsSelfSigned(this X509Certificate2 certificate)
    {
        var subjectName = ((ReadOnlySpan<byte>)certificate.SubjectName.RawData);
        var issuerName = ((ReadOnlySpan<byte>)certificate.IssuerName.RawData);
        return subjectName.SequenceEqual(issuerName);
    }

    /// <summary>
    /// True only for a certificate issued by another party that carries a key usage extension
    /// allowing certificate signing. A certificate whose Issuer string equals its Subject returns
    /// false even if it has that usage.
    /// </summary>
    public static bool IsSigningAuthority(this X509Certificate2 certificate)
    {
        return certificate.Issuer != certificate.Subject
            ? certificate.Extensions
                .OfType<X509KeyUsageExtension>()
                .Any(e => (e.KeyUsages & X509KeyUsageFlags.KeyCertSign) == X509KeyUsageFlags.KeyCertSign)
            : false;
    }

    /// <summary>
    /// Throwing counterpart of TryGetObjectIdentifier. The guard is given the failed parse as its
    /// condition, so a subject CN that is missing or not a GUID reports the message shown.
    /// </summary>
    public static Guid ObjectIdentifier(this X509Certificate2 certificate)
    {
        Guard.Throw.Exception(!certificate.TryGetObjectIdentifier(out var value), "Certificate subject CN must be a Guid.");
        return value;
    }

    /// <summary>
    /// Writes the PKCS#12 export, which includes the private key when one is attached, inside
    /// CERTIFICATE armor lines. PemImportCertificate with a password reads this shape back.
    /// </summary>
    public static string PemExportPfxFullCertificate(this X509Certificate2 cert, string? password = null)
    {
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(PemDecoder.GetBegin("CERTIFICATE"));
        // A null or empty password gives an export without password protection; any other value
        // protects the PKCS#12 data with it.
        if (string.IsNullOrEmpty(password))
        {
            builder.AppendLine(Convert.ToBase64String(cert.Export(X509ContentType.Pkcs12), Base64FormattingOptions.InsertLineBreaks));
        }
        else
        {
            builder.AppendLine(Convert.ToBase64String(cert.Export(X509ContentType.Pkcs12, password), Base64FormattingOptions.InsertLineBreaks));
        }
        builder.AppendLine(PemDecoder.GetEnd("CERTIFICATE"));
        return builder.ToString();
    }

    /// <summary>
    /// Strips the private key through WithoutPrivateKey before exporting DER. The PEM text
    /// therefore never carries key material, even for certificates that have a key attached.
    /// </summary>
    public static string PemExportPublicKeyCertificate(this X509Certificate2 certificate)
    {
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(PemDecoder.GetBegin("CERTIFICATE"));
        builder.AppendLine(Convert.ToBase64String(certificate.WithoutPrivateKey().Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks));
        builder.AppendLine(PemDecoder.GetEnd("CERTIFICATE"));
        return builder.ToString();
    }

    /// <summary>
    /// Writes one CERTIFICATE block per element, in collection order and without private keys. An
    /// empty collection yields an empty string.
    /// </summary>
    public static string PemExportPublicKeyCertificateChain(this X509Certificate2Collection collection)
    {
        StringBuilder builder = new StringBuilder();
        
        for (int i = 0; i < collection.Count; i++)
        {
            builder.AppendLine(PemDecoder.GetBegin("CERTIFICATE"));
            builder.AppendLine(Convert.ToBase64String(collection[i].WithoutPrivateKey().Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks));
            builder.AppendLine(PemDecoder.GetEnd("CERTIFICATE"));
        }
        
        return builder.ToString();
    }

    /// <summary>
    /// Imports a PEM formatted certificate.
    /// </summary>
    public static X509Certificate2 PemImportCertificate(this string value) => new X509Certificate2(PemDecoder.DecodeSection(value, "CERTIFICATE"));

    /// <summary>
    /// Imports a PEM formatted password protected certificate.
    /// </summary>
    public static X509Certificate2 PemImportCertificate(string value, string password, X509KeyStorageFlags keyStorageFlags) => new X509Certificate2(PemDecoder.DecodeSection(value, "CERTIFICATE"), password, keyStorageFlags);

    /// <summary>
    /// Imports a PEM formatted password protected certificate.
    /// </summary>
    public static X509Certificate2 PemImportCertificate(string value, string password) => new X509Certificate2(PemDecoder.DecodeSection(value, "CERTIFICATE"), password);

    /// <summary>
    /// Imports a PEM formatted certificate chain, the first one is signed by the next and so on.
    /// </summary>
    public static X509Certificate2Collection PemImportCertificateCollection(this string value)
    {
        // Each decoded section becomes its own certificate in input order, so the first PEM block
        // ends up at index 0, the position Validate and ToCertificateVertex treat as the leaf.
        X509Certificate2Collection collection = new X509Certificate2Collection();
        foreach (var decodedChainElement in PemDecoder.DecodeChain(value, "CERTIFICATE"))
        {
            collection.Add(new X509Certificate2(decodedChainElement));
        }
        return collection;
    }

    /// <summary>
    /// A null token or a missing claim both give null.
    /// </summary>
    public static string PreferredUserName(this JsonWebToken token) => token?.Claims.FirstOrDefault(c => c.Type == Claims.PreferredName)?.Value;

    /// <summary>
    /// Loads the root certificate into the shared cache once per process, so later Validate calls
    /// can use custom root trust.
    /// </summary>
    public static async Task SetRootCertificateInMemoryAsync(TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken = default)
    {
        // Fast path without the lock once a root is cached. A second caller that passed this check
        // before the first finished will still enter the lock and load again.
        if(rootCACertificate is not null)
        {
            return;
        }

        // Waiting can end early through cancellation, which throws before the try block, so
        // Release is never reached without a matching acquire.
        await AsyncLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // The local store lookup is tried first, using the subject built for the application's
            // controller id and accepting only certificates the platform considers valid.
            TryGetCertificate(DistinguishedName.ForActor(torrinixGraphClient.TorrinixApplication.ControllerId), out X509Certificate2? applicationCertificate);
            if (applicationCertificate is not null)
            {
                rootCACertificate = applicationCertificate;
                return;
            }

            // Falls back to the key vault service from the graph client's service provider. When
            // no such service is registered the cache stays null and Validate keeps the default
            // trust mode.
            var applicationKeyVault = torrinixGraphClient.TorrinixContext.GetService<Torrinix.Actors.Applications.TorrinixApplications.IApplicationKeyVaultService>();
            if(applicationKeyVault is not null)
            {
                // Whatever the service returns under the name "RootCACertificate" is stored,
                // including null.
                rootCACertificate = await applicationKeyVault.GetCertificateAsync("RootCACertificate", cancellationToken).ConfigureAwait(false);
            }
        }
        finally
        {
            AsyncLock.Release();
        }
    }

    /// <summary>
    /// A SAN holding only the vertex URI. AddSubjectAlternativeName later also adds that URI's host
    /// as a DNS name.
    /// </summary>
    public static SubjectAlternativeName SubjectAlternativeNameForVertex<T>(string hostName, Guid vertexId) where T : Vertex => new SubjectAlternativeName()
    {
        Uris = new Uri[] { UriForVertex<T>(hostName, vertexId) }
    };

    /// <summary>
    /// Creates a new parsed view on every call. It throws when the certificate has no SAN
    /// extension.
    /// </summary>
    public static SubjectAlternativeNameValues SubjectAlternativeNames(this X509Certificate2 certificate) => new SubjectAlternativeNameValues(certificate);

    /// <summary>
    /// Relies on the extensions collection returning the key identifier as an
    /// X509SubjectKeyIdentifierExtension. An absent extension fails the guard instead of returning
    /// null.
    /// </summary>
    public static string SubjectKeyIdentifier(this X509Certificate2 certificate) => 
        Guard.Verify.IsNotNull((certificate.Extensions["2.5.29.14"] as X509SubjectKeyIdentifierExtension)?.SubjectKeyIdentifier, "SubjectKeyIdentifier");

    [return: NotNull]
    public static Certificate ToCertificateVertex(string certificateChain, Guid id)
    {
        // Only the first certificate of the PEM chain becomes the vertex; the rest are parsed and
        // discarded. An empty chain makes the index throw.
        return (Torrinix.Authentication.Certificates.CertificateExtensions.PemImportCertificateCollection(certificateChain)[0]).ToCertificateVertex(id);
    }

    [return: NotNull]
    public static Certificate ToCertificateVertex(this X509Certificate2 certificate, Guid id)
    {
        // The stored PEM is public only. Any private key on the certificate stays out of the graph
        // vertex.
        var cer = certificate.PemExportPublicKeyCertificate();
        var vertexId = id;
        var subject = certificate.Subject;
        var thumbprint = certificate.Thumbprint;
        var subjectKeyIdentifier = certificate.SubjectKeyIdentifier();
        // May be null for root or self-signed certificates, which carry no authority key
        // identifier.
        var authorityKeyIdentifier = certificate.AuthorityKeyIdentifier();
        var notBefore = certificate.NotBefore;

        return new Certificate(cer, vertexId, certificate.NotAfter, notBefore, subject, subjectKeyIdentifier, thumbprint, authorityKeyIdentifier);
    }

    /// <summary>
    /// Builds the same payload as the signed token but with an empty header, so the resulting
    /// principal carries the device oid and tid claims plus the standard issuer, audience and
    /// lifetime claims. Certificates that are not device certificates throw from
    /// GetSelmelixDeviceInformation.
    /// </summary>
    public static ClaimsPrincipal ToDeviceClaimsPrincipal(this X509Certificate2 certificate, string scheme)
    {
        // The token is written unsigned from a JwtSecurityToken built on this header, and the
        // claims are read back from it.
        var jwtHeader = new JwtHeader();
        JsonWebToken selmelixDeviceJsonWebToken = new JsonWebToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(jwtHeader, certificate.GetSelmelixDeviceJwtPayload())));
        // The scheme becomes the identity's authentication type, which marks the identity as
        // authenticated.
        return new ClaimsPrincipal(new ClaimsIdentity(selmelixDeviceJsonWebToken.Claims, scheme));
    }

    /// <summary>
    /// Searches the personal, root, intermediate and third-party root stores of both the machine
    /// and the user for the given friendly names, removes the matches, and reports whether any were
    /// found.
    /// </summary>
    public static bool TryDeleteCertificatesByFriendlyName(params string[]? friendlyNames)
    {
        var thumbprints = ImmutableHashSet<string>.Empty.ToBuilder();

        foreach (var storeLocation in new StoreLocation[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
        {
            foreach (var storeName in new StoreName[] { StoreName.My, StoreName.Root, StoreName.CertificateAuthority, StoreName.AuthRoot })
            {
                // Each store is handled on its own. An exception carrying the one HResult named in
                // the filter is swallowed and the loop moves to the next store, while other
                // exceptions propagate out of the method.
                try
                {
                    using var store = new X509Store(storeName, storeLocation);
                    var collection = new X509Certificate2Collection();

                    store.Open(OpenFlags.ReadWrite);

                    for (int i = 0; i < store.Certificates.Count; i++)
                    {
                        var cert = store.Certificates[i];

                        if (friendlyNames.Contains(cert.FriendlyName))
                        {
                            // The thumbprint is recorded before removal is attempted, so a match
                            // in a store whose removal throws the filtered exception still counts
                            // toward the result.
                            thumbprints.Add(store.Certificates[i].Thumbprint);
                            collection.Add(store.Certificates[i]);
                        }
                    }

                    // RemoveRange runs only when something matched, so stores without matches are
                    // opened but left unchanged.
                    if (collection.Count > 0)
                    {
                        store.RemoveRange(collection);
                    }
                }
                catch (Exception e) when (e.HResult == unchecked((int)0x80070005)) { }
            }
        }

        // The builder is a set, so a certificate present in several stores counts once. The
        // thumbprints themselves are not returned.
        return thumbprints.Count > 0;
    }

    /// <summary>
    /// Removes certificates whose subject distinguished name matches from the personal and root
    /// stores of the machine and the user, and returns their thumbprints.
    /// </summary>
    public static bool TryDeleteCertificatesBySubject(string certSubject, [NotNullWhen(true)] out ImmutableHashSet<string>? thumbprints)
    {
        var thumbprintsValue = ImmutableHashSet<string>.Empty.ToBuilder();

        // Parsing the subject into an X500DistinguishedName normalizes it, so Find compares
        // against the library's canonical form rather than the caller's text.
        var distinguishedName = new X500DistinguishedName(certSubject);

        foreach (var storeLocation in new StoreLocation[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
        {
            foreach (var storeName in new StoreName[] { StoreName.My, StoreName.Root })
            {
                try
                {
                    using var store = new X509Store(storeName, storeLocation);

                    store.Open(OpenFlags.ReadWrite);

                    // The final true means only certificates the platform considers valid are
                    // matched and removed; expired or untrusted ones with the same subject stay.
                    var certCollection = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, distinguishedName.Name, true);
                    store.RemoveRange(certCollection);

                    // Thumbprints are recorded after RemoveRange, so they are only collected when
                    // removal in that store did not throw.
                    for (int i = 0; i < certCollection.Count; i++)
                    {
                        thumbprintsValue.Add(certCollection[i].Thumbprint);
                    }
                }
                catch (Exception e) when (e.HResult == unchecked((int)0x80070005)) { }
            }
        }

        // The out value is always assigned, even as an empty set, so callers can use it whatever
        // the return value.
        thumbprints = thumbprintsValue.ToImmutable();
        return thumbprintsValue.Count > 0;
    }

    /// <summary>
    /// Same lookup as the three-argument overload, restricted to certificates the platform
    /// considers valid.
    /// </summary>
    public static bool TryGetCertificate(this DistinguishedName distinguishedName, [NotNullWhen(true)] out X509Certificate2? result) => TryGetCertificate(distinguishedName, true, out result);

    /// <summary>
    /// Same CN parsing as TryGetObjectIdentifier but applied to the issuer name. The value stays
    /// Guid.Empty when the CN is missing or not a GUID.
    /// </summary>
    public static bool TryGetIssuerIdentifier(this X509Certificate2 certificate, out Guid value)
    {
        value = Guid.Empty;
        var x500DistinguishedName = certificate.Issuer.Split(',').Select(v => v.Split('=')).ToDictionary(a => a[0].Trim(), a => a[1].Trim());
        return x500DistinguishedName.TryGetValue("CN", out var objectId) && Guid.TryParse(objectId, out value);
    }

    /// <summary>
    /// Parses the subject CN as a GUID. As in GetSelmelixDeviceInformation, a repeated attribute
    /// name or a part without '=' throws rather than returning false.
    /// </summary>
    public static bool TryGetObjectIdentifier(this X509Certificate2 certificate, out Guid value)
    {
        value = Guid.Empty;
        var x500DistinguishedName = certificate.Subject.Split(',').Select(v => v.Split('=')).ToDictionary(a => a[0].Trim(), a => a[1].Trim());
        return x500DistinguishedName.TryGetValue("CN", out var objectId) && Guid.TryParse(objectId, out value);
    }

    public static Uri UriForVertex<T>(string hostName, Guid vertexId) where T : Vertex => 
        new Uri($"https://{String.Join("/", new List<string> { hostName }.Concat(GraphTypeExtensions.DiscriminatorForType<T>().Split('/')[..^1]).Concat(new[] { vertexId.ToString() }))}");

    /// <summary>
    /// Builds a chain for a single certificate using only the platform stores and the cached root.
    /// Like the private overload it returns true or throws.
    /// </summary>
    public static bool Validate(this X509Certificate2 certificate)
    {
        using var chain = new X509Chain();
        return Validate(chain, certificate);
    }

    /// <summary>
    /// Treats index 0 as the leaf and adds every other element to ExtraStore, working from the end.
    /// For three elements, [2] then [1] are added and [0] is built. One element adds nothing, and
    /// an empty collection throws on collection[0].
    /// </summary>
    public static bool Validate(this X509Certificate2Collection collection)
    {
        using var chain = new X509Chain();
        for (int i = collection.Count - 1; i > 0; i--)
        {
            Torrinix.Telemetry.Telemetry.TrackTrace("Validate added " + collection[i].Subject, TorrinixLogLevel.Debug) ;
            chain.ChainPolicy.ExtraStore.Add(collection[i]);
        }
        return Validate(chain, collection[0]);
    }

    /// <summary>
    /// Checks that a device token matches the device certificate. The oid and tid claims must equal
    /// the certificate's CN and OU, and the signature, issuer and audience must all validate
    /// against that certificate.
    /// </summary>
    public static ClaimsPrincipal ValidateSelmelixDeviceToken(this X509Certificate2 certificate, JsonWebToken jwt, out string audience)
    {
        ECDsaSecurityKey eCDsaSecurityKey = new ECDsaSecurityKey(certificate.GetECDsaPublicKey());
        var (objectIdentifier, tenantIdentifier, uri) = (certificate.GetSelmelixDeviceInformation());
        var (oid, tid) = (jwt.Claims.GetSelmelixDeviceInformation());
        // Identity mismatch is rejected before any signature work, with the same message whichever
        // value differs.
        if(oid != objectIdentifier || tid != tenantIdentifier)
        {
            throw new ArgumentException("Invalid token provided.");
        }

        // The audience is assigned before validation, so the caller receives it even when
        // ValidateToken throws.
        audience = uri;
        // The issuer is expected to be the certificate's issuer name and the audience its SAN URI,
        // matching what GetSelmelixDeviceJwtPayload writes. Lifetime checks are left at the
        // library defaults.
        var validationParams = new TokenValidationParameters
        {
            ValidateIssuer = true,
            ValidIssuer = certificate.IssuerName.Name,

            ValidateAudience = true,
            ValidAudience = audience,

            ValidateIssuerSigningKey = true,
            IssuerSigningKey = eCDsaSecurityKey,

            ValidAlgorithms = new string[] { "ES256" }
        };

        // ValidateToken throws on any failed check rather than returning null, so a returned
        // principal means every configured check passed.
        return new JwtSecurityTokenHandler().ValidateToken(jwt.EncodedToken, validationParams, out _);
    }

    /// <summary>
    /// Re-imports the DER export of the certificate, giving a new object with no private key
    /// attached.
    /// </summary>
    public static X509Certificate2 WithoutPrivateKey(this X509Certificate2 certificate) => new X509Certificate2(certificate.Export(X509ContentType.Cert));

    /// <summary>
    /// Builds the device token payload with oid and tid claims taken from the certificate. It
    /// throws through GetSelmelixDeviceInformation for certificates that do not carry a device
    /// identity.
    /// </summary>
    private static JwtPayload GetSelmelixDeviceJwtPayload(this X509Certificate2 certificate)
    {
        var (objectIdentifier, tenantIdentifier, uri) = certificate.GetSelmelixDeviceInformation();
        var issuer = certificate.IssuerName.Name;
        var audience = uri;
        var claims = new[] { new Claim(Claims.Oid, objectIdentifier.ToString()), new Claim(Claims.Tid, tenantIdentifier.ToString()) };
        // Despite its name, this value is the issued-at time (iat); the token expires at the
        // certificate's NotAfter.
        var expires = new DateTimeOffset(DateTime.Now).DateTime;

        // Issuer, audience, and nbf come from the certificate, so ValidateSelmelixDeviceToken can
        // rebuild the same expectations from the same certificate.
        return new JwtPayload(issuer, audience, claims, certificate.NotBefore, certificate.NotAfter, expires);
    }

    /// <summary>
    /// Shared chain build for both public Validate overloads. Revocation checking is off, and the
    /// custom trust store is used only when a root is cached. It never returns false: a failed
    /// build throws with the distinct chain status values joined by commas.
    /// </summary>
    private static bool Validate(this X509Chain chain, X509Certificate2 certificate)
    {
        Torrinix.Telemetry.Telemetry.TrackTrace($"start Validate", TorrinixLogLevel.Debug);

        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;

        if (rootCACertificate is not null)
        {
            // With custom root trust, only the cached root anchors the chain; roots in the
            // platform stores are no longer trusted for this build.
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            chain.ChainPolicy.CustomTrustStore.Add(rootCACertificate!);
        }

        // Validity is checked against the current local time.
        chain.ChainPolicy.VerificationTime = DateTime.Now;
        // A zero timeout stops the build from waiting on network retrieval of missing issuers, so
        // chains depend only on ExtraStore, the platform stores and the custom trust store.
        chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 0);

        if (!chain.Build(certificate))
        {
            throw new InvalidOperationException(String.Join(", ", chain.ChainStatus.Select(s => s.Status.ToString()).Distinct()));
        }

        return true;
    }

    /// <summary>
    /// Delegates entirely to PemDecoder to pair the certificate with the given key, optionally
    /// protected by the password.
    /// </summary>
    public static X509Certificate2 CreateCertificateWithPrivateKey(this X509Certificate2 certificate, AsymmetricAlgorithm privateKey, string? password = null) 
    => PemDecoder.CreateCertificateWithPrivateKey(certificate, privateKey, password);

    /// <summary>
    /// Lazily yields valid certificates issued by the given name. The user personal store comes
    /// first, then, on Windows only, the machine personal store. The stores are opened when
    /// enumeration starts and disposed when it ends or is abandoned.
    /// </summary>
    public static IEnumerable<X509Certificate2> GetIssuedCertificates(this DistinguishedName distinguishedName)
    {
        using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadOnly);

        var x500DistinguishedName = distinguishedName.GetX500DistinguishedName();

        using var enumerator = store.Certificates.Find(X509FindType.FindByIssuerDistinguishedName, x500DistinguishedName.Name, true).GetEnumerator();
        while(enumerator.MoveNext())
        {
            var cert = enumerator.Current;
            yield return cert;
        }

        // Off Windows only the user store is searched, so results can differ between platforms for
        // the same certificates.
        if(OperatingSystem.IsWindows())
        {
            using var localMachineStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            localMachineStore.Open(OpenFlags.ReadOnly);

            using var localMachineEnumerator = localMachineStore.Certificates.Find(X509FindType.FindByIssuerDistinguishedName, x500DistinguishedName.Name, true).GetEnumerator();
            while(localMachineEnumerator.MoveNext())
            {
                var cert = localMachineEnumerator.Current;
                yield return cert;
            }
        }
    }

    /// <summary>
    /// Grants read access on the private key file to the interactive user group and returns the
    /// result of GrantReadAccessToPrivateKey.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static bool GrantInteractiveUserReadAccessToPrivateKey(this X509Certificate2 certificate)
        => certificate.GrantReadAccessToPrivateKey(new SecurityIdentifier(WellKnownSidType.InteractiveSid, null).Translate(typeof(NTAccount)));

    /// <summary>
    /// Same as the interactive variant but for the network service account.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static bool GrantNetworkServiceReadAccessToPrivateKey(this X509Certificate2 certificate)
        => certificate.GrantReadAccessToPrivateKey(new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null).Translate(typeof(NTAccount)));

    /// <summary>
    /// Adds an allow rule for Read on the CNG private key file located by TryGetPrivateKeyFilePath.
    /// It either returns true or throws.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static bool GrantReadAccessToPrivateKey(this X509Certificate2 certificate, IdentityReference account)
    {
        if (certificate.TryGetPrivateKeyFilePath(out var filePath))
        {
            FileInfo fInfo = new FileInfo(filePath);
            FileSecurity fSecurity = fInfo.GetAccessControl();
            fSecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.Read, AccessControlType.Allow));
            fInfo.SetAccessControl(fSecurity);
            return true;
        }
        else
        {
            // Thrown both when the certificate has no CNG key and when the computed key file does
            // not exist.
            throw new FileNotFoundException("The Certicate private key file was not found.");
        }
    }

    /// <summary>
    /// Signs a caller-built request as a non-CA end-entity certificate for client and server
    /// authentication. The result comes from request.Create and has no private key attached, so the
    /// caller must pair it with the key that built the request.
    /// </summary>
    public static X509Certificate2 NewDeviceChainedCertificate(
        this X509Certificate2 signingCertificate,
        CertificateRequest certificateRequest,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);

        // No CA flag and no path length. The constraint is still marked critical, so verifiers
        // must process it.
        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = false,
            HasPathLengthConstraint = false,
            PathLengthConstraint = 0,
            Critical = true
        };

        return ChainedConfiguration(certificateRequest, basicConstraints, validityPeriod, subjectAlternativeName, signingCertificate, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Generates an ECDsa application certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewECDsaApplicationChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);

        // Shares the private helper with the client and server variants, which differ only in the
        // enhanced key usages passed in.
        return NewECDsaChainedCertificate(signingCertificate, distinguishedName, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// The certificate request for a device that is generated using the ECC named curves nistP256.   
    /// </summary>
    public static (CertificateRequest, ECDsa) NewECDsaCertificateRequest(
        this DistinguishedName distinguishedName,
        ECDsaConfiguration? eCDsaConfiguration = null,
        ECCurve? ecCurve = null)
    {
        // A null configuration falls back to a new default ECDsaConfiguration, whose key size and
        // hash algorithm are then used.
        if (eCDsaConfiguration is null)
            eCDsaConfiguration = new ECDsaConfiguration();

        // P-256 is used unless a curve is given. The caller owns the returned ECDsa and needs it
        // to attach the private key to the signed certificate.
        ECDsa eCDsa = Guard.Verify.IsNotNull(ECDsa.Create(ecCurve ?? ECCurve.NamedCurves.nistP256), nameof(ECDsa));
        eCDsa.KeySize = eCDsaConfiguration.KeySize;

        // The hash algorithm from the configuration is used to sign the eventual certificate or
        // certificate request.
        return (new CertificateRequest(distinguishedName.GetX500DistinguishedName(), eCDsa, eCDsaConfiguration.HashAlgorithmName), eCDsa);
    }

    /// <summary>
    /// Generates an ECDsa device certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewECDsaClientChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);

        // Client authentication is the only enhanced key usage, unlike the application variant,
        // which adds server authentication.
        return NewECDsaChainedCertificate(signingCertificate, distinguishedName, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Generates an ECDsa intermediate certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="pathLengthConstraint">The maximum depth of sub-certificates.</param>        
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewECDsaIntermediateChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        int pathLengthConstraint,
        SubjectAlternativeName subjectAlternativeName)
    {
        // Creates a fresh ECDSA key pair with default settings and hands both the request and the
        // key to the private overload, which attaches the key after signing.
        return NewIntermediateChainedCertificate(signingCertificate, distinguishedName.NewECDsaCertificateRequest(), validityPeriod, pathLengthConstraint, subjectAlternativeName);
    }

    /// <summary>
    /// Generates a self signed ECDsa root certificate.
    /// </summary>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="pathLengthConstraint">The maximum depth of sub-certificates.</param>        
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <returns>The newly generated root certificate.</returns>
    public static X509Certificate2 NewECDsaRootCertificate(
        Guid applicationId,
        ValidityPeriod validityPeriod,
        int pathLengthConstraint,
        SubjectAlternativeName subjectAlternativeName)
    {
        // Convenience overload that derives the subject from the application id through
        // DistinguishedName.ForActor.
        return NewECDsaRootCertificate(DistinguishedName.ForActor(applicationId), validityPeriod, pathLengthConstraint, subjectAlternativeName);
    }

    /// <summary>
    /// Generates a self signed ECDsa root certificate.
    /// </summary>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="pathLengthConstraint">The maximum depth of sub-certificates.</param>        
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <returns>The newly generated root certificate.</returns>
    public static X509Certificate2 NewECDsaRootCertificate(
        this DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        int pathLengthConstraint,
        SubjectAlternativeName subjectAlternativeName)
    {
        // A self-signed CA with the given path length and certificate signing as its only key
        // usage. It carries SAN, enhanced key usage and subject key identifier extensions but no
        // authority key identifier.
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);

        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = true,
            HasPathLengthConstraint = true,
            PathLengthConstraint = pathLengthConstraint,
            Critical = true
        };

        const X509KeyUsageFlags x509KeyUsageFlags = X509KeyUsageFlags.KeyCertSign;

        (CertificateRequest certificateRequest, _) = distinguishedName.NewECDsaCertificateRequest();

        certificateRequest.AddBasicConstraints(basicConstraints);
        certificateRequest.AddExtendedKeyUsages(x509KeyUsageFlags);
        certificateRequest.AddSubjectAlternativeName(subjectAlternativeName);

        certificateRequest.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(enhancedKeyUsages, false));
        certificateRequest.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(certificateRequest.PublicKey, false));

        // The start is moved back one day from ValidFrom, for example from day 10 to day 9, while
        // the end stays at ValidTo.
        var notBefore = validityPeriod.ValidFrom.AddDays(-1);
        var notAfter = validityPeriod.ValidTo;

        return certificateRequest.CreateSelfSigned(notBefore, notAfter);
    }

    /// <summary>
    /// Generates an ECDsa server certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewECDsaServerChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        // Server authentication is the only enhanced key usage for this variant.
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);

        return NewECDsaChainedCertificate(signingCertificate, distinguishedName, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Signs a caller-built request as a CA certificate allowed to sign certificates down to the
    /// given path length. Like NewDeviceChainedCertificate, the result has no private key attached.
    /// </summary>
    public static X509Certificate2 NewIntermediateChainedCertificate(
        this X509Certificate2 signingCertificate,
        CertificateRequest certificateRequest,
        ValidityPeriod validityPeriod,
        int pathLengthConstraint,
        SubjectAlternativeName subjectAlternativeName)
    {
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);

        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = true,
            HasPathLengthConstraint = true,
            PathLengthConstraint = pathLengthConstraint,
            Critical = true
        };

        // Certificate signing is the only key usage, so these intermediates carry no key
        // encipherment or digital signature usage.
        const X509KeyUsageFlags x509KeyUsageFlags = X509KeyUsageFlags.KeyCertSign;

        return ChainedConfiguration(certificateRequest, basicConstraints, validityPeriod, subjectAlternativeName, signingCertificate, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Generates an RSA application certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewRSAApplicationChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);

        // Creates an RSA key with default settings, signs it as a non-CA certificate, and returns
        // it with that private key attached.
        return NewRSAChainedCertificate(signingCertificate, distinguishedName, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Generates a self signed SNI certificate.
    /// </summary>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate with self signed SNI configuration.</returns>
    public static X509Certificate2 NewRSAApplicationSelfSignedCertificate(
        this DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        // A non-CA self-signed RSA certificate with server and client authentication. It uses a
        // default RsaConfiguration for key size, hash and padding.
        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = false,
            HasPathLengthConstraint = false,
            PathLengthConstraint = 0,
            Critical = true
        };

        OidCollection enhancedKeyUsages = new OidCollection();
        enhancedKeyUsages.Add(OidLookup.ServerAuthentication);
        enhancedKeyUsages.Add(OidLookup.ClientAuthentication);

        return NewRsaSelfSignedCertificate(distinguishedName, basicConstraints, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags, new RsaConfiguration());
    }

    /// <summary>
    /// The certificate request for a device that is generated using the RSA algorithm.   
    /// </summary>
    public static (CertificateRequest, RSA) NewRSACertificateRequest(this DistinguishedName distinguishedName, RsaConfiguration? rsaConfiguration = null)
    {
        // A null configuration falls back to default RSA settings.
        if (rsaConfiguration is null)
            rsaConfiguration = new RsaConfiguration();

        // The caller owns the returned RSA key and must keep it to attach it to the signed
        // certificate.
        RSA rsa = RSA.Create(rsaConfiguration.KeySize);
        return (new CertificateRequest(distinguishedName.GetX500DistinguishedName(), rsa, rsaConfiguration.HashAlgorithmName, rsaConfiguration.RSASignaturePadding), rsa);
    }

    /// <summary>
    /// Generates a RSA device certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    public static X509Certificate2 NewRsaChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        BasicConstraints basicConstraints,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        OidCollection enhancedKeyUsages,
        X509KeyUsageFlags x509KeyUsageFlags,
        RsaConfiguration rsaConfiguration)
    {
        // The key is created here from the given configuration, and the caller's basic
        // constraints, usages and SAN are applied through ChainedConfiguration.
        using var rsa = RSA.Create(rsaConfiguration.KeySize);
        var certificateRequest = new CertificateRequest(distinguishedName.GetX500DistinguishedName(), rsa, rsaConfiguration.HashAlgorithmName, rsaConfiguration.RSASignaturePadding);

        using var signedCertificate = certificateRequest.ChainedConfiguration(basicConstraints, validityPeriod, subjectAlternativeName, signingCertificate, enhancedKeyUsages, x509KeyUsageFlags);

        // The intermediate signed certificate without a key is disposed at the end of the method;
        // the returned certificate is a separate object with the private key attached.
        return signedCertificate.CopyWithPrivateKey(rsa);
    }

    /// <summary>
    /// Generates a self signed RSA development certificate.
    /// </summary>
    /// <param name="dnsName">The DNS name for this certificate, used as its subject and alternate name.</param>
    /// <param name="validityPeriodInYears">The number of years this certificate is valid.</param>
    /// <param name="keySize">The RSA key size.</param>
    /// <returns>The newly generated self signed certificate.</returns>
    public static X509Certificate2 NewRSADevelopmentCertificate(string dnsName, int validityPeriodInYears, int keySize = 1024)
    {
        // The development certificate is a CA with path length 3. It combines many key usages,
        // including certificate and CRL signing, with five enhanced key usages.
        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = true,
            HasPathLengthConstraint = true,
            PathLengthConstraint = 3,
            Critical = true
        };

        // The DNS name serves both as the single SAN DNS entry and, below, as the subject
        // distinguished name.
        var subjectAlternativeName = new SubjectAlternativeName()
        {
            DnsNames = new List<string> { dnsName }
        };

        const X509KeyUsageFlags x509KeyUsageFlags = X509KeyUsageFlags.DataEncipherment | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.KeyAgreement | X509KeyUsageFlags.CrlSign | X509KeyUsageFlags.KeyCertSign;

        OidCollection enhancedKeyUsage = new OidCollection();
        enhancedKeyUsage.Add(OidLookup.ServerAuthentication);
        enhancedKeyUsage.Add(OidLookup.ClientAuthentication);
        enhancedKeyUsage.Add(OidLookup.CodeSigning);
        enhancedKeyUsage.Add(OidLookup.SecureEmail);
        enhancedKeyUsage.Add(OidLookup.TimeStamping);

        // Validity starts now in UTC and lasts the given number of years. SelfSignedConfiguration
        // then moves the start back one day.
        var validityPeriod = new ValidityPeriod
        {
            ValidFrom = DateTimeOffset.UtcNow,
            ValidTo = DateTimeOffset.UtcNow.AddYears(validityPeriodInYears)
        };

        var rsaConfiguration = new RsaConfiguration
        {
            KeySize = keySize
        };

        return NewRsaSelfSignedCertificate(new DistinguishedName(dnsName), basicConstraints, validityPeriod, subjectAlternativeName, enhancedKeyUsage, x509KeyUsageFlags, rsaConfiguration);
    }

    /// <summary>
    /// Generates a self signed SNI certificate.
    /// </summary>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate with self signed SNI configuration.</returns>
    public static X509Certificate2 NewRsaSelfSignedCertificate(
        this DistinguishedName distinguishedName,
        BasicConstraints basicConstraints,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        OidCollection enhancedKeyUsages,
        X509KeyUsageFlags x509KeyUsageFlags,
        RsaConfiguration rsaConfiguration)
    {
        // Generates a new RSA key and self-signs the request built from it. CreateSelfSigned
        // attaches the private key, so the result carries it.
        using var rsa = RSA.Create(rsaConfiguration.KeySize);
        var certificateRequest = new CertificateRequest(distinguishedName.GetX500DistinguishedName(), rsa, rsaConfiguration.HashAlgorithmName, rsaConfiguration.RSASignaturePadding);

        return certificateRequest.SelfSignedConfiguration(basicConstraints, validityPeriod, subjectAlternativeName, enhancedKeyUsages, x509KeyUsageFlags);
    }

    /// <summary>
    /// Produces a PKCS#10 signing request in PEM form with explicit armor lines, signed by the
    /// request's key.
    /// </summary>
    public static string PemExport(this CertificateRequest request)
    {
        var der = request.CreateSigningRequest();
        var builder = new StringBuilder();
        builder.AppendLine("-----BEGIN CERTIFICATE REQUEST-----");

        var base64 = Convert.ToBase64String(der);

        // The base64 text is cut into 64-character lines. A 130-character string gives lines of
        // 64, 64 and 2 characters.
        for (var i = 0; i < base64.Length; i += 64)
        {
            builder.AppendLine(base64[i..Math.Min(i + 64, base64.Length)]);
        }

        builder.AppendLine("-----END CERTIFICATE REQUEST-----");
        return builder.ToString();
    }

    /// <summary>
    /// The certificate must have an ECDSA private key attached, or the guard fails. The exported EC
    /// private key sits between EC PRIVATE KEY armor lines, and the key object is disposed after
    /// export.
    /// </summary>
    public static string PemExportECPrivateKey(this X509Certificate2 eCDsaCertificate)
    {
        using var eDCsa = Guard.Verify.IsNotNull(eCDsaCertificate.GetECDsaPrivateKey(), nameof(ECDsaCertificateExtensions.GetECDsaPrivateKey));
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(PemDecoder.GetBegin("EC PRIVATE KEY"));
        builder.AppendLine(Convert.ToBase64String(eDCsa.ExportECPrivateKey(), Base64FormattingOptions.InsertLineBreaks));
        builder.AppendLine(PemDecoder.GetEnd("EC PRIVATE KEY"));
        return builder.ToString();
    }

    /// <summary>
    /// The RSA counterpart: the certificate must have an RSA private key attached, which is
    /// exported between RSA PRIVATE KEY armor lines.
    /// </summary>
    public static string PemExportRsaPrivateKey(this X509Certificate2 rsaCertificate)
    {
        using var rsa = Guard.Verify.IsNotNull(rsaCertificate.GetRSAPrivateKey(), nameof(RSACertificateExtensions.GetRSAPrivateKey));
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(PemDecoder.GetBegin("RSA PRIVATE KEY"));
        builder.AppendLine(Convert.ToBase64String(rsa.ExportRSAPrivateKey(), Base64FormattingOptions.InsertLineBreaks));
        builder.AppendLine(PemDecoder.GetEnd("RSA PRIVATE KEY"));
        return builder.ToString();
    }

    /// <summary>
    /// Decodes the CERTIFICATE REQUEST section and rebuilds a CertificateRequest from the DER
    /// through CertificateRequestExtension.
    /// </summary>
    public static CertificateRequest PemImportCertificateRequest(this string value) => CertificateRequestExtension.Decode(PemDecoder.DecodeSection(value, "CERTIFICATE REQUEST"));

    /// <summary>
    /// Delegates key parsing to PemDecoder, which returns whatever asymmetric algorithm type the
    /// PEM contains.
    /// </summary>
    public static AsymmetricAlgorithm PemImportPrivateKey(string pemCertificate) => PemDecoder.LoadPrivateKey(pemCertificate);

    /// <summary>
    /// Finds a certificate by exact subject name. The user personal store is searched first, and on
    /// Windows the machine personal store is searched only when the user store has no match. The
    /// first match is returned.
    /// </summary>
    public static bool TryGetCertificate(this DistinguishedName distinguishedName, bool validOnly, [NotNullWhen(true)] out X509Certificate2? result)
    {
        try
        {
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            var x500DistinguishedName = distinguishedName.GetX500DistinguishedName();

            // With validOnly true, only certificates the platform considers valid are matched;
            // with false, expired or untrusted ones are included too.
            var collection = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, x500DistinguishedName.Name, validOnly);

            if (collection.Count == 0 && OperatingSystem.IsWindows())
            {
                using var localMachineStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                localMachineStore.Open(OpenFlags.ReadOnly);

                collection = localMachineStore.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, x500DistinguishedName.Name, validOnly);
            }

            // With several matches, the first one in store order wins.
            result = collection.Count > 0 ? collection[0] : null;
            return result is not null;
        }
        catch (PlatformNotSupportedException)
        {
            // A host without certificate stores (such as the browser) holds no local certificate.
            result = null;
            return false;
        }
    }

    /// <summary>
    /// Same store order as TryGetCertificate but matched by thumbprint. No exception is caught
    /// here, so store errors propagate.
    /// </summary>
    public static bool TryGetCertificateByThumbprint(string thumbprint, bool validOnly, [NotNullWhen(true)] out X509Certificate2? result)
    {
        using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadOnly);

        var collection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, validOnly);

        if (collection.Count == 0 && OperatingSystem.IsWindows())
        {
            using var localMachineStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            localMachineStore.Open(OpenFlags.ReadOnly);

            collection = localMachineStore.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, validOnly);
        }

        result = collection.Count > 0 ? collection[0] : null;
        return result is not null;
    }

    /// <summary>
    /// Collects every certificate with the subject from several stores into one set. Store errors
    /// are not caught and propagate.
    /// </summary>
    public static bool TryGetCertificatesBySubject(string certSubject, bool validOnly, [NotNullWhen(true)] out ImmutableHashSet<X509Certificate2>? certificates)
    {
        var collectionValue = ImmutableHashSet<X509Certificate2>.Empty.ToBuilder();

        var distinguishedName = new X500DistinguishedName(certSubject);

        foreach (var storeLocation in new StoreLocation[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser })
        {
            // On Windows both locations search personal and root stores. Elsewhere the user
            // location searches both, but the machine location searches only its root store.
            foreach (var storeName in OperatingSystem.IsWindows() || storeLocation == StoreLocation.CurrentUser ? new StoreName[] { StoreName.My, StoreName.Root } : new StoreName[] { StoreName.Root })
            {
                using var store = new X509Store(storeName, storeLocation);
                store.Open(OpenFlags.ReadOnly);

                var certCollection = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, distinguishedName.Name, validOnly);

                for (int i = 0; i < certCollection.Count; i++)
                {
                    collectionValue.Add(certCollection[i]);
                }
            }
        }

        certificates = collectionValue.ToImmutable();
        return collectionValue.Count > 0;
    }

    /// <summary>
    /// Unlike the certificate overload, a subject without CN throws KeyNotFoundException from the
    /// indexer instead of returning false.
    /// </summary>
    public static bool TryGetObjectIdentifier(this CertificateRequest certificateRequest, out Guid value) => System.Guid.TryParse(certificateRequest.SubjectName.Name.Split(',').Select(v => v.Split('=')).ToDictionary(a => a[0].Trim(), a => a[1].Trim())["CN"], out value);

    /// <summary>
    /// Windows only: throws off Windows before anything else. It returns true only when the
    /// certificate has a CNG-backed ECDSA or RSA private key with a unique name and the computed
    /// key file exists.
    /// </summary>
    public static bool TryGetPrivateKeyFilePath(this X509Certificate2 certificate, [NotNullWhen(true)] out string? filePath)
    {
        if (!OperatingSystem.IsWindows())
            throw new PlatformNotSupportedException();

        filePath = null;

        // ECDSA is tried before RSA. Any other key type, or a key not backed by CNG, leaves cngKey
        // null and the result false.
        using var cngKey = certificate.GetECDsaPrivateKey() is ECDsaCng ec ? ec.Key : certificate.GetRSAPrivateKey() is RSACng rsa ? rsa.Key : null;

        if (cngKey?.UniqueName is not null)
        {
            // Machine keys are looked up in the common application data folder and user keys in
            // the user's profile folders. Each checks a second folder when the first candidate
            // file does not exist.
            if (cngKey.IsMachineKey)
            {
                filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Crypto\Keys", cngKey.UniqueName);
                if (!File.Exists(filePath))
                {
                    filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Crypto\RSA\MachineKeys", cngKey.UniqueName);
                }
            }
            else
            { 
                filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Crypto\Keys", cngKey.UniqueName);
                if (!File.Exists(filePath))
                {
                    filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Crypto\RSA\UserKeys", cngKey.UniqueName);
                }
            }
        }

        // A path is set whenever a unique name exists, so this final existence check is what
        // guards against a missing file.
        return filePath is not null && File.Exists(filePath);
    }

    /// <summary>
    /// Finds the certificate with the friendly name built from the host name and a parsable object
    /// id. It exports the certificate as an unprotected PKCS#12 file next to a new temp file and
    /// returns its path and the id.
    /// </summary>
    internal static bool TryGetApplicationCertificate(string hostDnsName, [NotNullWhen(true)] out string? clientId, [NotNullWhen(true)] out string? certificatePath)
    {
        var friendlyName = $"Torrinix ({hostDnsName})";                 

        // On Windows the machine store is searched before the user store; elsewhere only the user
        // store is searched.
        foreach (StoreLocation storeLocation in OperatingSystem.IsWindows() ? new[] { StoreLocation.LocalMachine, StoreLocation.CurrentUser } : new[] { StoreLocation.CurrentUser })
        {
            using var store = new X509Store(StoreName.My, storeLocation);
            
            store.Open(OpenFlags.ReadOnly);
            
            // SingleOrDefault throws when two certificates in one store share the friendly name. A
            // match whose subject CN is not a GUID is skipped, and the search moves to the next
            // location.
            if(store.Certificates.SingleOrDefault(c => string.Compare(friendlyName, c.FriendlyName) == 0) is X509Certificate2 appCert && appCert.TryGetObjectIdentifier(out var result))
            {
                var filePathLocation = Path.GetTempFileName(); // Gets .tmp file
                // The last three characters of the temp path are replaced: "tmpAB12.tmp" becomes
                // "tmpAB12.pfx". The file is written under that new name.
                var filePath = filePathLocation[0..(filePathLocation.Length - 3)] + "pfx";

                using var file = File.Create(filePath);
                file.Write(appCert.Export(X509ContentType.Pkcs12));

                clientId = result.ToString();
                certificatePath = filePath;
                return true;
            }
        }

        clientId = null;
        certificatePath = null;
        return false;
    }

    /// <summary>
    /// Copies the four BasicConstraints settings into a basic constraints extension on the request.
    /// </summary>
    private static void AddBasicConstraints(this CertificateRequest request, BasicConstraints basicConstraints)
    {
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(
            basicConstraints.CertificateAuthority,
            basicConstraints.HasPathLengthConstraint,
            basicConstraints.PathLengthConstraint,
            basicConstraints.Critical));
    }

    /// <summary>
    /// Despite its name, this adds the key usage extension from the flags, marked critical;
    /// enhanced key usages are added separately by the callers.
    /// </summary>
    private static void AddExtendedKeyUsages(this CertificateRequest request, X509KeyUsageFlags x509KeyUsageFlags)
    {
        // Add the Key Usage extension.
        request.CertificateExtensions.Add(new X509KeyUsageExtension(x509KeyUsageFlags, true));
    }

    /// <summary>
    /// Every DNS name is validated before anything is built, so a bad name throws without a partial
    /// extension being added.
    /// </summary>
    private static void AddSubjectAlternativeName(this CertificateRequest request, SubjectAlternativeName subjectAlternativeName)
    {
        foreach (var dnsName in subjectAlternativeName.DnsNames)
        {
            if (Uri.CheckHostName(dnsName) == UriHostNameType.Unknown)
            {
                throw new ArgumentException("Must be a valid DNS name", nameof(dnsName));
            }
        }

        X509Extension subjectAlternativeNameWithUriAndEmail;
        var builder = new SubjectAlternativeNameBuilder();

        foreach (var dnsName in subjectAlternativeName.DnsNames)
        {
            builder.AddDnsName(dnsName);
        }

        // Each URI also adds its host as a DNS entry. These hosts are not run through the DNS name
        // check above.
        foreach (var uri in subjectAlternativeName.Uris)
        {
            builder.AddUri(uri);
            builder.AddDnsName(uri.Host);
        }

        // An email address is added only when it is non-empty.
        if (!string.IsNullOrEmpty(subjectAlternativeName.Email))
        {
            builder.AddEmailAddress(subjectAlternativeName.Email);
        }

        subjectAlternativeNameWithUriAndEmail = builder.Build();

        request.CertificateExtensions.Add(subjectAlternativeNameWithUriAndEmail);
    }

    /// <summary>
    /// Shared signing path for all chained certificates. It adds constraints, key usage, an
    /// authority key identifier copied from the signer, SAN, enhanced key usages and the subject
    /// key identifier, clamps validity to the signer's window, and signs with a time-based serial.
    /// The returned certificate has no private key.
    /// </summary>
    private static X509Certificate2 ChainedConfiguration(
        this CertificateRequest request,
        BasicConstraints basicConstraints,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        X509Certificate2 signingCertificate,
        OidCollection enhancedKeyUsages,
        X509KeyUsageFlags x509KeyUsageFlags)
    {
        request.AddBasicConstraints(basicConstraints);
        request.AddExtendedKeyUsages(x509KeyUsageFlags);
        
        // Only the first subject key identifier extension of the signer is used. A signer without
        // one produces a certificate without an authority key identifier, which
        // GetCertificateChainAsync then cannot match by key.
        foreach (var extension in signingCertificate.Extensions)
        {
            if(extension.Oid is not null && extension.Oid.Value == "2.5.29.14")
            {
                byte[] rawSourceKeyIdentifier = extension.RawData;
                // The first two bytes of the signer's extension data are skipped and a fixed
                // four-byte prefix is written ahead of the rest. A 22-byte source gives a 20-byte
                // segment and a 24-byte buffer. AuthorityKeyIdentifier removes exactly these four
                // bytes when reading the value back.
                ArraySegment<byte> segment = new ArraySegment<byte>(rawSourceKeyIdentifier, 2, rawSourceKeyIdentifier.Length - 2);
                byte[] newBuffer = new byte[segment.Count + 4];
                newBuffer[0] = 0x30;
                newBuffer[1] = 0x16;
                newBuffer[2] = 0x80;
                newBuffer[3] = 0x14;
                segment.CopyTo(newBuffer, 4);
                
                request.CertificateExtensions.Add(new X509Extension("2.5.29.35", newBuffer, false));

                break;
            }
        }

        request.AddSubjectAlternativeName(subjectAlternativeName);
        
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(enhancedKeyUsages, false));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

        // The start moves back one day but never before the signer's start. ValidFrom at day 10
        // gives day 9; if the signer begins at day 9 noon, the certificate begins at day 9 noon.
        var notBefore = validityPeriod.ValidFrom.AddDays(-1);
        if (notBefore < signingCertificate.NotBefore)
        {
            notBefore = new DateTimeOffset(signingCertificate.NotBefore);
        }

        // The end is capped at the signer's NotAfter, so a child certificate never outlives its
        // issuer.
        var notAfter = validityPeriod.ValidTo;
        if (notAfter > signingCertificate.NotAfter)
        {
            notAfter = new DateTimeOffset(signingCertificate.NotAfter);
        }

        var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The serial is the whole seconds since the Unix epoch as eight bytes in the machine's
        // byte order. Certificates created within the same second get the same serial.
        byte[] serialNumber = BitConverter.GetBytes(Convert.ToInt64((DateTime.UtcNow - unixEpoch).TotalSeconds));

        // request.Create signs with the signing certificate's private key, which must be attached
        // and compatible with the request's signature settings.
        return request.Create(signingCertificate, notBefore, notAfter, serialNumber);
    }

    /// <summary>
    /// Generates an ECDsa application certificate chained to the signing authority.
    /// </summary>
    /// <param name="signingCertificate">The certificate that will be signing this certificate.</param>
    /// <param name="distinguishedName">The subject distinguished name for this certificate.</param>
    /// <param name="validityPeriod">The validity for this certificate renewal on expiration.</param>
    /// <param name="subjectAlternativeName">The subject alternate name data for authentication.</param>
    /// <param name="enhancedKeyUsages">Certificate enhanced key usages.</param>
    /// <param name="x509KeyUsageFlags">Certificate key usage flags.</param>
    /// <returns>The newly generated certificate chained to the signing authority.</returns>
    private static X509Certificate2 NewECDsaChainedCertificate(
           this X509Certificate2 signingCertificate,
           DistinguishedName distinguishedName,
           ValidityPeriod validityPeriod,
           SubjectAlternativeName subjectAlternativeName,
           OidCollection enhancedKeyUsages,
           X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        // Non-CA end-entity constraints shared by the ECDSA application, client and server
        // variants.
        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = false,
            HasPathLengthConstraint = false,
            PathLengthConstraint = 0,
            Critical = true
        };

        // A fresh P-256 key pair with default configuration is created for each certificate.
        var (request, eCDsa) = distinguishedName.NewECDsaCertificateRequest();

        using var pubKey = request.ChainedConfiguration(basicConstraints, validityPeriod, subjectAlternativeName, signingCertificate, enhancedKeyUsages, x509KeyUsageFlags);

        // The unkeyed signed certificate is disposed when the method returns; the returned copy
        // carries the new ECDSA private key.
        return pubKey.CopyWithPrivateKey(eCDsa);
    }

    /// <summary>
    /// Wraps the public intermediate overload, which signs the request, and attaches the ECDSA key
    /// from the tuple that NewECDsaCertificateRequest returned.
    /// </summary>
    private static X509Certificate2 NewIntermediateChainedCertificate(
        this X509Certificate2 signingCertificate,
        (CertificateRequest, ECDsa) request,
        ValidityPeriod validityPeriod,
        int pathLengthConstraint,
        SubjectAlternativeName subjectAlternativeName)
    {
        using var pubKey = signingCertificate.NewIntermediateChainedCertificate(request.Item1, validityPeriod, pathLengthConstraint, subjectAlternativeName);
        return pubKey.CopyWithPrivateKey(request.Item2);
    }

    private static X509Certificate2 NewRSAChainedCertificate(
        this X509Certificate2 signingCertificate,
        DistinguishedName distinguishedName,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        OidCollection enhancedKeyUsages,
        X509KeyUsageFlags x509KeyUsageFlags = (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature))
    {
        var basicConstraints = new BasicConstraints
        {
            CertificateAuthority = false,
            HasPathLengthConstraint = false,
            PathLengthConstraint = 0,
            Critical = true
        };

        // Uses the default RSA configuration, unlike the public NewRsaChainedCertificate, which
        // takes one from the caller.
        var (request, rsa) = distinguishedName.NewRSACertificateRequest();

        using var signedCertificate = request.ChainedConfiguration(basicConstraints, validityPeriod, subjectAlternativeName, signingCertificate, enhancedKeyUsages, x509KeyUsageFlags);

        // The returned certificate carries the RSA key that built the request.
        return signedCertificate.CopyWithPrivateKey(rsa);
    }

    /// <summary>
    /// Self-signed counterpart of ChainedConfiguration. It adds the same extensions except the
    /// authority key identifier, moves the start back one day without clamping, and
    /// CreateSelfSigned returns the certificate with the request's private key attached.
    /// </summary>
    private static X509Certificate2 SelfSignedConfiguration(
        this CertificateRequest request,
        BasicConstraints basicConstraints,
        ValidityPeriod validityPeriod,
        SubjectAlternativeName subjectAlternativeName,
        OidCollection enhancedKeyUsages,
        X509KeyUsageFlags x509KeyUsageFlags)
    {
        request.AddBasicConstraints(basicConstraints);
        request.AddExtendedKeyUsages(x509KeyUsageFlags);
        request.AddSubjectAlternativeName(subjectAlternativeName);

        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(enhancedKeyUsages, false));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

        var notBefore = validityPeriod.ValidFrom.AddDays(-1);
        var notAfter = validityPeriod.ValidTo;

        return request.CreateSelfSigned(notBefore, notAfter);
    }
}
