using System;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to get a certificate for a specific Signing Authority
/// </summary>
public interface IGetSigningAuthorityCertificateRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the identifier value.
    /// </summary>
    /// <value>
    /// The identifier value.
    /// </value>
    Guid Id { get; }
}
