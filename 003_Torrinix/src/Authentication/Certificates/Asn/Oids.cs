/*
 * Holds the dotted identifier strings for three named elliptic curves, and builds Oid objects that
 * pair each string with the matching .NET curve name.
 */
using System.Security.Cryptography;

namespace Torrinix.Authentication.Certificates.Asn;

/// <summary>
/// The named elliptic curves that a certificate request may carry.
/// </summary>
internal static class Oids
{
    internal const string secp256r1 = "1.2.840.10045.3.1.7";
    internal const string secp384r1 = "1.3.132.0.34";
    internal const string secp521r1 = "1.3.132.0.35";

    /// <summary>
    /// Each read builds a new Oid whose friendly name is the curve property's name, for example
    /// "nistP256".
    /// </summary>
    internal static Oid secp256r1Oid => new(secp256r1, nameof(ECCurve.NamedCurves.nistP256));
    internal static Oid secp384r1Oid => new(secp384r1, nameof(ECCurve.NamedCurves.nistP384));
    internal static Oid secp521r1Oid => new(secp521r1, nameof(ECCurve.NamedCurves.nistP521));
}
