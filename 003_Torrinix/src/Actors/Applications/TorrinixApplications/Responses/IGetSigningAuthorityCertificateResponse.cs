using System;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// Represents the response to a Get Signing Authority Certificate request.
/// </summary>
[AddTypeDiscriminator]
public interface IGetSigningAuthorityCertificateResponse : IGraphSerializable
{
    /// <summary>
    /// Gets the base64-encoded certificate.
    /// </summary>
    /// <value>
    /// The certificate base64-encoded response.
    /// </value>
    string CertificateBase64Encoded { get; }

    /// <summary>
    /// Gets the signing authority identifier.
    /// </summary>
    /// <value>
    /// The signing authority identifier.
    /// </value>
    Guid SigningAuthorityId { get; }
}
