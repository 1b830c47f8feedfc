using Torrinix.CodeGeneration;
using Torrinix.Graph.Vertices;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.Users;

/// <summary>
///     Interface for representing a user within the system,
///     extending the functionality of a base principal entity.
/// </summary>
[AddTypeDiscriminator]
public interface ITorrinixUser : ITorrinixUserOrGroup
{
    /// <summary>
    /// Gets the user Selmelix Profile settings and parameters.
    /// </summary>
    IUserProfile? SelmelixProfile { get; }
    
    /// <summary>
    ///     Gets the display name of the user.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Gets the Push Notification Configurations
    /// </summary>
    IReadOnlyList<Principals.Users.EventCategory> PushNotificationConfigs { get; }

    /// <summary>
    /// Gets the date on which the terms were accepted by the user.
    /// </summary>
    [JsonPropertyName("termsDate")]
    long? UserAcceptedTermsDate { get; }

    /// <summary>
    /// Gets the terms version that was accepted by the user.
    /// </summary>
    [JsonPropertyName("termsVersion")]
    string? UserAcceptedTermsVersion { get; }

    /// <summary>
    ///     Gets the user principal name.
    /// </summary>
    [JsonPropertyName("upn")]
    string UserPrincipalName { get; }
}
