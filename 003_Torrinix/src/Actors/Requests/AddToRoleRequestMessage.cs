/*
 * Defines a request record that carries a role request payload and the notification record built
 * from it, plus extension methods that rebuild either one from JSON or XML. Both records leave
 * fields, equality and hashing to their bases and add only a fixed type tag, their XML element
 * name and the namespace "urn:ieee:std:2030.5:ns". A request is either constructed directly or
 * parsed, and ToNotification pairs it with a response to produce the matching notification. Each
 * serializer class sends its single, optional and array lookups through one factory method that
 * calls the record's internal constructor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

[XmlType("AddToRoleRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddToRoleRequestMessage : RequestMessage<IRoleRequest>, IAddToRoleRequestMessage
{
  /// <summary>
  /// Record equality compares EqualityContract first, so an instance only equals one whose runtime
  /// type is also AddToRoleRequestMessage.
  /// </summary>
  protected override Type EqualityContract => typeof(AddToRoleRequestMessage);

  public AddToRoleRequestMessage(IMessage correlation, Guid actorId, IRoleRequest request, RequestSource? source = null): base(correlation, actorId, request, source)
  { }

  /// <summary>
  /// The role request payload is read from the "request" property before the base constructor runs,
  /// and the same JSON element is then passed to the base to fill the remaining fields.
  /// </summary>
  internal AddToRoleRequestMessage(JsonElement json): base(json.GetRoleRequest("request"), json)
  {}

  /// <summary>
  /// The empty prefix is not null, so the "ns" fallback inside GetRoleRequestFromElement does not
  /// replace it; the caller's namespace manager is passed on unchanged.
  /// </summary>
  internal AddToRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(xmlElement.GetRoleRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
  {}

  /// <summary>
  /// Only the base writes JSON; this record adds no fields, so its type appears in the output only
  /// through the "_t" property.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element name comes from nameof, so renaming the class changes the XML element and breaks
    // documents written before the rename.
    await writer.WriteStartElementAsync(null, nameof(AddToRoleRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes are written before child elements because XmlWriter only accepts attributes while
    // the start tag is still open.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// Acts as the type tag under "_t". It must stay equal to RequestType on
  /// AddToRoleNotificationMessage, which repeats the same string.
  /// </summary>
  [JsonPropertyName("_t"), XmlElement("_t")]
  public override string Type => "Actors/Requests/AddToRole";

  /// <summary>
  /// The new notification receives this request, the response and the target actor id, and the
  /// notification's constructor requires an IAddToRoleRequestMessage.
  /// </summary>
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
  {
    return new AddToRoleNotificationMessage(this, response, targetActorId);
  }

  /// <summary>
  /// Mirrors the record-generated format: with members it gives "AddToRoleRequestMessage { A = 1
  /// }"; when PrintMembers returns false the result is "AddToRoleRequestMessage { }".
  /// </summary>
  public override string ToString()
  {
    StringBuilder builder = new StringBuilder();
    builder.Append(nameof(AddToRoleRequestMessage));
    builder.Append(" { ");
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }

  /// <summary>
  /// Delegates to the base because Equals adds no fields of its own, which keeps equal instances
  /// hashing alike.
  /// </summary>
  public override int GetHashCode()
  {
    return base.GetHashCode();
  }

  /// <summary>
  /// The reference check skips the base comparison when both sides are the same object.
  /// </summary>
  public bool Equals(AddToRoleRequestMessage? other)
  {
    return ReferenceEquals(this, other) || base.Equals(other);
  }

  /// <summary>
  /// Record copy constructor used by with-expressions; all state is copied by the base.
  /// </summary>
  private AddToRoleRequestMessage(AddToRoleRequestMessage original): base(original)
  {

  }


}

/// <summary>
/// Extension methods that read AddToRoleRequestMessage values from a JsonElement.
/// </summary>
public static class AddToRoleRequestMessageJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element)
  {
    return new AddToRoleRequestMessage(element);
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage GetAddToRoleRequestMessage(this JsonElement element, string propertyName)
  {
    // Passes the single-element overload as the factory that GetObject applies to the value found
    // under propertyName.
    return element.GetObject(propertyName, GetAddToRoleRequestMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage TryGetAddToRoleRequestMessage(this JsonElement element, string propertyName)
  {
    // Same lookup through TryGetObject, which is meant for a property that may be absent.
    return element.TryGetObject(propertyName, GetAddToRoleRequestMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element)
  {
    // Applies the factory to the elements of an array held directly in this JsonElement.
    return element.GetObjectArray(GetAddToRoleRequestMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
  {
    // As the overload above, but the array is first looked up under propertyName.
    return element.GetObjectArray(propertyName, GetAddToRoleRequestMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArray(this JsonElement element, string propertyName)
  {
    return element.TryGetObjectArray(propertyName, GetAddToRoleRequestMessage);
  }

}

/// <summary>
/// XML counterpart of the JSON helpers. A null prefix becomes "ns", and a null manager is replaced
/// by one built for "ns" and the 2030.5 namespace.
/// </summary>
public static class AddToRoleRequestMessageXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Every other overload in this class reaches the constructor through this method.
    return new AddToRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The method group resolves to the three-parameter overload above, and the resolved prefix and
    // manager are passed on for each element it builds.
    return xmlElement.GetObjectFromElement<AddToRoleRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleRequestMessage? TryGetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement<AddToRoleRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement<AddToRoleRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectArrayFromElement<AddToRoleRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
  }
}

/// <summary>
/// Notification produced from an AddToRoleRequestMessage, with the same namespace and the same
/// pattern of delegating to its base.
/// </summary>
[XmlType("AddToRoleNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddToRoleNotificationMessage: NotificationMessage
{
  protected override Type EqualityContract => typeof(AddToRoleNotificationMessage);

  /// <summary>
  /// Accepting only IAddToRoleRequestMessage ties this notification type to add-to-role requests.
  /// </summary>
  public AddToRoleNotificationMessage(IAddToRoleRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
  { }

  internal AddToRoleNotificationMessage(JsonElement json) : base(json)
  {}

  internal AddToRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {}

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // Writes the start tag, attributes, children and end tag in the same order as the request
    // record.
    await writer.WriteStartElementAsync(null, nameof(AddToRoleNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// Must equal the request's Type value so that a notification can be matched to the request kind
  /// it came from.
  /// </summary>
  [JsonPropertyName("_rt"), XmlElement("_rt")]
  public override string RequestType => "Actors/Requests/AddToRole";

  public override string ToString()
  {
    StringBuilder builder = new StringBuilder();
    builder.Append(nameof(AddToRoleNotificationMessage));
    builder.Append(" { ");
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }

  public override int GetHashCode()
  {
    return base.GetHashCode();
  }

  /// <summary>
  /// Reference shortcut first, then the base comparison, which also checks EqualityContract.
  /// </summary>
  public bool Equals(AddToRoleNotificationMessage? other)
  {
    return ReferenceEquals(this, other) || base.Equals(other);
  }

  /// <summary>
  /// Copy constructor for with-expressions; all state is copied by the base.
  /// </summary>
  private AddToRoleNotificationMessage(AddToRoleNotificationMessage original): base(original)
  {

  }


}

/// <summary>
/// JSON readers for the notification, built the same way as those for the request.
/// </summary>
public static class AddToRoleNotificationMessageJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element)
  {
    return new AddToRoleNotificationMessage(element);
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage GetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
  {
    return element.GetObject(propertyName, GetAddToRoleNotificationMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage TryGetAddToRoleNotificationMessage(this JsonElement element, string propertyName)
  {
    return element.TryGetObject(propertyName, GetAddToRoleNotificationMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element)
  {
    return element.GetObjectArray(GetAddToRoleNotificationMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
  {
    return element.GetObjectArray(propertyName, GetAddToRoleNotificationMessage);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleNotificationMessage>? TryGetAddToRoleNotificationMessageArray(this JsonElement element, string propertyName)
  {
    return element.TryGetObjectArray(propertyName, GetAddToRoleNotificationMessage);
  }

}

/// <summary>
/// XML readers for the notification, using the same prefix and namespace-manager fallbacks.
/// </summary>
public static class AddToRoleNotificationMessageXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return new AddToRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectFromElement<AddToRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddToRoleNotificationMessage? TryGetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectFromElement<AddToRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement<AddToRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddToRoleNotificationMessage>? TryGetAddToRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectArrayFromElement<AddToRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
  }
}
