using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;



namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a <see cref="ITorrinixClientApplication"/> that is associated with a physical device to process requests and provide responses to the physical device.
/// </summary>
public sealed partial record TorrinixClientApplicationController
{
    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Applications/ClientApplications/TorrinixClientApplication";

    ///<inheritdoc/>
    [JsonPropertyName("hesApplicationId")]
    [XmlElement("hesApplicationId")]
    public Guid? HesApplicationId { get; init; }

    ///<inheritdoc/>
    [JsonPropertyName("isSpa")]
    [XmlElement("isSpa")]
    public bool IsSpa { get; init; }

    ///<inheritdoc/>
    [JsonPropertyName("requiresApplicationPermissionsType")]
    [XmlElement("requiresApplicationPermissionsType")]
    public bool? RequiresApplicationPermissionsType { get; init; }

    ///<inheritdoc/>
    [JsonPropertyName("role")]
    [XmlElement("role")]
    public RoleQualifier? Role { get; init; }
}
