using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;

namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// Provides access to certificates and secrets stored in an Azure Key Vault.
/// </summary>
public interface IApplicationKeyVaultService
{
    /// <summary>
    /// Gets the certificate with the specified name from Azure Key Vault.
    /// </summary>
    /// <param name="certificateName">The certificate name.</param>
    /// <returns>The certificate.</returns>
    X509Certificate2 GetCertificate(string certificateName);

    /// <summary>
    /// Gets the certificate with the specified name from Azure Key Vault.
    /// </summary>
    /// <param name="certificateName">The certificate name.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The certificate.</returns>
    Task<X509Certificate2> GetCertificateAsync(string certificateName, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the secret with the specified name from Azure Key Vault.
    /// </summary>
    /// <param name="secretName">Name of the secret.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>
    /// The secret value.
    /// </returns>
    Task<string> GetSecretAsync(string secretName, CancellationToken cancellationToken);

    /// <summary>
    /// Imports the certificate asynchronous.
    /// </summary>
    /// <param name="certificateName">Name of the certificate.</param>
    /// <param name="certificate">The certificate.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>
    /// A task that represents the asynchronous operation.
    /// The task result contains true if the certificate was successfully imported; otherwise, false.
    /// </returns>
    Task<bool> ImportCertificateAsync(string certificateName, X509Certificate2 certificate, CancellationToken cancellationToken);

    /// <summary>
    /// Removes the certificate asynchronous.
    /// </summary>
    /// <param name="certificateName">Name of the certificate.</param>
    /// <param name="purge">if set to <c>true</c> [purge].</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>
    /// A task that represents the asynchronous operation.
    /// The task result contains true if the certificate was successfully removed; otherwise, false.
    /// </returns>
    Task<bool> RemoveCertificateAsync(string certificateName, bool purge = false, CancellationToken cancellationToken = default);
}
