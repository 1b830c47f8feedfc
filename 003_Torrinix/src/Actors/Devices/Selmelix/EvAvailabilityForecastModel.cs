/*
 * Holds a list of EV availability forecast points and a long timestamp, and moves them between
 * objects, JSON and XML. Values come in through the public constructor or through the internal
 * JsonElement and XmlElement constructors, which the static extension classes at the end call.
 * They go out through ToJson, or through ToXmlAsync, which writes the element, its attributes
 * (there are none) and then its children. Both members are set only at construction or through
 * init. Equality checks the timestamp before walking the forecast sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// From EvAvailabilityForecastModel.cs
/// </summary>
[XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="EvAvailabilityForecastModel")]
public sealed record EvAvailabilityForecastModel
    : IEvAvailabilityForecastModel
      , IGraphSerializable
      , IXmlSerialize
      , IJsonSerialize
{
  /// <summary>
  /// Backing list for Forecast. The public constructor stores an immutable copy here, while the
  /// JSON and XML constructors store whatever list their helper returns.
  /// </summary>
  private readonly IReadOnlyList<IEvAvailabilityForecastPoint> forecast;
  private readonly long timestamp;

  /// <summary>
  /// ctor
  /// </summary>
  /// <param name="forecast"></param>
  /// <param name="timestamp"></param>
  public EvAvailabilityForecastModel(IEnumerable<IEvAvailabilityForecastPoint> forecast, long timestamp)
  {
    // ToImmutableArray enumerates the source once and copies it, so later changes to the caller's
    // collection don't reach the model. A null source throws rather than giving an empty forecast.
    Forecast = forecast.ToImmutableArray();
    Timestamp = timestamp;
  }
  
  /// <summary>
  /// Constructor for EvAvailabilityForecastModel
  /// Type: EvAvailabilityForecastModel
  /// NamedType: EvAvailabilityForecastModel
  /// BaseType: EvAvailabilityForecastModel
  /// </summary>
  internal EvAvailabilityForecastModel(JsonElement json)
  {
    // Reads the same lower-case names that ToJson writes, so ToJson output can be read back
    // through this constructor.
    Forecast = json.GetEvAvailabilityForecastPointArray("forecast");
    Timestamp = json.GetInt64("timestamp");
  }

  /// <summary>
  /// Constructor for EvAvailabilityForecastModel
  /// </summary>
  internal EvAvailabilityForecastModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // The forecast points and the timestamp are both read with the caller's prefix, so the two
    // child elements resolve their names the same way.
    Forecast = xmlElement.GetEvAvailabilityForecastPointArrayFromElement("forecast",defaultPrefix:defaultPrefix,nsmgr:nsmgr);
    Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
  }

  /// <summary> Serialize to JSON. </summary>
  public void ToJson(Utf8JsonWriter writer)
  {
    // Only the two properties are written, with no start or end object, so the caller must already
    // have an object open on the writer.
    writer.WriteObjectArray("forecast",Forecast);
    writer.WriteInt64("timestamp",Timestamp);
  }

  /// <summary>
  /// writer.WriteXmlAttributesAsync().  Write attributes.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer)
  {

    // The element goes out without an explicit prefix in the urn:ieee:std:2030.5:ns namespace.
    // Attributes must come before children because XmlWriter cannot add attributes after content
    // has started, so these calls must stay in this order.
    await writer.WriteStartElementAsync(null, "EvAvailabilityForecastModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }
  
  /// <summary> Do nothing </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
  {
    // Returns an already completed ValueTask, since the type has no XML attributes.
    return default;
  }
  
  /// <summary> Write EvAvailabilityForecastModel elements to writer. </summary>
  public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {

    // Children are written with null prefix and namespace under the same names the XML constructor
    // reads, forecast first and then timestamp.
    await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast).ConfigureAwait(false);

    await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);

  }
  
  
  /// <summary>
  /// The forecast of predicted EV availability
  /// </summary>
  [JsonPropertyName("forecast")]
  [XmlElementAttribute("forecast")]
  public IReadOnlyList<IEvAvailabilityForecastPoint> Forecast 
  { 
    get => forecast;
    // Init lets object initializers and with expressions set the field. After that the value
    // cannot change.
    init => forecast = value;
  }
  
  
  /// <summary>
  /// The timestamp associated with the predictions
  /// </summary>
  [JsonPropertyName("timestamp")]
  [XmlElementAttribute("timestamp")]
  public long Timestamp 
  { 
    get => timestamp;
    init => timestamp = value;
  }


  

  /// <summary> (Fast) Test for equality between this EvAvailabilityForecastModel and another instance of EvAvailabilityForecastModel</summary>
  public bool Equals(EvAvailabilityForecastModel? other)
  {
    // Timestamp is a single long comparison, so it runs first, and the forecast lists are compared
    // only when the timestamps match. For example, timestamps 100 and 200 return false at once,
    // while 100 and 100 return whatever AreSequenceEqual gives for the two lists. A null other
    // gives false.
    if( other is not null)
    {
    var __thisProps = (Timestamp);
    var __otherProps = (other.Timestamp);
    if( __thisProps ==  __otherProps)
    {
      return Forecast.AreSequenceEqual(other.Forecast);
    }
    }
    return false;
  }

  /// <summary>
  /// Return GetHashCode() for this instance.
  /// </summary>
  public override int GetHashCode()
  {
      // Built by adding the hashes of the same two members that Equals compares.
      return (Timestamp).GetHashCode() + Forecast.GetSequentalHashCode();
  }

  /// <summary> Return string conversion of this EvAvailabilityForecastModel  </summary>
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append("EvAvailabilityForecastModel");
    sb.Append(" { ");
    // PrintMembers always returns true, so a space always comes before the brace, as in
    // "EvAvailabilityForecastModel { Forecast = …, Timestamp = 100 }".
    if (PrintMembers(sb)) sb.Append(' ');
    sb.Append('}');
    return sb.ToString();
  }
  /// <summary> Print string conversion of the members of EvAvailabilityForecastModel</summary>
  private bool PrintMembers(StringBuilder builder)
  {
    // Throws InsufficientExecutionStackException instead of overflowing the stack when printing
    // nests deeply.
    RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("Forecast = ");
    // Append(object) uses the list's own ToString, so the points are not necessarily listed one by
    // one.
    builder.Append(Forecast);
    builder.Append(", Timestamp = ");
    builder.Append(Timestamp.ToString());
    return true;
  }

}

/// <summary>
/// From EvAvailabilityForecastModel.cs
/// </summary>
public static class EvAvailabilityForecastModelJsonSerializer
{
  /// <summary>
  /// Every JSON path ends in the internal JsonElement constructor. This overload is passed as the
  /// per-element converter to the shared helpers that handle named, optional and array reads.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel GetEvAvailabilityForecastModel(this JsonElement element) => new EvAvailabilityForecastModel(element);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel GetEvAvailabilityForecastModel(this JsonElement element, string propertyName) => element.GetObject(propertyName,GetEvAvailabilityForecastModel);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel TryGetEvAvailabilityForecastModel(this JsonElement element, string propertyName) => element.TryGetObject(propertyName,GetEvAvailabilityForecastModel);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<EvAvailabilityForecastModel> GetEvAvailabilityForecastModelArray(this JsonElement element) => element.GetObjectArray(GetEvAvailabilityForecastModel);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<EvAvailabilityForecastModel> GetEvAvailabilityForecastModelArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName,GetEvAvailabilityForecastModel);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<EvAvailabilityForecastModel> TryGetEvAvailabilityForecastModelArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName,GetEvAvailabilityForecastModel);
}

/// <summary>
/// From EvAvailabilityForecastModel.cs
/// </summary>
public static class EvAvailabilityForecastModelXmlSerializer
{
  /// <summary>
  /// A missing prefix becomes "ns", and a missing manager is built from the element with "ns" and
  /// the 2030.5 namespace URN. Values the caller supplies take precedence through ??. The overloads
  /// below apply the same defaults before passing the element on.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel GetEvAvailabilityForecastModelFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new EvAvailabilityForecastModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel GetEvAvailabilityForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetEvAvailabilityForecastModelFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static EvAvailabilityForecastModel TryGetEvAvailabilityForecastModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetEvAvailabilityForecastModelFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<EvAvailabilityForecastModel> GetEvAvailabilityForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetEvAvailabilityForecastModelFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<EvAvailabilityForecastModel> TryGetEvAvailabilityForecastModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetEvAvailabilityForecastModelFromElement);
}
