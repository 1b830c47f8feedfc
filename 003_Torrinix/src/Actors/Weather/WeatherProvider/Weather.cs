/*
 * Converts the WeatherDateParameter record, a date paired with a station date value, to and from
 * JSON and XML. The JSON extension methods end in the internal JsonElement constructor, and the
 * XML ones end in the XmlElement constructor after filling in "ns" defaults. The record writes
 * itself back through ToJson and ToXmlAsync, and ToXmlAsync opens a WeatherDateParameter element
 * in urn:ieee:std:2030.5:ns and then calls the attribute writer and the element writer in that
 * order. The names "date" and "dateParameterValues" are repeated in the property attributes, in
 * both constructors and in both writers, so renaming one means changing all of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

#region Json Serializer

/// <summary>
/// The single-element overload is the per-item reader that the property and array overloads pass to
/// the generic JSON helpers.
/// </summary>
public static class WeatherDateParameterJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter GetWeatherDateParameter(this JsonElement element)
  {
    return new WeatherDateParameter(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter GetWeatherDateParameter(this JsonElement element, string propertyName)
  {
    return element.GetObject(propertyName, GetWeatherDateParameter);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter? TryGetWeatherDateParameter(this JsonElement element, string propertyName)
  {
    return element.TryGetObject(propertyName, GetWeatherDateParameter);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherDateParameter> GetWeatherDateParameterArray(this JsonElement element)
  {
    return element.GetObjectArray(GetWeatherDateParameter);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherDateParameter> GetWeatherDateParameterArray(this JsonElement element, string propertyName)
  {
    return element.GetObjectArray(propertyName, GetWeatherDateParameter);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherDateParameter> TryGetWeatherDateParameterArray(this JsonElement element, string propertyName)
  {
    // Unlike the XML TryGet array method, this one's return type is not nullable.
    return element.TryGetObjectArray(propertyName, GetWeatherDateParameter);
  }
}

#endregion

#region Xml Serializer

// WeatherDateParameter
[XmlType("WeatherDateParameter", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherDateParameter(
  [property: JsonPropertyName("date")] [property: XmlElement("date")]
  DateTimeOffset Date,
  [property: JsonPropertyName("dateParameterValues")] [property: XmlElement("dateParameterValues")]
  IWeatherStationDateValue DateParameterValues) : IWeatherDateParameter
{
  /// <summary>
  /// Reads both members through GetDateTimeOffset and GetWeatherStationDateValue, using the same
  /// names as the JsonPropertyName attributes so that output from ToJson reads back.
  /// </summary>
  internal WeatherDateParameter(JsonElement json)
    : this(
      json.GetDateTimeOffset("date"),
      json.GetWeatherStationDateValue("dateParameterValues"))
  {
  }

  /// <summary>
  /// The nested value is read with defaultPrefix like "date", so both names resolve in the same
  /// namespace; keep this when changing prefixes.
  /// </summary>
  internal WeatherDateParameter(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : this(
      xmlElement.GetDateTimeOffsetFromElement("date", defaultPrefix, nsmgr),
      xmlElement.GetWeatherStationDateValueFromElement("dateParameterValues", defaultPrefix, nsmgr))
  {
  }

  /// <summary>
  /// Writes only the two properties and no enclosing object, so the caller must already have
  /// started an object on the writer.
  /// </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    writer.WriteDateTimeOffset("date", Date);
    writer.WriteObject("dateParameterValues", DateParameterValues);
  }

  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix lets XmlWriter use a prefix already in scope for the namespace, or declare the
    // namespace as the default one.
    await writer.WriteStartElementAsync(null, "WeatherDateParameter", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // XmlWriter takes attributes only right after a start tag and before any child content, so
    // this call has to come before WriteXmlElementsAsync even though it writes nothing at present.
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {
    return ValueTask.CompletedTask;
  }

  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Children are written in declaration order, date first and dateParameterValues second, with
    // null prefix and namespace arguments.
    await writer.WriteDateTimeOffsetToElementAsync("date", null, null, Date).ConfigureAwait(false);
    await writer.WriteObjectToElementAsync("dateParameterValues", null, null, DateParameterValues).ConfigureAwait(false);
  }
}

/// <summary>
/// Mirrors the JSON reader set for XmlElement. Each overload applies the same "ns" prefix and
/// DefaultNamespaceManager("ns") fallbacks before it reaches the record's XML constructor.
/// </summary>
public static class WeatherDateParameterXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter GetWeatherDateParameterFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return new WeatherDateParameter(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter GetWeatherDateParameterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetWeatherDateParameterFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherDateParameter? TryGetWeatherDateParameterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetWeatherDateParameterFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherDateParameter> GetWeatherDateParameterArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetWeatherDateParameterFromElement);
  }

  /// <summary>
  /// This is the only list reader in this file whose return type is nullable.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherDateParameter>? TryGetWeatherDateParameterArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"),
      GetWeatherDateParameterFromElement);
  }
}

#endregion
