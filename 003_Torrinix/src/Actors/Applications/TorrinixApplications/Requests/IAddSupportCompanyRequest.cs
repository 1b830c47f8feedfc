using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a request to add a Support Company.
/// </summary>
public interface IAddSupportCompanyRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the support company.
    /// </summary>
    ISupportCompany SupportCompany { get; }
}
