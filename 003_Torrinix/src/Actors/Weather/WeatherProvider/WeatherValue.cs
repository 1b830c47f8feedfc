/*
 * Holds the weather values fetched for one station: its id, the fetch time and a list of dated
 * parameter entries, and converts them to and from JSON and XML. Every constructor fills the same
 * three properties. The writers emit "dateParameterValuesDic", "fetchDate" and "stationId" in that
 * order, and the readers look them up by the same names. Two static classes expose the readers as
 * extension methods, one over JsonElement and one over XmlElement; the XML one supplies a default
 * prefix and namespace manager when the caller passes none.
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
/// The weather values fetched for one station; DateParameterValuesDic is a list of dated entries.
/// </summary>
[XmlType("WeatherValue", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherValue : IWeatherValue
{
  /// <summary>
  /// When fetchDate is omitted it stays default(DateTimeOffset). The entries are copied into an
  /// immutable array, so later edits to the source sequence do not change this record, and a null
  /// sequence throws.
  /// </summary>
  public WeatherValue(string stationId, IEnumerable<IWeatherDateParameter> dateParameterValuesDic, DateTimeOffset fetchDate = default)
  {
    StationId = stationId;
    DateParameterValuesDic = dateParameterValuesDic.ToImmutableArray();
    FetchDate = fetchDate;
  }

  /// <summary>
  /// Reads the three properties by the names ToJson writes; renaming one side alone breaks round
  /// trips.
  /// </summary>
  internal WeatherValue(JsonElement json)
  {
    DateParameterValuesDic = json.GetWeatherDateParameterArray("dateParameterValuesDic");
    FetchDate = json.GetDateTimeOffset("fetchDate");
    StationId = json.GetString("stationId");
  }

  internal WeatherValue(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    DateParameterValuesDic = xmlElement.GetWeatherDateParameterArrayFromElement("dateParameterValuesDic", string.Empty, nsmgr);
    FetchDate = xmlElement.GetDateTimeOffsetFromElement("fetchDate", defaultPrefix, nsmgr);
    StationId = xmlElement.GetStringFromElement("stationId", defaultPrefix, nsmgr);
  }

  [JsonPropertyName("dateParameterValuesDic")]
  [XmlElement("dateParameterValuesDic")]
  public IReadOnlyList<IWeatherDateParameter> DateParameterValuesDic { get; init; }

  [JsonPropertyName("fetchDate")]
  [XmlElement("fetchDate")]
  public DateTimeOffset FetchDate { get; init; }

  [JsonPropertyName("stationId")]
  [XmlElement("stationId")]
  public string StationId { get; init; }

  /// <summary>
  /// Emits properties only; the enclosing object must be opened and closed by the caller.
  /// </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    writer.WriteObjectArray("dateParameterValuesDic", DateParameterValuesDic);
    writer.WriteDateTimeOffset("fetchDate", FetchDate);
    writer.WriteString("stationId", StationId);
  }

  /// <summary>
  /// Writes the element in the 2030.5 namespace with no prefix, then attributes before children as
  /// XmlWriter requires, then closes it; child elements are written with a null prefix and
  /// namespace.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "WeatherValue", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// No attributes exist, so an already completed task is returned.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    await writer.WriteObjectArrayToElementAsync("dateParameterValuesDic", null, null, DateParameterValuesDic).ConfigureAwait(false);
    await writer.WriteDateTimeOffsetToElementAsync("fetchDate", null, null, FetchDate).ConfigureAwait(false);
    await writer.WriteStringToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
  }
}

/// <summary>
/// JSON readers for <see cref="WeatherValue"/>.
/// </summary>
public static class WeatherValueJsonSerializer
{
  /// <summary>
  /// Delegate target for the property and array readers below, which call it for each matched
  /// element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue GetWeatherValue(this JsonElement element) => new(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue GetWeatherValue(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetWeatherValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue? TryGetWeatherValue(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetWeatherValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherValue> GetWeatherValueArray(this JsonElement element) => element.GetObjectArray(GetWeatherValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherValue> GetWeatherValueArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetWeatherValue);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherValue>? TryGetWeatherValueArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetWeatherValue);
}

/// <summary>
/// XML readers for <see cref="WeatherValue"/>; a null prefix falls back to "ns" bound to the 2030.5 namespace.
/// </summary>
public static class WeatherValueXmlSerializer
{
  /// <summary>
  /// A null prefix becomes "ns", and a null manager is replaced by one binding "ns" to the 2030.5
  /// namespace. That fallback binds "ns" even when the caller passes another prefix, so a custom
  /// prefix needs its own manager.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue GetWeatherValueFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// Looks up the named child and hands it to the element reader above, together with the resolved
  /// prefix and manager.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue GetWeatherValueFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherValueFromElement);

  /// <summary>
  /// Same lookup, but the result is nullable for the optional form.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherValue? TryGetWeatherValueFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherValueFromElement);

  /// <summary>
  /// Reads every matching child through the same element reader into a read-only list.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherValue> GetWeatherValueArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherValueFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherValue>? TryGetWeatherValueArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherValueFromElement);
}
