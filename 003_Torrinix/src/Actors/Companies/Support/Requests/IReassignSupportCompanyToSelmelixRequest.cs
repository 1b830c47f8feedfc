using System;
using Torrinix.Graph;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Represents a request to reassign a support company to a Selmelix.
/// </summary>
public interface IReassignSupportCompanyToSelmelixRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the selmelix identifier.
    /// </summary>
    Guid SelmelixId { get; }

    /// <summary>
    /// Gets the support company from identifier.
    /// </summary>
    Guid? FromSupportCompanyId { get; }

    /// <summary>
    /// Gets the support company to identifier.
    /// </summary>
    Guid ToSupportCompanyId { get; }
}
