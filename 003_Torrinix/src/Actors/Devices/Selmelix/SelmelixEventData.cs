/*
 * Holds one key/value pair of strings as an immutable record and converts it to and from XML in
 * the urn:ieee:std:2030.5:ns namespace and to and from JSON. The XML and JSON constructors read
 * "key" and "value" children or properties, and the writers emit the same names in the same order,
 * key before value. ToXmlAsync frames the output in a start and end tag, while ToJson leaves the
 * enclosing object to the caller. Two static extension classes route single, optional and list
 * lookups to those constructors, defaulting the XML prefix to "ns" and building a namespace
 * manager when none is supplied.
 */
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using static System.Net.WebRequestMethods;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// No Equals is declared, so the record's generated equality applies: two instances are equal when
/// both Key and Value match as ordinal strings.
/// </summary>
[XmlType(TypeName = "SelmelixEventData", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixEventData : ISelmelixEventData
{
  /// <inheritdoc/>
  [XmlElement("key")]
  [JsonPropertyName("key")]
  public string Key { get; init; }

  /// <inheritdoc/>
  [XmlElement("value")]
  [JsonPropertyName("value")]
  public string Value { get; init; }

  /// <summary>
  /// Both strings are stored as given, with no checks.
  /// </summary>
  public SelmelixEventData(string key, string value)
  {
    Key = key;
    Value = value;
  }


  #region XML

  /// <summary>
  /// Deserializes an instance from an Xml element.
  /// </summary>
  /// <param name="xmlElement">The containing element.</param>
  internal SelmelixEventData(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
  {
    // Key is read before value, and both use the same prefix and namespace manager; the child
    // names must match those WriteXmlElementsAsync emits.
    Key = xmlElement.GetStringFromElement("key", defaultPrefix, nsmgr);
    Value = xmlElement.GetStringFromElement("value", defaultPrefix, nsmgr);
  }

  /// <inheritdoc/>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix lets the writer pick one for the namespace; the attribute pass precedes the
    // element pass because attributes cannot follow child content.
    await writer.WriteStartElementAsync(null,"SelmelixEventData", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {



    // There are no attributes to write, so the completed task returns at once.
    return (ValueTask)ValueTask.CompletedTask;
  }

  /// <inheritdoc/>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Both values become child elements with default prefix and namespace arguments, key before
    // value.
    await writer.WriteStringToElementAsync("key", default, default, Key)
      .ConfigureAwait(false);
    await writer.WriteStringToElementAsync("value", default, default, Value)
      .ConfigureAwait(false);
  }

  #endregion

  #region JSON

  /// <summary>
  /// Deserializes an instance from a JSON element.
  /// </summary>
  /// <param name="json">The containing object.</param>
  internal SelmelixEventData(JsonElement json)
  {
    // The property names are the same ones ToJson writes, so its output round-trips through this
    // constructor.
    Key = json.GetString("key");
    Value = json.GetString("value");
  }

  /// <inheritdoc/>
  public void ToJson(Utf8JsonWriter writer)
  {
    // Example use: writer.WriteStartObject(); data.ToJson(writer); writer.WriteEndObject(). A null
    // Key or Value is written by Utf8JsonWriter as a JSON null literal.
    writer.WriteString("key", Key);
    writer.WriteString("value", Value);
  }

  #endregion


}


/// <summary>
/// Every JSON helper ends in the internal JsonElement constructor, either directly or as the
/// callback the generic object and array helpers run on each matched element.
/// </summary>
public static class SelmelixEventDataJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData GetSelmelixEventData(this System.Text.Json.JsonElement element)
    => new(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData GetSelmelixEventData(this System.Text.Json.JsonElement element, string propertyName)
    => element.GetObject(propertyName, GetSelmelixEventData);

  /// <summary>
  /// Returns TryGetObject's result as a SelmelixEventData, not a bool.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData TryGetSelmelixEventData(this System.Text.Json.JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, GetSelmelixEventData);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventData> GetSelmelixEventDataArray(this System.Text.Json.JsonElement element)
    => element.GetObjectArray(GetSelmelixEventData);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventData> GetSelmelixEventDataArray(this System.Text.Json.JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, GetSelmelixEventData);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventData> TryGetSelmelixEventDataArray(this System.Text.Json.JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, GetSelmelixEventData);
}


/// <summary>
/// A null defaultPrefix becomes "ns", and a null nsmgr is replaced by DefaultNamespaceManager("ns",
/// "urn:ieee:std:2030.5:ns") built from the element.
/// </summary>
public static class SelmelixEventDataXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData GetSelmelixEventDataFromElement(this System.Xml.XmlElement xmlElement
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => new(xmlElement
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// The named-child overload resolves the prefix and manager, then passes the parameterless
  /// overload to GetObjectFromElement as the reader for the found element.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData GetSelmelixEventDataFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetSelmelixEventDataFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixEventData TryGetSelmelixEventDataFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetSelmelixEventDataFromElement);

  /// <summary>
  /// The array overloads reuse that same reader for each item, so list entries are parsed like
  /// single elements.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventData> GetSelmelixEventDataArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetSelmelixEventDataFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixEventData> TryGetSelmelixEventDataArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetSelmelixEventDataFromElement);
}
