/*
 * Defines the message pair for a remove request: a sealed request record that carries an
 * IRemoveHesApplicationRequest, and a sealed notification record that the request builds from
 * itself, a response and a target actor id through ToNotification. Both records leave JSON
 * writing, equality, hashing and member printing to their base classes. Each adds only its XML
 * element name, a ToString prefix and a tag string. The request writes that tag under "_t" and the
 * notification under "_rt", and the two strings are identical, which ties a notification to the
 * request kind that raised it. The static serializer classes are extension entry points that build
 * these records from a JsonElement or XmlElement, either directly or by property name, singly or
 * as lists, with Try variants whose results may be null. On the XML side they fall back to prefix
 * "ns" and a DefaultNamespaceManager for urn:ieee:std:2030.5:ns when the caller passes neither.
 */
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// The RemoveHesApplicationRequestMessage
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesApplicationRequestMessage")]
public sealed record RemoveHesApplicationRequestMessage : RequestMessage<IRemoveHesApplicationRequest>, IRemoveHesApplicationRequestMessage
{
  #region EqualityContract

  /// <inheritdoc />
  protected override Type EqualityContract => typeof(RemoveHesApplicationRequestMessage);

  #endregion

  #region Constructors

  /// <inheritdoc cref="RemoveHesApplicationRequestMessage" />.ctor />
  public RemoveHesApplicationRequestMessage(IMessage correlation, Guid actorId, IRemoveHesApplicationRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) { }

  /// <inheritdoc cref="IMessage.FromJson" />
  internal RemoveHesApplicationRequestMessage(JsonElement json) : base(json.GetRemoveHesApplicationRequest("request"), json) { }

  /// <inheritdoc cref="IMessage.FromXml" />
  internal RemoveHesApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetRemoveHesApplicationRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

  #endregion

  #region Methods

  /// <inheritdoc cref="IJsonSerialize.ToJson" />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc cref="IXmlSerialize.ToXmlAsync" />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // Passing a null prefix makes XmlWriter look up a prefix already bound to
    // urn:ieee:std:2030.5:ns. If none is in scope, the URI is declared as the default namespace on
    // this element. The local name comes from nameof, so renaming the record also changes the
    // element name written to the output.
    await writer.WriteStartElementAsync(default, nameof(RemoveHesApplicationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must come directly after the start tag. XmlWriter throws
    // InvalidOperationException when an attribute is written after child content has started, so
    // this call has to stay ahead of WriteXmlElementsAsync.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // The base class writes the child elements into the open element. Each await uses
    // ConfigureAwait(false), so continuations do not need to return to the caller's
    // synchronization context.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the element opened by WriteStartElementAsync. Without this call the element stays
    // open, and anything the caller writes next would nest inside this message instead of
    // following it.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region Properties

  /// <inheritdoc cref="IMessageInfo.Type" />
  [JsonPropertyName("_t"), XmlElement("_t")]
  public override string Type => "Actors/HesApplications/Requests/RemoveHesApplication";

  #endregion

  #region Protected Methods

  /// <inheritdoc cref="IMessage.ToNotification" />
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new RemoveHesApplicationNotificationMessage(this, response, targetActorId);

  #endregion

  #region PrintMembers

  /// <inheritdoc cref="ToString" />
  public override string ToString()
  {
    // Builds the display text by hand in the form "RemoveHesApplicationRequestMessage { members
    // }". The type name is taken with nameof, so it follows a rename.
    var builder = new StringBuilder();
    builder.Append(nameof(RemoveHesApplicationRequestMessage));
    builder.Append(" { ");
    // PrintMembers reports whether it appended anything. The trailing space is added only in that
    // case. With members the text reads "RemoveHesApplicationRequestMessage { X = 1 }", and with
    // none it reads "RemoveHesApplicationRequestMessage { }", without a doubled space.
    if (PrintMembers(builder))
      builder.Append(' ');
    // The closing brace is appended whether or not PrintMembers wrote anything, so the braces
    // always pair up.
    builder.Append('}');
    // Only one string is allocated, from the builder, once all parts have been appended.
    return builder.ToString();
  }

  /// <inheritdoc cref="PrintMembers" />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
  #endregion

  #region GetHashCode

  /// <inheritdoc cref="GetHashCode" />
  public override int GetHashCode() => base.GetHashCode();
  #endregion

  #region Equals
  /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
  public bool Equals(RemoveHesApplicationRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
  #endregion

  #region Sealed Copy Constructor
  /// <summary>
  /// A with expression on a record clones through its copy constructor, and a sealed record may
  /// keep that constructor private. The original is handed to the base copy constructor, because
  /// this record declares no fields of its own and all its state sits in the base.
  /// </summary>
  private RemoveHesApplicationRequestMessage(RemoveHesApplicationRequestMessage original) : base(original) { }
  #endregion
}

/// <summary>
/// Represents a collection of helper methods for serializing RemoveHesApplicationRequestMessage messages.
/// </summary>
public static class RemoveHesApplicationRequestMessageJsonSerializer
{
  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage GetRemoveHesApplicationRequestMessage(this JsonElement element) => new(element);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage GetRemoveHesApplicationRequestMessage(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, GetRemoveHesApplicationRequestMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage? TryGetRemoveHesApplicationRequestMessage(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, GetRemoveHesApplicationRequestMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationRequestMessage> GetRemoveHesApplicationRequestMessageArray(this JsonElement element) => JsonElementExtensions.GetObjectArray(element, GetRemoveHesApplicationRequestMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationRequestMessage> GetRemoveHesApplicationRequestMessageArray(this JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, GetRemoveHesApplicationRequestMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationRequestMessage>? TryGetRemoveHesApplicationRequestMessageArray(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, GetRemoveHesApplicationRequestMessage);
}

/// <summary>
/// Represents a collection of helper methods for serializing RemoveHesApplicationRequestMessage messages.
/// </summary>
public static class RemoveHesApplicationRequestMessageXmlSerializer
{
  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage GetRemoveHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage GetRemoveHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationRequestMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationRequestMessage? TryGetRemoveHesApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationRequestMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationRequestMessage> GetRemoveHesApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationRequestMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationRequestMessage>? TryGetRemoveHesApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationRequestMessageFromElement);
}

/// <summary>
/// Represents the notification raised for a RemoveHesApplicationRequestMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesApplicationNotificationMessage")]
public sealed record RemoveHesApplicationNotificationMessage : NotificationMessage
{
  #region EqualityContract

  /// <inheritdoc />
  protected override Type EqualityContract => typeof(RemoveHesApplicationNotificationMessage);

  #endregion

  #region Constructors

  /// <inheritdoc cref="RemoveHesApplicationNotificationMessage" />.ctor />
  public RemoveHesApplicationNotificationMessage(IRemoveHesApplicationRequestMessage request, IResponseMessage? response, Guid targetActorId) : base(request, response, targetActorId) { }

  /// <inheritdoc cref="IMessage.FromJson" />
  internal RemoveHesApplicationNotificationMessage(JsonElement json) : base(json) { }

  /// <inheritdoc cref="IMessage.FromXml" />
  internal RemoveHesApplicationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

  #endregion

  #region Methods

  /// <inheritdoc cref="IJsonSerialize.ToJson" />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc cref="IXmlSerialize.ToXmlAsync" />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // Opens the notification element under its own name, taken with nameof, in
    // urn:ieee:std:2030.5:ns. With the null prefix, XmlWriter reuses a prefix already bound to
    // that namespace or else declares it as the default namespace here.
    await writer.WriteStartElementAsync(default, nameof(RemoveHesApplicationNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attribute writing has to stay directly after the start tag. Once any child content is
    // written, XmlWriter rejects further attributes with InvalidOperationException.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // The child elements come from the NotificationMessage base, which holds everything this
    // record passed to it in its constructors.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Ends the notification element. Omitting it would leave the element open on the writer, and
    // the caller's next output would land inside it.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region Properties

  /// <inheritdoc cref="NotificationMessage.RequestType" />
  [JsonPropertyName("_rt"), XmlElement("_rt")]
  public override string RequestType => "Actors/HesApplications/Requests/RemoveHesApplication";

  #endregion

  #region PrintMembers

  /// <inheritdoc cref="ToString" />
  public override string ToString()
  {
    // Produces text such as "RemoveHesApplicationNotificationMessage { X = 1 }", using the
    // notification's own type name and not the base record's name.
    var builder = new StringBuilder();
    builder.Append(nameof(RemoveHesApplicationNotificationMessage));
    builder.Append(" { ");
    // A space is added only when PrintMembers reports that it appended something. An empty member
    // list therefore gives "RemoveHesApplicationNotificationMessage { }".
    if (PrintMembers(builder))
      builder.Append(' ');
    // The closing brace is written in both cases, so the result is always a balanced pair of
    // braces.
    builder.Append('}');
    // The builder is turned into a string only once, after every part is in place.
    return builder.ToString();
  }

  /// <inheritdoc cref="PrintMembers" />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
  #endregion

  #region GetHashCode

  /// <inheritdoc cref="GetHashCode" />
  public override int GetHashCode() => base.GetHashCode();
  #endregion

  #region Equals
  /// <inheritdoc cref="IEquatable{T}.Equals(T)" />
  public bool Equals(RemoveHesApplicationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
  #endregion

  #region Sealed Copy Constructor
  /// <summary>
  /// Supports with expressions on this sealed record. The private copy constructor passes the
  /// original straight to the NotificationMessage copy constructor, because this record adds no
  /// fields that would need copying here.
  /// </summary>
  private RemoveHesApplicationNotificationMessage(RemoveHesApplicationNotificationMessage original) : base(original) { }
  #endregion
}

/// <summary>
/// Represents a collection of helper methods for serializing RemoveHesApplicationNotificationMessage messages.
/// </summary>
public static class RemoveHesApplicationNotificationMessageJsonSerializer
{
  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage GetRemoveHesApplicationNotificationMessage(this JsonElement element) => new(element);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage GetRemoveHesApplicationNotificationMessage(this JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, GetRemoveHesApplicationNotificationMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage? TryGetRemoveHesApplicationNotificationMessage(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, GetRemoveHesApplicationNotificationMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationNotificationMessage> GetRemoveHesApplicationNotificationMessageArray(this JsonElement element) => JsonElementExtensions.GetObjectArray(element, GetRemoveHesApplicationNotificationMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationNotificationMessage> GetRemoveHesApplicationNotificationMessageArray(this JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, GetRemoveHesApplicationNotificationMessage);

  /// <inheritdoc cref="IMessage.FromJson" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationNotificationMessage>? TryGetRemoveHesApplicationNotificationMessageArray(this JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, GetRemoveHesApplicationNotificationMessage);
}

/// <summary>
/// Represents a collection of helper methods for serializing RemoveHesApplicationNotificationMessage messages.
/// </summary>
public static class RemoveHesApplicationNotificationMessageXmlSerializer
{
  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage GetRemoveHesApplicationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage GetRemoveHesApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationNotificationMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RemoveHesApplicationNotificationMessage? TryGetRemoveHesApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationNotificationMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationNotificationMessage> GetRemoveHesApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationNotificationMessageFromElement);

  /// <inheritdoc cref="IMessage.FromXml" />
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RemoveHesApplicationNotificationMessage>? TryGetRemoveHesApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationNotificationMessageFromElement);
}
