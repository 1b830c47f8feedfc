using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors;

/// <summary>
/// Represents culture information for localization purposes, providing language-specific formatting for various system components.
/// </summary>
public interface ICultureInformation : IGraphSerializable
{
    /// <summary>
    /// Gets the French (Canada) culture identifier for localization.
    /// </summary>
    [JsonPropertyName("fr-CA")]
    string CultureFrench { get; }

    /// <summary>
    /// Gets the English (United States) culture identifier for localization.
    /// </summary>
    [JsonPropertyName("en-US")]
    string CultureEnglish { get; }
}
