using System.Security.Cryptography;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// The enhanced key usage identifiers that the certificate builders add.
/// </summary>
public static class OidLookup
{
    public static Oid ServerAuthentication => new("1.3.6.1.5.5.7.3.1", "Server Authentication");

    public static Oid ClientAuthentication => new("1.3.6.1.5.5.7.3.2", "Client Authentication");

    public static Oid CodeSigning => new("1.3.6.1.5.5.7.3.3", "Code Signing");

    public static Oid SecureEmail => new("1.3.6.1.5.5.7.3.4", "Secure Email");

    public static Oid TimeStamping => new("1.3.6.1.5.5.7.3.8", "Time Stamping");
}
