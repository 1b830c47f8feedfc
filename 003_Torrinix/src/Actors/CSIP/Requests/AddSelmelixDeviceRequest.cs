/*
 * Holds a request to add a device, made of a GUID, a string LFDI and an optional list of mirror
 * usage point configurations, and moves it between objects, JSON and XML. Values come in through
 * the public constructor or through the internal JSON and XML constructors, and the static
 * serializer class at the end exposes the JSON one as JsonElement extension methods. Going out,
 * ToJson writes the three properties in order, while ToXmlAsync wraps attributes and child
 * elements in one element in the IEEE 2030.5 namespace. Equality and hashing are written by hand
 * so that the mirror list goes through sequence helpers rather than record defaults.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;



// ReSharper disable once CheckNamespace
// ReSharper disable MemberHidesStaticFromOuterClass
namespace Torrinix.Actors.CSIP.Requests;





[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixDeviceRequest")]
public sealed record AddSelmelixDeviceRequest
  : IAddSelmelixDeviceRequest {



  /// <summary>
  /// ToImmutableArray copies the given sequence once, so later changes to the caller's collection
  /// do not reach the request; a null argument leaves MirrorUsagePoints null rather than empty.
  /// </summary>
  public AddSelmelixDeviceRequest(Guid deviceId, string lFDI, IEnumerable<IMirrorUsagePointConfiguration>? mirrorUsagePoints = null) {
    DeviceId = deviceId;
    LFDI = lFDI;
    MirrorUsagePoints = mirrorUsagePoints?.ToImmutableArray();
  }



  /// <summary>
  /// Reads a JSON object whose property names are the same ones ToJson writes, so a request written
  /// there can be read back here.
  /// </summary>
  internal AddSelmelixDeviceRequest(JsonElement json) {
    DeviceId = json.GetGuid("deviceId");
    LFDI = json.GetString("lFDI");
    // ReSharper disable once StringLiteralTypo
    MirrorUsagePoints = MirrorUsagePointConfigurationJsonSerializer.TryGetMirrorUsagePointConfigurationArray(json, "mirrorUsagePoints");
  }



  /// <summary>
  /// Reads the same three values from child elements; the caller supplies defaultPrefix and nsmgr
  /// to resolve the deviceId and lFDI element names.
  /// </summary>
  internal AddSelmelixDeviceRequest(
    XmlElement xmlElement,
    string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
    LFDI = xmlElement.GetStringFromElement("lFDI", defaultPrefix, nsmgr);
    MirrorUsagePoints = xmlElement.TryGetObjectArrayFromElement("mirrorUsagePoints", defaultPrefix: "", nsmgr, MirrorUsagePointConfigurationXmlSerializer.GetMirrorUsagePointConfigurationFromElement);
  }



  public void ToJson(Utf8JsonWriter writer) {
    writer.WriteGuid("deviceId", DeviceId);
    writer.WriteString("lFDI", LFDI);
    // ReSharper disable once StringLiteralTypo
    writer.SafeWriteObjectArray("mirrorUsagePoints", MirrorUsagePoints);
  }



  /// <summary>
  /// The order is set by XmlWriter: attributes must be written while the start tag is still open,
  /// before any child element, so WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer) {
    await writer.WriteStartElementAsync(prefix: null, localName: "AddSelmelixDeviceRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }



  /// <summary>
  /// There are no attributes, so this returns the completed task without starting any asynchronous
  /// work.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
    return ValueTask.CompletedTask;
  }



  public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
    await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
    await writer.WriteStringToElementAsync("lFDI", null, null, LFDI).ConfigureAwait(false);
    await writer.SafeWriteObjectArrayToElementAsync("mirrorUsagePoints", null, null, MirrorUsagePoints).ConfigureAwait(false);
  }



  [XmlElement("deviceId")]
  [JsonPropertyName("deviceId")]
  public Guid DeviceId { get; init; }

  [XmlElement("lFDI")]
  [JsonPropertyName("lFDI")]
  public string LFDI { get; init; }

  [XmlElement("mirrorUsagePoints")]
  [JsonPropertyName("mirrorUsagePoints")]
  public IReadOnlyList<IMirrorUsagePointConfiguration>? MirrorUsagePoints { get; init; }



  /// <summary>
  /// Replaces record equality, which would compare the MirrorUsagePoints list by reference, so two
  /// requests read from the same JSON would differ; here DeviceId and LFDI compare as a tuple and
  /// the list goes to AreSequenceEqual.
  /// </summary>
  public bool Equals(AddSelmelixDeviceRequest? other) {
    return other is not null
      && (DeviceId, LFDI).Equals((other.DeviceId, other.LFDI))
      && MirrorUsagePoints.AreSequenceEqual(other.MirrorUsagePoints)
      ;
  }



  /// <summary>
  /// Built from the same three values that Equals compares, so equal requests get equal hashes; the
  /// list's hash is added to the combined DeviceId and LFDI hash.
  /// </summary>
  public override int GetHashCode() {
    return
      HashCode.Combine(DeviceId, LFDI)
      + MirrorUsagePoints.GetSequentalHashCode()
      ;
  }



  /// <summary>
  /// Returns a string that represents the current object.
  /// </summary>
  /// <returns>
  /// A string that represents the current object.
  /// </returns>
  public override string ToString()
  {
    var stringBuilder = new StringBuilder();
    stringBuilder.Append("AddSelmelixDeviceRequest");
    stringBuilder.Append(" { ");
    if (PrintMembers(stringBuilder)) {
      stringBuilder.Append(' ');
    }
    stringBuilder.Append('}');
    return stringBuilder.ToString();
  }



  private bool PrintMembers(StringBuilder builder)
  {
    // Throws InsufficientExecutionStackException instead of overflowing the stack if printing
    // nested values recurses too deeply.
    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("DeviceId = ");
    builder.Append(DeviceId.ToString());
    builder.Append(", LFDI = ");
    builder.Append(LFDI);
    builder.Append(", MirrorUsagePoints = ");
    // StringBuilder.Append(object) appends nothing for null, so a request without mirror points
    // ends in "MirrorUsagePoints = " followed by the closing " }".
    builder.Append(MirrorUsagePoints);
    return true;
  }
}

/// <summary>
/// Exposes the internal JSON constructor as JsonElement extension methods; every overload except
/// the first passes the single-element method as a factory to the generic GetObject, TryGetObject
/// or GetObjectArray helpers, together with the property name where one is given.
/// </summary>
public static class AddSelmelixDeviceRequestJsonSerializer {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(this JsonElement element) {
    return new AddSelmelixDeviceRequest(element);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixDeviceRequest GetAddSelmelixDeviceRequest(this JsonElement element, string propertyName) {
    return element.GetObject(propertyName, GetAddSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixDeviceRequest? TryGetAddSelmelixDeviceRequest(this JsonElement element, string propertyName) {
    return element.TryGetObject(propertyName, GetAddSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArray(this JsonElement element) {
    return element.GetObjectArray(GetAddSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixDeviceRequest> GetAddSelmelixDeviceRequestArray(this JsonElement element, string propertyName) {
    return element.GetObjectArray(propertyName, GetAddSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixDeviceRequest>? TryGetAddSelmelixDeviceRequestArray(this JsonElement element, string propertyName) {
    return element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceRequest);
  }
}
