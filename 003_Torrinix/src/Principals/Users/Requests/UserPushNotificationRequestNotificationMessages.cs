using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Principals.Users.Requests;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Represents a notification response message to register server FCM push notification security tokens with user account at Entra ID.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationRegistrationNotificationMessage")]
public sealed record class UserPushNotificationRegistrationNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationNotificationMessage"/> record.
    /// </summary>
    /// <param name="request">The user push notification registration request message.</param>
    /// <param name="response">The response message from processing the original request.</param>
    /// <param name="targetActorId">The actor identifier to respond to.</param>
    public UserPushNotificationRegistrationNotificationMessage(
        IUserPushNotificationRegistrationRequestMessage request,
        IResponseMessage response,
        Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationNotificationMessage"/> record from JSON.
    /// </summary>
    /// <param name="json">The JSON element to read.</param>
    internal UserPushNotificationRegistrationNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPushNotificationRegistrationNotificationMessage"/> record from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element to read.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    internal UserPushNotificationRegistrationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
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
        // Opens the element in the IEEE 2030.5 namespace under the XmlType TypeName, so the writer
        // and the XmlType mapping use the same name and namespace.
        await writer.WriteStartElementAsync(null, "UserPushNotificationRegistrationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written while the start tag is still open. After the first child
        // element, an XmlWriter rejects attribute writes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The base type writes the carried response and routing fields. This record has no members
        // of its own.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element. Anything written after this call lands outside the message.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the type name for the message.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Users/Requests/UserPushNotificationRegistration";

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString()
    {
        // Uses the same layout as record ToString. With no members the result is
        // "UserPushNotificationRegistrationNotificationMessage { }".
        StringBuilder sb = new();
        sb.Append(nameof(UserPushNotificationRegistrationNotificationMessage));
        sb.Append(" { ");
        // The separating space is added only when PrintMembers reports that it wrote something.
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
    /// Determines whether the specified <see cref="UserPushNotificationRegistrationNotificationMessage" /> is equal to this instance.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>True if equals, otherwise false.</returns>
    public bool Equals(UserPushNotificationRegistrationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Provides extension methods for JSON serialization for <see cref="UserPushNotificationRegistrationNotificationMessage"/> objects.
/// </summary>
public static class UserPushNotificationRegistrationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Builds the reply through the internal JsonElement constructor, reading the element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationNotificationMessage GetUserPushNotificationRegistrationNotificationMessage(this JsonElement element) => new(element);

    /// <summary>
    /// Required lookup of the named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationNotificationMessage GetUserPushNotificationRegistrationNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<UserPushNotificationRegistrationNotificationMessage>(propertyName, GetUserPushNotificationRegistrationNotificationMessage);

    /// <summary>
    /// Optional lookup. It may return null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationRegistrationNotificationMessage? TryGetUserPushNotificationRegistrationNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetUserPushNotificationRegistrationNotificationMessage);

    /// <summary>
    /// Reads the element itself as an array of replies.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationNotificationMessage> GetUserPushNotificationRegistrationNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetUserPushNotificationRegistrationNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationNotificationMessage> GetUserPushNotificationRegistrationNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetUserPushNotificationRegistrationNotificationMessage);

    /// <summary>
    /// Optional array lookup. It may return null instead of an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationRegistrationNotificationMessage>? TryGetUserPushNotificationRegistrationNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetUserPushNotificationRegistrationNotificationMessage);
}
