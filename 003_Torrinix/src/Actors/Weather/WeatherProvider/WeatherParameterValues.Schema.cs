using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
///     real time weather information retrieved by a Service Provider from an online weather service.
/// </summary>
public sealed partial record WeatherParameterValues
{
    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [JsonPropertyName("parameter")]
    [XmlElement("parameter")]
    public WeatherParameter Parameter { get; init; }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [JsonPropertyName("value")]
    [XmlElement("value")]
    public double? Value { get; init; }
}
