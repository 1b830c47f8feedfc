/*
 * Defines a grain request record that wraps an IUserPushNotificationUnregisterRequest addressed to
 * an actor id, and a notification record built from such a request and a response. Each record
 * reads itself from a JsonElement or an XmlElement through internal constructors, and the static
 * extension classes are the public entry points to those constructors. Writing goes through
 * ToJson, which defers to the base, and ToXmlAsync, which wraps the base attributes and elements
 * in an element named after the record. ToNotification joins the two records by passing the
 * request, a response and a target actor id to the notification constructor. The request's _t
 * value and the notification's _rt value are the same string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// The XmlType attribute gives the type name and namespace to XmlSerializer metadata. ToXmlAsync
/// writes the element by hand and repeats the same namespace URI, so both must change together.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationUnregisterRequestMessage")]
public sealed record UserPushNotificationUnregisterRequestMessage : GrainRequestMessage<IUserPushNotificationUnregisterRequest>, IUserPushNotificationUnregisterRequestMessage
{
    /// <summary>
    /// Reports this exact record type as the contract that record equality compares. Another record
    /// derived from the same base is therefore not treated as equal because its base members match.
    /// </summary>
    protected override Type EqualityContract => typeof(UserPushNotificationUnregisterRequestMessage);

    /// <summary>
    /// Forwards every argument unchanged to the base; source is optional and is null when omitted.
    /// </summary>
    public UserPushNotificationUnregisterRequestMessage(IMessage correlation, Guid actorId, IUserPushNotificationUnregisterRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// Reads the nested request from the JSON property named request and passes it to the base
    /// together with the whole element, which the base also receives.
    /// </summary>
    internal UserPushNotificationUnregisterRequestMessage(JsonElement json) : base(json.GetUserPushNotificationUnregisterRequest("request"), json) { }
    /// <summary>
    /// The nested request is read with the caller's defaultPrefix, so its child element is looked
    /// up in the same namespace as the rest of the message, and the base receives the same prefix.
    /// </summary>
    internal UserPushNotificationUnregisterRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetUserPushNotificationUnregisterRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <summary>
    /// Delegates entirely to the base writer; this record declares no stored members of its own to
    /// add.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Writes a start element named after the record in the XmlType namespace, then attributes,
    /// then child elements, then closes it. Attributes must come before child content, because
    /// XmlWriter rejects an attribute once content has been written inside the element.
    /// </summary>
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(UserPushNotificationUnregisterRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type discriminator, serialized as _t in both JSON and XML. It must stay identical to the
    /// notification's RequestType, which holds the same string.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Principals/Users/Requests/UserPushNotificationUnregister";

    /// <summary>
    /// Pairs this request with a response and a target actor id. The notification constructor
    /// accepts this record through the IUserPushNotificationUnregisterRequestMessage interface it
    /// implements.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new UserPushNotificationUnregisterNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Follows the record print shape of the type name and then the members between braces. The
    /// space before the closing brace is added only when PrintMembers reports that it wrote
    /// something. With no members the result is "UserPushNotificationUnregisterRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UserPushNotificationUnregisterRequestMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Adds nothing, so every printed member comes from the base.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Declared next to the typed Equals so that hashing and equality both rest on the same base
    /// members.
    /// </summary>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// The reference check returns early for the same instance. Otherwise the base comparison
    /// decides, with EqualityContract above identifying this record's type.
    /// </summary>
    public bool Equals(UserPushNotificationUnregisterRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Public JSON entry points for the request record, whose JSON constructor is internal. The
/// overloads that take propertyName pass the first overload to shared JsonElement helpers as the
/// converter for each item.
/// </summary>
public static class UserPushNotificationUnregisterRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage GetUserPushNotificationUnregisterRequestMessage(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage GetUserPushNotificationUnregisterRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetUserPushNotificationUnregisterRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage? TryGetUserPushNotificationUnregisterRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetUserPushNotificationUnregisterRequestMessage);

    /// <summary>
    /// Without a property name, the array helper works on this element itself rather than on a
    /// named child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterRequestMessage> GetUserPushNotificationUnregisterRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(GetUserPushNotificationUnregisterRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterRequestMessage> GetUserPushNotificationUnregisterRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetUserPushNotificationUnregisterRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterRequestMessage>? TryGetUserPushNotificationUnregisterRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetUserPushNotificationUnregisterRequestMessage);
}

/// <summary>
/// XML entry points for the request record. A null prefix becomes "ns" and a null manager is built
/// from the element before any reading starts, and the direct overload hands both to the internal
/// XML constructor.
/// </summary>
public static class UserPushNotificationUnregisterRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage GetUserPushNotificationUnregisterRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage GetUserPushNotificationUnregisterRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationUnregisterRequestMessageFromElement);

    /// <summary>
    /// Nullable-returning form for a child that may be missing; it uses the same converter as the
    /// required form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterRequestMessage? TryGetUserPushNotificationUnregisterRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationUnregisterRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterRequestMessage> GetUserPushNotificationUnregisterRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationUnregisterRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterRequestMessage>? TryGetUserPushNotificationUnregisterRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUserPushNotificationUnregisterRequestMessageFromElement);
}


/// <summary>
/// The notification record that ToNotification produces. As with the request, its XmlType attribute
/// and its ToXmlAsync carry the same namespace URI.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationUnregisterNotificationMessage")]
public sealed record UserPushNotificationUnregisterNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Marks this exact type for record equality, so a different notification record with equal
    /// base members does not compare equal.
    /// </summary>
    protected override Type EqualityContract => typeof(UserPushNotificationUnregisterNotificationMessage);
    /// <summary>
    /// The request arrives as the interface rather than the concrete record, and all three values
    /// pass unchanged to the base.
    /// </summary>
    public UserPushNotificationUnregisterNotificationMessage(IUserPushNotificationUnregisterRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// The JSON and XML constructors read nothing themselves, because every member comes from the
    /// base. The JSON one is reachable publicly through the serializer class below.
    /// </summary>
    internal UserPushNotificationUnregisterNotificationMessage(JsonElement json) : base(json) { }
    internal UserPushNotificationUnregisterNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Uses the same write order as the request: start element, attributes, child elements, then
    /// the end element.
    /// </summary>
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(UserPushNotificationUnregisterNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Names the request kind behind this notification under _rt; the string equals the request
    /// record's Type value.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Principals/Users/Requests/UserPushNotificationUnregister";

    /// <summary>
    /// Same print shape as the request's ToString, but with this record's type name, so an empty
    /// member list prints "UserPushNotificationUnregisterNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UserPushNotificationUnregisterNotificationMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Returns early for the same instance; otherwise the base comparison decides, together with
    /// this record's EqualityContract.
    /// </summary>
    public bool Equals(UserPushNotificationUnregisterNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Public JSON entry points for the notification, matching the request's JSON serializer overload
/// for overload, with the element overload as the converter.
/// </summary>
public static class UserPushNotificationUnregisterNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterNotificationMessage GetUserPushNotificationUnregisterNotificationMessage(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterNotificationMessage GetUserPushNotificationUnregisterNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetUserPushNotificationUnregisterNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UserPushNotificationUnregisterNotificationMessage? TryGetUserPushNotificationUnregisterNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetUserPushNotificationUnregisterNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterNotificationMessage> GetUserPushNotificationUnregisterNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetUserPushNotificationUnregisterNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterNotificationMessage> GetUserPushNotificationUnregisterNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetUserPushNotificationUnregisterNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UserPushNotificationUnregisterNotificationMessage>? TryGetUserPushNotificationUnregisterNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetUserPushNotificationUnregisterNotificationMessage);
}
