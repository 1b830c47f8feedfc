/*
 * A notification record that ties a RemoveFromRole request to its response and target actor, plus
 * extension methods that read it from JSON and XML. The record adds only its XML element name and
 * the "_rt" request-type tag; every other field and its encoding belong to NotificationMessage.
 * Each reader ends in one of the two internal constructors, either directly or by handing the
 * element-only reader to a helper that finds a property or walks an array. When callers omit them,
 * the XML readers fill in the "ns" prefix and a namespace manager bound to urn:ieee:std:2030.5:ns.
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

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleNotificationMessage")]
public sealed record RemoveFromRoleNotificationMessage : NotificationMessage
{
    protected override Type EqualityContract => typeof(RemoveFromRoleNotificationMessage);

    /// <summary>
    /// The request is taken through its interface, so any IRemoveFromRoleRequestMessage can produce
    /// this notification; RemoveFromRoleRequestMessage.ToNotification is one caller.
    /// </summary>
    public RemoveFromRoleNotificationMessage(IRemoveFromRoleRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal RemoveFromRoleNotificationMessage(JsonElement json) : base(json) { }

    internal RemoveFromRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// The order is start element, then attributes, then child elements. It can't change, because
    /// XmlWriter accepts attributes only right after the start tag.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveFromRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed value naming the request kind this notification reports on, mapped to "_rt" in both
    /// JSON and XML.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string? RequestType => "Actors/Groups/Requests/RemoveFromRole";
    #region Record Overrides

    public override string? ToString()
    {
        var builder = new StringBuilder();
        builder.Append("RemoveFromRoleNotificationMessage");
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
    /// Checks for the same instance first; otherwise the base comparison decides, and it also
    /// requires a matching EqualityContract.
    /// </summary>
    public bool Equals(RemoveFromRoleNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it adds no state beyond the base copy.
    /// </summary>
    private RemoveFromRoleNotificationMessage(RemoveFromRoleNotificationMessage original) : base(original)
    { }
    #endregion Record Overrides
}

/// <summary>
/// JSON readers: the element-only method builds the record, and the others pass it as the factory
/// to GetObject, TryGetObject, GetObjectArray or TryGetObjectArray.
/// </summary>
public static class RemoveFromRoleNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element)
    {
        return new RemoveFromRoleNotificationMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetRemoveFromRoleNotificationMessage);
    }

    /// <summary>
    /// Differs from the Get overload only in calling TryGetObject, which decides how a missing or
    /// null property is handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage TryGetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetRemoveFromRoleNotificationMessage);
    }

    /// <summary>
    /// Unlike the overloads below, takes no property name and passes the element itself to
    /// GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> TryGetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetRemoveFromRoleNotificationMessage);
    }

}

/// <summary>
/// The XML readers mirror the JSON ones. Each resolves the prefix and namespace manager once and
/// passes both down, so the nested lookups share them.
/// </summary>
public static class RemoveFromRoleNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // With no arguments, the prefix "ns" and a manager mapping "ns" to urn:ieee:std:2030.5:ns
        // are used. The manager is built only when nsmgr is null, because ?? evaluates its right
        // side only then.
        return new RemoveFromRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Defaults are resolved here and handed to GetObjectFromElement, with the element-only
        // reader as its factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage TryGetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> TryGetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The Try array variant uses the same defaulting; only the helper it calls differs.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
    }
}
