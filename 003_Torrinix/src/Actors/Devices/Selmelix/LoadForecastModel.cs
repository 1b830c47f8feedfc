/*
 * Holds a load forecast, an ordered list of forecast points plus an Int64 timestamp, as an
 * immutable record and converts it to and from XML in the urn:ieee:std:2030.5:ns namespace and to
 * and from JSON. The public constructor copies the given points into an immutable array, and the
 * internal constructors read the "forecast" and "timestamp" children of an XML element or JSON
 * object. ToXmlAsync wraps the attribute and element writers in a start and end tag, while ToJson
 * writes only the two properties. The static extension classes send single, optional and list
 * lookups through those constructors, filling in the "ns" prefix and a namespace manager when none
 * are passed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using static System.Net.WebRequestMethods;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XmlType gives the type name and namespace to XmlSerializer-based tooling; ToXmlAsync writes the
/// same name and namespace by hand.
/// </summary>
[XmlType(TypeName = "LoadForecastModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record LoadForecastModel : ILoadForecastModel
{



  /// <inheritdoc/>
  [XmlElement("forecast")]
  [JsonPropertyName("forecast")]
  public IReadOnlyList<ILoadForecastPoint> Forecast { get; init; }

  /// <inheritdoc/>
  [XmlElement("timestamp")]
  [JsonPropertyName("timestamp")]
  public long Timestamp { get; init; }


  /// <summary>
  /// ToImmutableArray copies the caller's sequence, so later changes to that sequence do not reach
  /// the record; a null forecast makes ToImmutableArray throw.
  /// </summary>
  public LoadForecastModel(IEnumerable<ILoadForecastPoint> forecast, long timestamp)
  {
    Forecast = forecast.ToImmutableArray();
    Timestamp = timestamp;
  }


  #region XML

  /// <summary>
  /// Deserializes an instance from an Xml element.
  /// </summary>
  /// <param name="xmlElement">The containing element.</param>
  internal LoadForecastModel(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
  {
    // The forecast list and the timestamp are both looked up with defaultPrefix.
    // Keep each lookup as it is, or elements written under the other prefix stop matching.
    Forecast = xmlElement.GetLoadForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);
    Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
  }

  /// <inheritdoc/>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // Passing null as the prefix lets the writer choose or declare one for the namespace;
    // attributes must be written before any child content, so the attribute call has to come
    // before the element call.
    await writer.WriteStartElementAsync(null,"LoadForecastModel", "urn:ieee:std:2030.5:ns")
      .ConfigureAwait(false);
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {



    // The type has no XML attributes, so this returns an already-completed task without touching
    // the writer.
    return (ValueTask)ValueTask.CompletedTask;
  }

  /// <inheritdoc/>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Forecast is written before timestamp, under the same child names the XML constructor reads,
    // with default prefix and namespace arguments.
    await writer.WriteObjectArrayToElementAsync("forecast", default, default, Forecast)
      .ConfigureAwait(false);
    await writer.WriteInt64ToElementAsync("timestamp", default, default, Timestamp)
      .ConfigureAwait(false);
  }

  #endregion

  #region JSON

  /// <summary>
  /// Deserializes an instance from a JSON element.
  /// </summary>
  /// <param name="json">The containing object.</param>
  internal LoadForecastModel(JsonElement json)
  {
    // These property names are the ones ToJson writes, so output from ToJson can be read back
    // here.
    Forecast = json.GetLoadForecastPointArray("forecast");
    Timestamp = json.GetInt64("timestamp");
  }

  /// <inheritdoc/>
  public void ToJson(Utf8JsonWriter writer)
  {
    // Only name/value pairs are written; the caller must already have opened an object, or
    // Utf8JsonWriter, under its default validation, throws on a named property.
    writer.WriteObjectArray("forecast", Forecast);
    writer.WriteInt64("timestamp", Timestamp);
  }

  #endregion

  /// <inheritdoc/>
  public bool Equals(LoadForecastModel other)
  {
    // This user-defined Equals replaces the record's generated one, which would not compare the
    // lists element by element; the timestamp is checked first, so AreSequenceEqual runs only when
    // the timestamps match.
    if (other is null)
      return false;

    return (Timestamp == other.Timestamp) && Forecast.AreSequenceEqual(other.Forecast);
  }

  /// <inheritdoc/>
  public override int GetHashCode()
    => ((Timestamp).GetHashCode()) 
    + (Forecast).GetSequentalHashCode();
}


/// <summary>
/// Each JSON helper ends in the internal JsonElement constructor, either directly or as the
/// per-object callback given to GetObject, TryGetObject or GetObjectArray for a named property or
/// for array items.
/// </summary>
public static class LoadForecastModelJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel GetLoadForecastModel(this System.Text.Json.JsonElement element)
    => new(element);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel GetLoadForecastModel(this System.Text.Json.JsonElement element, string propertyName)
    => element.GetObject(propertyName, GetLoadForecastModel);

  /// <summary>
  /// The Try variant returns whatever TryGetObject yields for the named property: a
  /// LoadForecastModel, not a bool.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel TryGetLoadForecastModel(this System.Text.Json.JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, GetLoadForecastModel);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LoadForecastModel> GetLoadForecastModelArray(this System.Text.Json.JsonElement element)
    => element.GetObjectArray(GetLoadForecastModel);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LoadForecastModel> GetLoadForecastModelArray(this System.Text.Json.JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, GetLoadForecastModel);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LoadForecastModel> TryGetLoadForecastModelArray(this System.Text.Json.JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, GetLoadForecastModel);
}


/// <summary>
/// When defaultPrefix is null, every helper uses "ns"; when nsmgr is null, it builds one with
/// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), so callers may omit both.
/// </summary>
public static class LoadForecastModelXmlSerializer
{
  /// <summary>
  /// Example: calling with only an element passes prefix "ns" and the built manager to the
  /// constructor, which then looks up the "forecast" and "timestamp" children with that prefix.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel GetLoadForecastModelFromElement(this System.Xml.XmlElement xmlElement
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => new(xmlElement
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  /// The resolved prefix and manager are handed to GetObjectFromElement, with the parameterless
  /// overload as the reader applied to the named child.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel GetLoadForecastModelFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetLoadForecastModelFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static LoadForecastModel TryGetLoadForecastModelFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetLoadForecastModelFromElement);

  /// <summary>
  /// The list variants pass the same reader to the array helpers, so each item is read exactly as a
  /// single element would be.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LoadForecastModel> GetLoadForecastModelArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.GetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetLoadForecastModelFromElement);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<LoadForecastModel> TryGetLoadForecastModelArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName
    , string? defaultPrefix = null
    , XmlNamespaceManager nsmgr = null!)
    => xmlElement.TryGetObjectArrayFromElement(propertyName
      , defaultPrefix ?? "ns"
      , nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
      , GetLoadForecastModelFromElement);
}
