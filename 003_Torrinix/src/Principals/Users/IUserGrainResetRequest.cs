using Torrinix.Graph;
using System;

namespace Torrinix.Principals.Users;

/// <summary>
/// Represents a request to reset a user grain.
/// </summary>
public interface IUserGrainResetRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier for the user grain.
    /// </summary>
    Guid Id { get; }
}
