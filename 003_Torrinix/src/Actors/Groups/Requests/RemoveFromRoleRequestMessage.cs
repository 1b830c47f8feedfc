/*
 * A request record with an IRoleRequest payload, plus JSON and XML reader extensions that mirror
 * those of the matching notification. Reading first extracts the nested "request" payload and then
 * lets RequestMessage read the remaining fields from the same element. JSON output is the base
 * output unchanged, while XML output wraps the base attributes and elements in a
 * RemoveFromRoleRequestMessage element. Once a response exists, ToNotification produces a
 * RemoveFromRoleNotificationMessage for a given target actor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;

using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleRequestMessage")]
public sealed record RemoveFromRoleRequestMessage : RequestMessage<IRoleRequest>, IRemoveFromRoleRequestMessage
{
    protected override Type EqualityContract => typeof(RemoveFromRoleRequestMessage);

    public RemoveFromRoleRequestMessage(IMessage correlation, Guid actorId, IRoleRequest request, RequestSource? source = default) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is read from the "request" property before the base constructor runs, since it
    /// is one of the base constructor's arguments.
    /// </summary>
    internal RemoveFromRoleRequestMessage(JsonElement json) :
            base(json.GetRoleRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested "request" element is looked up with the same defaultPrefix the base gets, so both
    /// resolve against the same namespace in nsmgr.
    /// </summary>
    internal RemoveFromRoleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
            base(xmlElement.GetRoleRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before elements because XmlWriter rejects attributes once child
    /// content has started.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveFromRoleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed type tag, mapped to "_t"; it is the same string the notification reports as its
    /// RequestType.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Groups/Requests/RemoveFromRole";

    /// <summary>
    /// Passes this instance as the request, so the notification carries the request that produced
    /// it alongside response and targetActorId.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new RemoveFromRoleNotificationMessage(this, response, targetActorId);
    }

    #region Record Overrides

    /// <summary>
    /// With members written, the text is "RemoveFromRoleRequestMessage { ... }"; if PrintMembers
    /// returns false, no extra space is added and the result is "RemoveFromRoleRequestMessage { }".
    /// </summary>
    public override string? ToString()
    {
        var builder = new StringBuilder();
        builder.Append("RemoveFromRoleRequestMessage");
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
    /// Reference equality short-circuits. Otherwise base equality decides, and its EqualityContract
    /// check keeps this record unequal to other RequestMessage kinds that have the same fields.
    /// </summary>
    public bool Equals(RemoveFromRoleRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Record copy constructor used by with-expressions; it carries no extra state beyond the base
    /// copy.
    /// </summary>
    private RemoveFromRoleRequestMessage(RemoveFromRoleRequestMessage original) : base(original)
    { }
    #endregion Record Overrides
}

/// <summary>
/// Every JSON reader ends in the internal JsonElement constructor, either directly or as the
/// factory passed to the generic object and array helpers.
/// </summary>
public static class RemoveFromRoleRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element)
    {
        return new RemoveFromRoleRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetRemoveFromRoleRequestMessage);
    }

    /// <summary>
    /// Same as the Get overload, except that TryGetObject decides what happens for a missing
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage TryGetRemoveFromRoleRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetRemoveFromRoleRequestMessage);
    }

    /// <summary>
    /// Takes no property name: the element itself goes to GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetRemoveFromRoleRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> TryGetRemoveFromRoleRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetRemoveFromRoleRequestMessage);
    }

}

/// <summary>
/// The XML readers resolve the prefix before any call, so the constructor gets "ns" when none is
/// given and the nested "request" lookup uses that same prefix.
/// </summary>
public static class RemoveFromRoleRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Called with only an element, the record is built with prefix "ns" and a new manager
        // mapping "ns" to urn:ieee:std:2030.5:ns. If the caller passes its own nsmgr, that manager
        // is used as given and no new one is created.
        return new RemoveFromRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Defaults are resolved here and handed to GetObjectFromElement, with the element-only
        // reader as its factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage TryGetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }

    /// <summary>
    /// Same defaulting as the other readers; only the Try array helper differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> TryGetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
    }
}
