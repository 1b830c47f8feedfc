using System;
using System.Collections.Generic;
using Torrinix.Graph;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Represents a request to remove a Support Company.
/// </summary>
public interface IRemoveSupportCompanyRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the identifier.
    /// </summary>
    Guid Id { get; }

    /// <summary>
    /// Gets the linked devices.
    /// </summary>
    IReadOnlyList<Guid> LinkedDevices { get; }
}
