namespace Torrinix.Actors.Groups.Requests;

using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
///   A container for a DCB endpoint list request message.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixRequestMessage")]
public sealed record AddSelmelixRequestMessage : RequestMessage<ISelmelixRequest>, IAddSelmelixRequestMessage
{
  /// <inheritdoc />
  protected override Type EqualityContract => typeof(AddSelmelixRequestMessage);

  /// <summary>
  ///   Initializes a new <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="correlation">
  ///   The original correlation request message.
  /// </param>
  /// <param name="actorId">
  ///   The unique actor identifier.
  /// </param>
  /// <param name="request">
  ///   The service request.
  /// </param>
  /// <param name="source">
  ///   The optional request source.
  /// </param>
  public AddSelmelixRequestMessage(IMessage correlation, Guid actorId, ISelmelixRequest request, RequestSource? source = default)
    : base(correlation, actorId, request, source)
  {
  }

  /// <summary>
  ///   Initializes a new <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="json">
  ///   The JSON element to deserialize from.
  /// </param>
  internal AddSelmelixRequestMessage(JsonElement json)
    : base(SelmelixRequestJsonSerializer.GetSelmelixRequest(json, "request"), json)
  {
  }

  /// <summary>
  ///   Intializes a new <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element to deserialize from.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default document namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager for the document.
  /// </param>
  internal AddSelmelixRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(SelmelixRequestXmlSerializer.GetSelmelixRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
  {
  }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element name must equal the XmlType TypeName so that the XML reader and this writer
    // agree on the root of the message.
    await writer.WriteStartElementAsync(default, "AddSelmelixRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes come first, while the start tag is still open; writing them after any child
    // element would make XmlWriter throw.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // Writes the base message fields together with the request payload; the XML constructor reads
    // the payload from a child named request, so the base writer must emit it under that name.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the AddSelmelixRequestMessage element; without it the next sibling would be nested
    // inside this message.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc />
  [JsonPropertyName("_t")]
  [XmlElement("_t")]
  public override string Type => "Actors/Groups/Requests/AddSelmelix";

  /// <inheritdoc />
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddSelmelixNotificationMessage(this, response, targetActorId);

  /// <inheritdoc />
  public override string ToString()
  {
    // ToString is overridden so the printed type name stays AddSelmelixRequestMessage instead of
    // whatever name the base record would print.
    StringBuilder builder = new();
    // The text follows the compiler's record format, for example "AddSelmelixRequestMessage { ActorId
    // = ... }".
    builder.Append("AddSelmelixRequestMessage");
    // The opening brace and its trailing space are always written, even when no members are
    // printed.
    builder.Append(" { ");
    // PrintMembers returns true only when it appended at least one member; the extra space then
    // separates the last member from the closing brace, so an empty record prints as
    // "AddSelmelixRequestMessage { }".
    if (PrintMembers(builder))
      builder.Append(' ');

    // The closing brace is appended in both cases, so the output is always balanced.
    builder.Append('}');
    // Returns the built text; nothing is cached, so every call builds it anew.
    return builder.ToString();
  }

  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <inheritdoc />
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc />
  public bool Equals(AddSelmelixRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
///   Extension methods for <see cref="AddSelmelixRequestMessage"/>.
/// </summary>
public static class AddSelmelixRequestMessageJsonSerializer
{
  /// <summary>
  ///   Gets a <see cref="AddSelmelixRequestMessage" /> from the current element.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <returns>
  ///   The <see cref="AddSelmelixRequestMessage" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage GetAddSelmelixRequestMessage(this JsonElement element) => new(element);

  /// <summary>
  ///   Gets a <see cref="AddSelmelixRequestMessage" /> from the current element.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <returns>
  ///   The <see cref="AddSelmelixRequestMessage" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage GetAddSelmelixRequestMessage(this JsonElement element, string propertyName) => element.GetObject<AddSelmelixRequestMessage>(propertyName, GetAddSelmelixRequestMessage);

  /// <summary>
  ///   Gets a <see cref="AddSelmelixRequestMessage" /> from the current element, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <returns>
  ///   A <see cref="AddSelmelixRequestMessage" /> instance, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage? TryGetAddSelmelixRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddSelmelixRequestMessage);

  /// <summary>
  ///   Gets an array of <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="AddSelmelixRequestMessage" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixRequestMessage> GetAddSelmelixRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddSelmelixRequestMessage);

  /// <summary>
  ///   Gets an array of <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="AddSelmelixRequestMessage" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixRequestMessage> GetAddSelmelixRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddSelmelixRequestMessage);

  /// <summary>
  ///   Gets an array of <see cref="AddSelmelixRequestMessage" />, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="element">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name being extended.
  /// </param>
  /// <returns>
  ///   An array of <see cref="AddSelmelixRequestMessage" />, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixRequestMessage>? TryGetAddSelmelixRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddSelmelixRequestMessage);
}

/// <summary>
///   Extension methods for <see cref="AddSelmelixRequestMessage" />.
/// </summary>
public static class AddSelmelixRequestMessageXmlSerializer
{
  /// <summary>
  ///   Gets the <see cref="AddSelmelixRequestMessage" /> from an XML element.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="AddSelmelixRequestMessage" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage GetAddSelmelixRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <summary>
  ///   Gets the <see cref="AddSelmelixRequestMessage" /> from a child element of <paramref name="xmlElement" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="propertyName">
  ///   The element property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="AddSelmelixRequestMessage" /> instance.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage GetAddSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixRequestMessageFromElement);

  /// <summary>
  ///   Gets the <see cref="AddSelmelixRequestMessage" /> from a child element of <paramref name="xmlElement" />, if it exists;
  ///   otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element containing data.
  /// </param>
  /// <param name="propertyName">
  ///   The element property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An <see cref="AddSelmelixRequestMessage" /> instance, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static AddSelmelixRequestMessage? TryGetAddSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixRequestMessageFromElement);

  /// <summary>
  ///   Gets an array of <see cref="AddSelmelixRequestMessage" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An array of <see cref="AddSelmelixRequestMessage" />.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixRequestMessage> GetAddSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixRequestMessageFromElement);

  /// <summary>
  ///   Gets an array of <see cref="AddSelmelixRequestMessage" />, if it exists; otherwise a <c>null</c> value.
  /// </summary>
  /// <param name="xmlElement">
  ///   The element being extended.
  /// </param>
  /// <param name="propertyName">
  ///   The property name.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager.
  /// </param>
  /// <returns>
  ///   An array of <see cref="AddSelmelixRequestMessage" />, if it exists; otherwise <c>null</c>.
  /// </returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<AddSelmelixRequestMessage>? TryGetAddSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixRequestMessageFromElement);
}
