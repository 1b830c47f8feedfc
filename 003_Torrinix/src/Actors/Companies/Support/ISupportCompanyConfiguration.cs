using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Represents a support company configuration to communicate with a DER device for that device company.
/// </summary>
[ConfigurableComponentType(ConfigurableComponentType.SupportCompany)]
public interface ISupportCompanyConfiguration : IComponentConfiguration
{
    /// <summary>
    /// Gets the contact number.
    /// </summary>
    string ContactNumber { get; }

    /// <summary>
    /// Gets the department.
    /// </summary>
    string Department { get; }

    /// <summary>
    /// Gets the email.
    /// </summary>
    string Email { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is default.
    /// </summary>
    bool? IsDefault { get; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the URI.
    /// </summary>
    string Uri { get; }

    /// <summary>
    /// Gets the website.
    /// </summary>
    string Website { get; }
}
