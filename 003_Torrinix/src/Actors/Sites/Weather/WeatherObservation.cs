/*
 * Holds one timestamped set of weather readings and converts it to and from JSON and XML. Each
 * reading is nullable. The public constructor takes the readings as optional arguments. The
 * internal JSON and XML constructors first let DataPoint read the shared fields, then look up each
 * reading by its camelCase name. ToJson and WriteXmlElementsAsync write the base fields first and
 * then those same names in the same order, and the JsonPropertyName and XmlElement attributes
 * repeat them. A name must therefore change everywhere at once, or a round trip drops that
 * reading. ToXmlAsync wraps the attributes and elements in a WeatherObservation element in the
 * record's XML namespace.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Common.TimeSeries;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Weather;

/// <summary>
/// Weather readings at one point in time; every reading is null when it was not reported.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(WeatherObservation))]
public sealed record WeatherObservation : DataPoint, IWeatherObservation
{
    /// <summary>
    /// Only id, partitionKey and unixDateTime are required, so new WeatherObservation("a", "p", 0)
    /// yields an observation with all seventeen readings null. quality goes to DataPoint and sits
    /// between feelsLike and fog, so callers passing arguments by position must count it.
    /// </summary>
    public WeatherObservation
    (
        string id, string partitionKey, ulong unixDateTime,
        decimal? accumulatedPrecipitation = null,
        decimal? cloudCover = null,
        decimal? dewPoint = null,
        decimal? feelsLike = null,
        DataPointQuality? quality = null,
        bool? fog = null,
        bool? hail = null,
        decimal? pressure = null,
        bool? rain = null,
        decimal? relativeHumidity = null,
        bool? snow = null,
        decimal? temperature = null,
        bool? thunder = null,
        bool? tornado = null,
        decimal? visibility = null,
        decimal? windDirection = null,
        decimal? windGust = null,
        decimal? windSpeed = null
    ) : base(id, partitionKey, unixDateTime, quality)
    {
        AccumulatedPrecipitation = accumulatedPrecipitation;
        CloudCover = cloudCover;
        DewPoint = dewPoint;
        FeelsLike = feelsLike;
        Fog = fog;
        Hail = hail;
        Pressure = pressure;
        Rain = rain;
        RelativeHumidity = relativeHumidity;
        Snow = snow;
        Temperature = temperature;
        Thunder = thunder;
        Tornado = tornado;
        Visibility = visibility;
        WindDirection = windDirection;
        WindGust = windGust;
        WindSpeed = windSpeed;
    }

    /// <summary>
    /// Reached through the JsonElement extension methods; base(json) runs before these lines, so
    /// the shared DataPoint fields are set first. Decimal readings use TryGetDecimal and flag
    /// readings use TryGetBoolean, matching the property types.
    /// </summary>
    internal WeatherObservation(JsonElement json) : base(json)
    {
        AccumulatedPrecipitation = json.TryGetDecimal("accumulatedPrecipitation");
        CloudCover = json.TryGetDecimal("cloudCover");
        DewPoint = json.TryGetDecimal("dewPoint");
        FeelsLike = json.TryGetDecimal("feelsLike");
        Fog = json.TryGetBoolean("fog");
        Hail = json.TryGetBoolean("hail");
        Pressure = json.TryGetDecimal("pressure");
        Rain = json.TryGetBoolean("rain");
        RelativeHumidity = json.TryGetDecimal("relativeHumidity");
        Snow = json.TryGetBoolean("snow");
        Temperature = json.TryGetDecimal("temperature");
        Thunder = json.TryGetBoolean("thunder");
        Tornado = json.TryGetBoolean("tornado");
        Visibility = json.TryGetDecimal("visibility");
        WindDirection = json.TryGetDecimal("windDirection");
        WindGust = json.TryGetDecimal("windGust");
        WindSpeed = json.TryGetDecimal("windSpeed");
    }

    /// <summary>
    /// Receives a prefix and manager already resolved by the XML extension methods and hands the
    /// same pair to the base and to every reading lookup. Readings are therefore resolved under the
    /// same namespace setup as the DataPoint fields.
    /// </summary>
    internal WeatherObservation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        AccumulatedPrecipitation = xmlElement.TryGetDecimalFromElement("accumulatedPrecipitation", defaultPrefix, nsmgr);
        CloudCover = xmlElement.TryGetDecimalFromElement("cloudCover", defaultPrefix, nsmgr);
        DewPoint = xmlElement.TryGetDecimalFromElement("dewPoint", defaultPrefix, nsmgr);
        FeelsLike = xmlElement.TryGetDecimalFromElement("feelsLike", defaultPrefix, nsmgr);
        Fog = xmlElement.TryGetBooleanFromElement("fog", defaultPrefix, nsmgr);
        Hail = xmlElement.TryGetBooleanFromElement("hail", defaultPrefix, nsmgr);
        Pressure = xmlElement.TryGetDecimalFromElement("pressure", defaultPrefix, nsmgr);
        Rain = xmlElement.TryGetBooleanFromElement("rain", defaultPrefix, nsmgr);
        RelativeHumidity = xmlElement.TryGetDecimalFromElement("relativeHumidity", defaultPrefix, nsmgr);
        Snow = xmlElement.TryGetBooleanFromElement("snow", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDecimalFromElement("temperature", defaultPrefix, nsmgr);
        Thunder = xmlElement.TryGetBooleanFromElement("thunder", defaultPrefix, nsmgr);
        Tornado = xmlElement.TryGetBooleanFromElement("tornado", defaultPrefix, nsmgr);
        Visibility = xmlElement.TryGetDecimalFromElement("visibility", defaultPrefix, nsmgr);
        WindDirection = xmlElement.TryGetDecimalFromElement("windDirection", defaultPrefix, nsmgr);
        WindGust = xmlElement.TryGetDecimalFromElement("windGust", defaultPrefix, nsmgr);
        WindSpeed = xmlElement.TryGetDecimalFromElement("windSpeed", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// This method writes no start or end object itself, only named values, so the caller owns the
    /// enclosing JSON object.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Runs first so DataPoint's fields precede the readings in the output.
        base.ToJson(writer);
        writer.SafeWriteDecimal("accumulatedPrecipitation", AccumulatedPrecipitation);
        writer.SafeWriteDecimal("cloudCover", CloudCover);
        writer.SafeWriteDecimal("dewPoint", DewPoint);
        writer.SafeWriteDecimal("feelsLike", FeelsLike);
        writer.SafeWriteBoolean("fog", Fog);
        writer.SafeWriteBoolean("hail", Hail);
        writer.SafeWriteDecimal("pressure", Pressure);
        writer.SafeWriteBoolean("rain", Rain);
        writer.SafeWriteDecimal("relativeHumidity", RelativeHumidity);
        writer.SafeWriteBoolean("snow", Snow);
        writer.SafeWriteDecimal("temperature", Temperature);
        writer.SafeWriteBoolean("thunder", Thunder);
        writer.SafeWriteBoolean("tornado", Tornado);
        writer.SafeWriteDecimal("visibility", Visibility);
        writer.SafeWriteDecimal("windDirection", WindDirection);
        writer.SafeWriteDecimal("windGust", WindGust);
        writer.SafeWriteDecimal("windSpeed", WindSpeed);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The namespace literal equals the one on the XmlType attribute, so this writer and the
        // attribute agree on the element name and namespace.
        await writer.WriteStartElementAsync(null, nameof(WeatherObservation), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because XmlWriter accepts attributes only
        // until an element's content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Emits only the child elements, not the WeatherObservation wrapper, which ToXmlAsync
    /// supplies. The prefix and namespace arguments are null in every call, leaving that choice to
    /// the helper.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, the same order ToJson uses.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("accumulatedPrecipitation", null, null, AccumulatedPrecipitation).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("cloudCover", null, null, CloudCover).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("dewPoint", null, null, DewPoint).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("feelsLike", null, null, FeelsLike).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("fog", null, null, Fog).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("hail", null, null, Hail).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("pressure", null, null, Pressure).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("rain", null, null, Rain).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("relativeHumidity", null, null, RelativeHumidity).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("snow", null, null, Snow).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("temperature", null, null, Temperature).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("thunder", null, null, Thunder).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("tornado", null, null, Tornado).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("visibility", null, null, Visibility).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windDirection", null, null, WindDirection).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windGust", null, null, WindGust).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windSpeed", null, null, WindSpeed).ConfigureAwait(false);
    }

    /// <summary>
    /// Each reading property repeats, in both attributes, the literal that the constructors and
    /// writers use; a rename has to touch every one of those places.
    /// </summary>
    [JsonPropertyName("accumulatedPrecipitation")]
    [XmlElement("accumulatedPrecipitation")]
    public decimal? AccumulatedPrecipitation { get; init; }

    [JsonPropertyName("cloudCover")]
    [XmlElement("cloudCover")]
    public decimal? CloudCover { get; init; }

    [JsonPropertyName("dewPoint")]
    [XmlElement("dewPoint")]
    public decimal? DewPoint { get; init; }

    [JsonPropertyName("feelsLike")]
    [XmlElement("feelsLike")]
    public decimal? FeelsLike { get; init; }

    /// <summary>
    /// The flag readings are bool? so an unreported flag, null, stays distinct from a reported
    /// false.
    /// </summary>
    [JsonPropertyName("fog")]
    [XmlElement("fog")]
    public bool? Fog { get; init; }

    [JsonPropertyName("hail")]
    [XmlElement("hail")]
    public bool? Hail { get; init; }

    [JsonPropertyName("pressure")]
    [XmlElement("pressure")]
    public decimal? Pressure { get; init; }

    [JsonPropertyName("rain")]
    [XmlElement("rain")]
    public bool? Rain { get; init; }

    [JsonPropertyName("relativeHumidity")]
    [XmlElement("relativeHumidity")]
    public decimal? RelativeHumidity { get; init; }

    [JsonPropertyName("snow")]
    [XmlElement("snow")]
    public bool? Snow { get; init; }

    [JsonPropertyName("temperature")]
    [XmlElement("temperature")]
    public decimal? Temperature { get; init; }

    [JsonPropertyName("thunder")]
    [XmlElement("thunder")]
    public bool? Thunder { get; init; }

    [JsonPropertyName("tornado")]
    [XmlElement("tornado")]
    public bool? Tornado { get; init; }

    [JsonPropertyName("visibility")]
    [XmlElement("visibility")]
    public decimal? Visibility { get; init; }

    [JsonPropertyName("windDirection")]
    [XmlElement("windDirection")]
    public decimal? WindDirection { get; init; }

    [JsonPropertyName("windGust")]
    [XmlElement("windGust")]
    public decimal? WindGust { get; init; }

    /// <summary>
    /// Init-only like every reading, so after construction a value changes only through a with
    /// expression, which produces a new record.
    /// </summary>
    [JsonPropertyName("windSpeed")]
    [XmlElement("windSpeed")]
    public decimal? WindSpeed { get; init; }
}
