using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to add a signing authority.
/// </summary>
public interface IAddSigningAuthorityRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the certificate.
    /// </summary>
    [JsonPropertyName("cer")]
    string Certificate { get; }

    /// <summary>
    /// Gets the signing authority.
    /// </summary>
    ISigningAuthorityDefinition SigningAuthority { get; }

    /// <summary>
    /// Gets the user identifier.
    /// </summary>
    Guid? UserId { get; }

}
