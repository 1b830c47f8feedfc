/*
 * Fetches certificates and secrets from Azure Key Vault and imports or deletes certificates there,
 * with each method creating its own clients from the vault URI and credential. Certificate
 * retrieval returns only the public certificate when the policy is missing or not exportable.
 * Otherwise it loads the full certificate with its private key from the backing secret, which must
 * be PKCS#12. Import and remove report success as a bool derived from HTTP status codes.
 */
using System.Security.Cryptography.X509Certificates;
using Azure.Core;
using Azure.Security.KeyVault.Certificates;
using Azure.Security.KeyVault.Secrets;

namespace Torrinix.Common.Azure.KeyVault;

public static class KeyVaultHelper
{
    /// <summary>
    /// Retrieves an X509Certificate from Key Vault.
    /// </summary>
    /// <param name="vaultUri">URI of the Key Vault, including 'https://...'.</param>
    /// <param name="certificateName">Name of the certificate as stored in Key Vault.</param>
    /// <param name="tokenCredential">The credentials to use. These will need List and Read permissions in the Key Vault's Access Policies.</param>
    public static X509Certificate2 GetCertificateFromKeyVault(
        Uri vaultUri,
        string certificateName,
        TokenCredential tokenCredential,
        string? password = null,
        X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.DefaultKeySet
    )
    {
        SecretClient secretClient = new(vaultUri, tokenCredential);
        CertificateClient certificateClient = new(vaultUri, tokenCredential);

        KeyVaultCertificateWithPolicy cert = certificateClient.GetCertificate(certificateName);
        // Exportable may be false or null, and both lead to the public-only path built from the
        // Cer bytes. In that case password and keyStorageFlags are not applied.
        if (cert.Policy is null || cert.Policy.Exportable != true)
        {
            return new X509Certificate2(cert.Cer);
        }

        // A secret id path such as "/secrets/mycert/abc123" splits into ["secrets", "mycert",
        // "abc123"], giving the name "mycert" and the version "abc123". Any other segment count
        // throws.
        string[] segments = cert.SecretId.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        if (segments.Length != 3)
        {
            throw new InvalidOperationException(
                $"Number of segments is incorrect: {segments.Length}, URI: {cert.SecretId}"
            );
        }

        string secretName = segments[1];
        string secretVersion = segments[2];

        KeyVaultSecret secret = secretClient.GetSecret(secretName, secretVersion);
        // The content type is compared ignoring case, and any type other than PKCS#12, such as
        // PEM, falls through to the NotSupportedException.
        if ("application/x-pkcs12".Equals(secret.Properties.ContentType, StringComparison.InvariantCultureIgnoreCase))
        {
            // The secret value is the base64 PFX, and password and keyStorageFlags are applied
            // only here.
            return new X509Certificate2(Convert.FromBase64String(secret.Value), password, keyStorageFlags);
        }

        throw new NotSupportedException(
            $"Only PKCS#12 is supported. Found Content-Type: {secret.Properties.ContentType}"
        );
    }

    /// <summary>
    /// Retrieves an X509Certificate from Key Vault.
    /// </summary>
    /// <param name="vaultUri">URI of the Key Vault, including 'https://...'.</param>
    /// <param name="certificateName">Name of the certificate as stored in Key Vault.</param>
    /// <param name="tokenCredential">The credentials to use. These will need List and Read permissions in the Key Vault's Access Policies.</param>
    public static async Task<X509Certificate2> GetCertificateFromKeyVaultAsync(
        Uri vaultUri,
        string certificateName,
        TokenCredential tokenCredential,
        string? password = null,
        X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.Exportable,
        CancellationToken cancellationToken = default
    )
    {
        // Follows the same steps as the synchronous version with cancellation added. Its default
        // storage flag is Exportable, where the synchronous version defaults to DefaultKeySet.
        SecretClient secretClient = new(vaultUri, tokenCredential);
        CertificateClient certificateClient = new(vaultUri, tokenCredential);

        KeyVaultCertificateWithPolicy cert = await certificateClient.GetCertificateAsync(
            certificateName,
            cancellationToken
        );
        if (cert.Policy is null || cert.Policy.Exportable != true)
        {
            return new X509Certificate2(cert.Cer);
        }

        string[] segments = cert.SecretId.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        if (segments.Length != 3)
        {
            throw new InvalidOperationException(
                $"Number of segments is incorrect: {segments.Length}, URI: {cert.SecretId}"
            );
        }

        string secretName = segments[1];
        string secretVersion = segments[2];

        KeyVaultSecret secret = await secretClient.GetSecretAsync(secretName, secretVersion, cancellationToken);
        if ("application/x-pkcs12".Equals(secret.Properties.ContentType, StringComparison.InvariantCultureIgnoreCase))
        {
            return new X509Certificate2(Convert.FromBase64String(secret.Value), password, keyStorageFlags);
        }

        throw new NotSupportedException(
            $"Only PKCS#12 is supported. Found Content-Type: {secret.Properties.ContentType}"
        );
    }

    public static async Task<string> GetSecretFromKeyVaultAsync(
        Uri vaultUri,
        string secretName,
        TokenCredential tokenCredential,
        CancellationToken cancellationToken = default
    )
    {
        SecretClient secretClient = new(vaultUri, tokenCredential);

        // A null version asks Key Vault for the current version of the secret.
        KeyVaultSecret secret = await secretClient.GetSecretAsync(secretName, null, cancellationToken);

        return secret.Value;
    }

    public static async Task<bool> ImportCertificateIntoKeyVaultAsync(
        Uri vaultUri,
        string certificateName,
        TokenCredential tokenCredential,
        X509Certificate2 certificateToImport,
        string? password = null,
        X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.DefaultKeySet,
        CancellationToken cancellationToken = default
    )
    {
        CertificateClient certificateClient = new(vaultUri, tokenCredential);

        // The certificate is exported to PFX without a password, and these bytes are what Key
        // Vault imports under certificateName.
        byte[] pfxBytes = certificateToImport.Export(X509ContentType.Pfx);
        ImportCertificateOptions importCertificateOptions = new(certificateName, pfxBytes);

        using global::Azure.Response? response = (
            await certificateClient.ImportCertificateAsync(importCertificateOptions, cancellationToken)
        )?.GetRawResponse();

        // Only HTTP 200 counts as success, and a null result or response also returns false.
        if (response is not null && response.Status == 200)
        {
            return true;
        }

        return false;
    }

    public static async Task<bool> RemoveCertificateFromKeyVaultAsync(
        Uri vaultUri,
        string certificateName,
        TokenCredential tokenCredential,
        bool purge = false,
        CancellationToken cancellationToken = default
    )
    {
        CertificateClient certificateClient = new(vaultUri, tokenCredential);

        // Starting the delete performs a soft delete. Without purge, success depends only on this
        // request's status.
        DeleteCertificateOperation operation = await certificateClient.StartDeleteCertificateAsync(
            certificateName,
            cancellationToken
        );

        if (operation is not null && purge)
        {
            // Purging is possible only after the soft delete has finished, so the method waits for
            // the operation to complete first.
            await operation.WaitForCompletionAsync(cancellationToken);

            using global::Azure.Response response = await certificateClient.PurgeDeletedCertificateAsync(
                certificateName,
                cancellationToken
            );
            // With purge, a status other than 200 or 204 from the purge call returns false.
            if (response is not null && response.Status is 200 or 204)
            {
                return true;
            }
        }
        else
        {
            using global::Azure.Response? response = operation?.GetRawResponse();
            // Without purge, success means the delete request itself returned 200.
            if (response is not null && response.Status == 200)
            {
                return true;
            }
        }

        return false;
    }
}
