using Torrinix.Graph;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// Represents a request to reset a support company.
/// </summary>
public interface IResetSupportCompanyRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the reason for resetting.
    /// </summary>
    string Reason { get; }
}
