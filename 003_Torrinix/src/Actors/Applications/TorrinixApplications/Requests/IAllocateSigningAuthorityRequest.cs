using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to allocate a signing authority.
/// </summary>
public interface IAllocateSigningAuthorityRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the certificate request.
    /// </summary>
    /// <value>The certificate request.</value>
    [JsonPropertyName("csr")]
    string CertificateRequest { get; }

    /// <summary>
    /// Gets the signing authority.
    /// </summary>
    /// <value>The signing authority.</value>
    ISigningAuthorityDefinition SigningAuthority { get; }
}
