using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Represents a support company definition to communicate with a DER device for the device company.
/// </summary>
public interface ISupportCompanyDefinition : IVirtualActorDefinition, IConfigurableComponent
{
    /// <summary>
    /// Gets the creation date.
    /// </summary>
    long? CreationDate { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is default.
    /// </summary>
    bool? IsDefault { get; }
}
