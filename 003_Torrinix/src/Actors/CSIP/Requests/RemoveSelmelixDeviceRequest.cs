/*
 * Holds a request to remove a device, identified only by a GUID, and converts it to and from JSON
 * and XML. Instances are created directly, or by the internal JSON and XML constructors, which two
 * static classes expose as extension methods on JsonElement and XmlElement. ToJson writes the
 * single deviceId property; ToXmlAsync opens an element in the IEEE 2030.5 namespace, writes
 * attributes and then child elements, and closes it. Equality, hashing and ToString are spelled
 * out by hand and all depend on DeviceId alone.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;



// ReSharper disable MemberHidesStaticFromOuterClass
namespace Torrinix.Actors.CSIP.Requests;



[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSelmelixDeviceRequest")]
public sealed record RemoveSelmelixDeviceRequest
  : IRemoveSelmelixDeviceRequest {



  /// <summary>
  /// No check is made on deviceId; any Guid value is stored as given.
  /// </summary>
  public RemoveSelmelixDeviceRequest(Guid deviceId) {
    DeviceId = deviceId;
  }



  /// <summary>
  /// Reads the deviceId property that ToJson writes, so the two round-trip.
  /// </summary>
  internal RemoveSelmelixDeviceRequest(JsonElement json) {
    DeviceId = json.GetGuid("deviceId");
  }



  /// <summary>
  /// The prefix and namespace manager are used to find the deviceId child; the XmlSerializer class
  /// at the end supplies "ns" and the element's default manager when callers pass none.
  /// </summary>
  internal RemoveSelmelixDeviceRequest(
    XmlElement xmlElement,
    string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
  }



  public void ToJson(Utf8JsonWriter writer) {
    writer.WriteGuid("deviceId", DeviceId);
  }



  /// <summary>
  /// Attributes are written before child elements because XmlWriter only accepts attributes while
  /// the start tag is still open.
  /// </summary>
  public async ValueTask ToXmlAsync(XmlWriter writer) {
    await writer.WriteStartElementAsync(prefix: null, localName: "RemoveSelmelixDeviceRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }



  /// <summary>
  /// There are no attributes, so the completed task is returned without starting any asynchronous
  /// work.
  /// </summary>
  public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
    return ValueTask.CompletedTask;
  }



  public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
    await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
  }



  [XmlElement("deviceId")]
  [JsonPropertyName("deviceId")]
  public Guid DeviceId { get; init; }



  public override string ToString()
  {
    var stringBuilder = new StringBuilder();
    stringBuilder.Append("RemoveSelmelixDeviceRequest");
    stringBuilder.Append(" { ");
    if (PrintMembers(stringBuilder)) {
      stringBuilder.Append(' ');
    }
    stringBuilder.Append('}');
    return stringBuilder.ToString();
  }



  /// <summary>
  /// Returning true makes ToString add a space before the closing brace, giving
  /// "RemoveSelmelixDeviceRequest { DeviceId = ... }".
  /// </summary>
  private bool PrintMembers(StringBuilder builder)
  {
    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
    builder.Append("DeviceId = ");
    builder.Append(DeviceId.ToString());
    return true;
  }



  /// <summary>Returns the hash code for this instance.</summary>
  public override int GetHashCode()
  {
    // The class is sealed, so EqualityContract is always this type and its hash is the same for
    // every instance; it is scaled and added to the DeviceId hash, so requests with equal DeviceId
    // hash alike, matching Equals.
    return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(DeviceId);
  }

  /// <summary>Determines whether the specified object is equal to the current object.</summary>
  /// <param name="other">The object to compare with the current object.</param>
  /// <returns>
  /// true if the specified object is equal to the current object; otherwise,
  /// false.
  /// </returns>
  public bool Equals(RemoveSelmelixDeviceRequest? other)
  {
    // Returns true at once for the same reference; otherwise other must be non-null, have the same
    // EqualityContract and hold an equal DeviceId.
    return (object)this == other || ((object?)other != null && EqualityContract == other!.EqualityContract && EqualityComparer<Guid>.Default.Equals(DeviceId, other!.DeviceId));
  }
}
/// <summary>
/// Wraps the internal JSON constructor as JsonElement extensions; every overload except the first
/// passes the single-element method as the factory to a generic helper, which also receives the
/// property name.
/// </summary>
public static class RemoveSelmelixDeviceRequestJsonSerializer {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequest(this JsonElement element) {
    return new RemoveSelmelixDeviceRequest(element);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequest(this JsonElement element, string propertyName) {
    return element.GetObject(propertyName, GetRemoveSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest? TryGetRemoveSelmelixDeviceRequest(this JsonElement element, string propertyName) {
    return element.TryGetObject(propertyName, GetRemoveSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArray(this JsonElement element) {
    return element.GetObjectArray(GetRemoveSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArray(this JsonElement element, string propertyName) {
    return element.GetObjectArray(propertyName, GetRemoveSelmelixDeviceRequest);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveSelmelixDeviceRequest>? TryGetRemoveSelmelixDeviceRequestArray(this JsonElement element, string propertyName) {
    return element.TryGetObjectArray(propertyName, GetRemoveSelmelixDeviceRequest);
  }
}
/// <summary>
/// Lets callers read requests from an XmlElement with optional arguments: every method replaces a
/// null prefix with "ns" and a null manager with the element's DefaultNamespaceManager. For
/// example, GetRemoveSelmelixDeviceRequestFromElement(el) builds the same request as new
/// RemoveSelmelixDeviceRequest(el, "ns", el.DefaultNamespaceManager()).
/// </summary>
public static class RemoveSelmelixDeviceRequestXmlSerializer {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string? defaultPrefix = null,
    System.Xml.XmlNamespaceManager? nsmgr = null)
  {
    return new RemoveSelmelixDeviceRequest(
      xmlElement,
      defaultPrefix: defaultPrefix ?? "ns",
      nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    System.Xml.XmlNamespaceManager? nsmgr = null)
  {
    // The named-child overloads resolve the defaults here and give the generic helper the resolved
    // prefix and manager along with the single-element method as its factory.
    return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestFromElement);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveSelmelixDeviceRequest? TryGetRemoveSelmelixDeviceRequestFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    System.Xml.XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestFromElement);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArrayFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    System.Xml.XmlNamespaceManager? nsmgr = null
  ) 
  {
    // The array forms hand the same factory to GetObjectArrayFromElement and
    // TryGetObjectArrayFromElement and return their IReadOnlyList results, the Try form allowing
    // null.
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestFromElement);
  }



  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveSelmelixDeviceRequest>? TryGetRemoveSelmelixDeviceRequestArrayFromElement(
    this System.Xml.XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    System.Xml.XmlNamespaceManager? nsmgr = null
  )
  {
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSelmelixDeviceRequestFromElement);
  }
}
