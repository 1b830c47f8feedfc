using System;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

/// <summary>
/// Represents a response to a request to create a Signing Authority for a principal.
/// </summary>
[AddTypeDiscriminator]
public interface ICreateSigningAuthorityForPrincipalResponse : IGraphSerializable
{
    /// <summary>
    /// Gets the signing authority identifier.
    /// </summary>
    /// <value>The signing authority identifier.</value>
    Guid SigningAuthorityId { get; }
}
