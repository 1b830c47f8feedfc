using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// Reads and writes the PEM framing ("-----BEGIN X-----" … "-----END X-----") around base64 DER.
/// </summary>
public static class PemDecoder
{
    public static string GetBegin(string name) => $"-----BEGIN {name}-----";

    public static string GetEnd(string name) => $"-----END {name}-----";

    /// <summary>
    /// Decodes the first section of the given type.
    /// </summary>
    public static byte[] DecodeSection(string data, string type)
    {
        var begin = GetBegin(type);
        var end = GetEnd(type);
        var start = data.IndexOf(begin, StringComparison.Ordinal);
        if (start < 0)
        {
            throw new CryptographicException($"No '{type}' section found.");
        }

        start += begin.Length;
        var stop = data.IndexOf(end, start, StringComparison.Ordinal);
        if (stop < 0)
        {
            throw new CryptographicException($"The '{type}' section has no end.");
        }

        return Convert.FromBase64String(data[start..stop]);
    }

    /// <summary>
    /// Decodes every section of the given type, in the order they appear.
    /// </summary>
    public static IEnumerable<byte[]> DecodeChain(string data, string type)
    {
        var begin = GetBegin(type);
        var end = GetEnd(type);
        var result = new List<byte[]>();
        var start = data.IndexOf(begin, StringComparison.Ordinal);
        while (start >= 0)
        {
            start += begin.Length;
            var stop = data.IndexOf(end, start, StringComparison.Ordinal);
            if (stop < 0)
            {
                throw new CryptographicException($"The '{type}' section has no end.");
            }

            result.Add(Convert.FromBase64String(data[start..stop]));
            start = data.IndexOf(begin, stop + end.Length, StringComparison.Ordinal);
        }

        return result;
    }

    /// <summary>
    /// Loads an EC or RSA private key from PEM text.
    /// </summary>
    public static AsymmetricAlgorithm LoadPrivateKey(string pem)
    {
        if (pem.Contains(GetBegin("EC PRIVATE KEY"), StringComparison.Ordinal))
        {
            var ecDsa = ECDsa.Create();
            ecDsa.ImportFromPem(pem);
            return ecDsa;
        }

        var rsa = RSA.Create();
        rsa.ImportFromPem(pem);
        return rsa;
    }

    /// <summary>
    /// Joins the certificate with its private key; the result is exportable.
    /// </summary>
    public static X509Certificate2 CreateCertificateWithPrivateKey(X509Certificate2 certificate, AsymmetricAlgorithm privateKey, string? password = null)
    {
        using X509Certificate2 withKey = privateKey switch
        {
            RSA rsa => certificate.CopyWithPrivateKey(rsa),
            ECDsa ecDsa => certificate.CopyWithPrivateKey(ecDsa),
            DSA dsa => certificate.CopyWithPrivateKey(dsa),
            _ => throw new NotSupportedException($"Private key of type '{privateKey.GetType().Name}' is not supported.")
        };

        return X509CertificateLoader.LoadPkcs12(withKey.Export(X509ContentType.Pkcs12, password), password, X509KeyStorageFlags.Exportable);
    }
}
