using System.Security.Cryptography;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// A simple configuration object for generating RSA keys for signing and verifying x509 certificates
/// </summary>
public class RsaConfiguration
{
    /// <summary>
    /// This determines the strength of the key.
    /// </summary>
    public int KeySize { get; set; } = 2048;

    /// <summary>
    /// The hash function used to validate/verify a digital signature example: HashAlgorithmName.SHA256
    /// </summary>
    public HashAlgorithmName HashAlgorithmName { get; set; } = HashAlgorithmName.SHA256;

    public RSASignaturePadding RSASignaturePadding { get; set; } = RSASignaturePadding.Pkcs1;
}
