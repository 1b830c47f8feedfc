/*
 * Holds one date and the list of parameter readings for it, and converts it to and from JSON and
 * XML. The public constructor and the two internal parsing constructors all fill the same two
 * properties, so every instance is built the same way whatever its source. Writing mirrors
 * reading: the JSON and XML writers emit "date" and then "parameterValuesList", the XML writer
 * placing them under the 2030.5 namespace. A static class exposes the JSON reader as extension
 * methods on JsonElement in single, optional and array forms.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// All parameter readings of one station at one date.
/// </summary>
[XmlType("WeatherStationDateValue", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherStationDateValue : IWeatherStationDateValue
{
  public WeatherStationDateValue(DateTimeOffset date, IEnumerable<IWeatherParameterValues> parameterValuesList)
  {
    Date = date;
    // ToImmutableArray enumerates and copies the sequence once, so later changes to the caller's
    // collection do not reach this record, and a null argument throws.
    ParameterValuesList = parameterValuesList.ToImmutableArray();
  }

  /// <summary>
  /// Parses an object already held as a JsonElement; the property names read here must stay in step
  /// with those ToJson writes.
  /// </summary>
  internal WeatherStationDateValue(JsonElement json)
  {
    Date = json.GetDateTimeOffset("date");
    ParameterValuesList = json.GetWeatherParameterValuesArray("parameterValuesList");
  }

  internal WeatherStationDateValue(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    Date = xmlElement.GetDateTimeOffsetFromElement("date", defaultPrefix, nsmgr);
    ParameterValuesList = xmlElement.GetWeatherParameterValuesArrayFromElement("parameterValuesList", string.Empty, nsmgr);
  }

  [JsonPropertyName("date")]
  [XmlElement("date")]
  public DateTimeOffset Date { get; init; }

  [JsonPropertyName("parameterValuesList")]
  [XmlElement("parameterValuesList")]
  public IReadOnlyList<IWeatherParameterValues> ParameterValuesList { get; init; }

  /// <summary>
  /// Writes only the two properties and never the object braces, so the caller must open an object
  /// before this call and close it after.
  /// </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    writer.WriteDateTimeOffset("date", Date);
    writer.WriteObjectArray("parameterValuesList", ParameterValuesList);
  }

  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The start element comes first, then attributes, then children, because XmlWriter needs
    // attributes before any child content.
    await writer.WriteStartElementAsync(null, "WeatherStationDateValue", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// There is nothing to write, so this completes synchronously without allocating.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    await writer.WriteDateTimeOffsetToElementAsync("date", null, null, Date).ConfigureAwait(false);
    await writer.WriteObjectArrayToElementAsync("parameterValuesList", null, null, ParameterValuesList).ConfigureAwait(false);
  }
}

/// <summary>
/// JSON readers for <see cref="WeatherStationDateValue"/>.
/// </summary>
public static class WeatherStationDateValueJsonSerializer
{
  /// <summary>
  /// Entry point passed as the per-item delegate to the property and array readers below.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherStationDateValue GetWeatherStationDateValue(this JsonElement element) => new(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherStationDateValue GetWeatherStationDateValue(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetWeatherStationDateValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherStationDateValue? TryGetWeatherStationDateValue(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetWeatherStationDateValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherStationDateValue> GetWeatherStationDateValueArray(this JsonElement element) => element.GetObjectArray(GetWeatherStationDateValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherStationDateValue> GetWeatherStationDateValueArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetWeatherStationDateValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherStationDateValue>? TryGetWeatherStationDateValueArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetWeatherStationDateValue);
}
