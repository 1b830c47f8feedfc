using System;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to remove a signing authority.
/// </summary>
public interface IRemoveSigningAuthorityRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the identifier.
    /// </summary>
    /// <value>The identifier.</value>
    Guid Id { get; }

    /// <summary>
    /// Gets a value indicating whether [purge certificate].
    /// </summary>
    /// <value><c>true</c> if [purge certificate]; otherwise, <c>false</c>.</value>
    bool? PurgeCertificate { get; }
}
