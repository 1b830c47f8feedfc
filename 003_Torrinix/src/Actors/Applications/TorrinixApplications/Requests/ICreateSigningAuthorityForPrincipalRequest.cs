using System;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to create a signing authority for a principal.
/// </summary>
public interface ICreateSigningAuthorityForPrincipalRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the principal identifier.
    /// </summary>
    /// <value>The principal identifier.</value>
    Guid PrincipalId { get; }

    /// <summary>
    /// Gets the designation.
    /// </summary>
    /// <value>The designation.</value>
    string Designation { get; }
}
