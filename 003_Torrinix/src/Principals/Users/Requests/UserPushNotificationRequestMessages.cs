using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Represents a request message to register server FCM push notification security tokens with user account at Entra ID.
/// </summary>
/// <remarks>
/// This message destined for a selected user actor that will receive the request, authenticate and authorize, 
/// and store the associated notification security tokens within the user's extension properties.
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationRegistrationRequestMessage")]
public sealed record UserPushNotificationRegistrationRequestMessage :
    GrainRequestMessage<IUserPushNotificationRegistrationRequest>, IUserPushNotificationRegistrationRequestMessage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationRequestMessage"/> record.
    /// </summary>
    /// <param name="correlation">The correlation message.</param>
    /// <param name="actorId">The destination actor identifier.  The message is routed to the destination actor using this value.</param>
    /// <param name="request">The user push notification registration request.</param>
    /// <param name="source">The source of the request message.</param>
    public UserPushNotificationRegistrationRequestMessage(
        IMessage correlation,
        Guid actorId,
        IUserPushNotificationRegistrationRequest request,
        RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationRequestMessage"/> record from JSON.
    /// </summary>
    /// <param name="json">The JSON element to read.</param>
    internal UserPushNotificationRegistrationRequestMessage(JsonElement json) : base(json.GetUserPushNotificationRegistrationRequest("request"), json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationRequestMessage"/> record from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element to read.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    internal UserPushNotificationRegistrationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetUserPushNotificationRegistrationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Writes the message as JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Writes the message as an XML element.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element in the IEEE 2030.5 namespace with no prefix, so the writer picks or
        // declares the prefix. The name matches the XmlType TypeName, which keeps what is written
        // and what the XML reader expects the same.
        await writer.WriteStartElementAsync(null, "UserPushNotificationRegistrationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because an XmlWriter can add attributes only while
        // the start tag is still open. Once a child element is written, a later attribute write
        // fails.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements, including the nested request, come from the base type. This record adds
        // no members of its own to write.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Any new write added here must go before this call, or
        // it ends up outside the message element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the type name for the message.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/Users/Requests/UserPushNotificationRegistration";

    /// <summary>
    /// Converts the request message to a process notification message for round-trip delivery of the response message to the connection that sent the original request.
    /// </summary>
    /// <param name="response">The response message from processing the request.</param>
    /// <param name="targetActorId">The actor identifier to respond to.</param>
    /// <returns>The <see cref="NotificationMessage"/> to convert to JSON for transmission over the network wire.</returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new UserPushNotificationRegistrationNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
        // Follows the layout the compiler uses for record ToString: type name, then " { ", then
        // the members, then "}". For a record with no printable members the result is
        // "UserPushNotificationRegistrationRequestMessage { }".
        StringBuilder sb = new();
        sb.Append(nameof(UserPushNotificationRegistrationRequestMessage));
        sb.Append(" { ");
        // PrintMembers returns true only when it wrote at least one member. The extra space is
        // added only then, so an empty member list still gives "{ }" and not "{  }".
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Prints the members.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns>True if successful, otherwise false.</returns>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// Gets the hash code.
    /// </summary>
    /// <returns>int.</returns>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Determines whether the specified <see cref="UserPushNotificationRegistrationRequestMessage" /> is equal to this instance.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>True if equals, otherwise false.</returns>
    public bool Equals(UserPushNotificationRegistrationRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// JSON reading helpers. Each one builds the message through the internal JsonElement constructor,
/// which expects the nested request under the "request" property.
/// </summary>
public static class UserPushNotificationRegistrationRequestMessageJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the message, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage GetUserPushNotificationRegistrationRequestMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Reads the named property as a message. This is the required form: how a missing property is
    /// handled is left to GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage GetUserPushNotificationRegistrationRequestMessage(this JsonElement element, string propertyName) => element.GetObject<UserPushNotificationRegistrationRequestMessage>(propertyName, GetUserPushNotificationRegistrationRequestMessage);

    /// <summary>
    /// Optional form of the lookup above. It may return null, so callers must check the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage? TryGetUserPushNotificationRegistrationRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUserPushNotificationRegistrationRequestMessage);

    /// <summary>
    /// Reads the element itself as an array, building each item with the single-element reader
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequestMessage> GetUserPushNotificationRegistrationRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetUserPushNotificationRegistrationRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequestMessage> GetUserPushNotificationRegistrationRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUserPushNotificationRegistrationRequestMessage);

    /// <summary>
    /// Optional array form. A null result is distinct from an empty list, so callers should not
    /// treat the two as the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequestMessage>? TryGetUserPushNotificationRegistrationRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUserPushNotificationRegistrationRequestMessage);
}

/// <summary>
/// XML reading helpers. When no prefix or namespace manager is given, both default to "ns" mapped
/// to the IEEE 2030.5 namespace. Queries therefore match only elements in that namespace.
/// </summary>
public static class UserPushNotificationRegistrationRequestMessageXmlSerializer
{
    /// <summary>
    /// Both fallbacks must stay "ns". A manager bound under a different prefix would make every
    /// "ns:" lookup in the constructor find nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage GetUserPushNotificationRegistrationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// This overload differs from the one above only by the added propertyName string. A call with
    /// one string argument therefore binds here and is taken as a property name, not as
    /// defaultPrefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage GetUserPushNotificationRegistrationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestMessageFromElement);

    /// <summary>
    /// Optional form of the named lookup. It may return null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationRequestMessage? TryGetUserPushNotificationRegistrationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestMessageFromElement);

    /// <summary>
    /// Array form. Each item is built by the single-element reader with the same prefix and
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequestMessage> GetUserPushNotificationRegistrationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestMessageFromElement);
    /// <summary>
    /// Optional array form. It may return null instead of an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationRequestMessage>? TryGetUserPushNotificationRegistrationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUserPushNotificationRegistrationRequestMessageFromElement);
}
