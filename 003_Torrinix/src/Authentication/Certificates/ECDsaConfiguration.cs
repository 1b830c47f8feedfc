using System.Security.Cryptography;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// A simple configuration object for generating ECDsa keys for signing and verifying x509 certificates
/// </summary>
public class ECDsaConfiguration
{
    /// <summary>
    /// This determines the strength of the key. 256 is the default recommendation for torrinix.
    /// </summary>
    public int KeySize { get; set; } = 256;
    
    /// <summary>
    /// The hash function used to validate/verify a digital signature example: HashAlgorithmName.SHA256 
    /// </summary>
    public HashAlgorithmName HashAlgorithmName { get; set; } = HashAlgorithmName.SHA256;
}
