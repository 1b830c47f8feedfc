/*
 * Defines the heartbeat notification record and the JSON and XML readers that build it. The record
 * takes a request, its response and a target actor id through its base, and adds no state of its
 * own. JSON output, printing, hashing and equality therefore all defer to NotificationMessage,
 * while XML output wraps the base attributes and elements in the record's own element. The two
 * static classes build instances through the internal JSON and XML constructors, either directly
 * or by passing the single-element reader to shared helpers as a factory.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;


/// <summary>
/// The XmlType name and namespace match the element that ToXmlAsync writes by hand, so both
/// describe the same element.
/// </summary>
[XmlType("HeartbeatNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatNotificationMessage : NotificationMessage, IEquatable<HeartbeatNotificationMessage>
{
    /// <summary>
    /// Records use EqualityContract in their synthesized equality to keep instances of different
    /// record types apart; this override reports the heartbeat type.
    /// </summary>
    protected override Type EqualityContract => typeof(HeartbeatNotificationMessage);

    /// <summary>
    /// The request, response and target actor id are passed unchanged to the base record.
    /// </summary>
    public HeartbeatNotificationMessage(IHeartbeatRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    { }
    /// <summary>
    /// Used by the JSON readers below; all parsing happens in the base constructor because this
    /// record declares no fields.
    /// </summary>
    internal HeartbeatNotificationMessage(JsonElement json) : base(json)
    { }
    /// <summary>
    /// Used by the XML readers below, which replace a null prefix or namespace manager with
    /// defaults before calling it, so both arguments always arrive non-null.
    /// </summary>
    internal HeartbeatNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    { }
    /// <summary>
    /// Adds nothing to the base JSON, since the record has no members beyond those of
    /// NotificationMessage.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// An XmlWriter needs attributes before any child content, so the order of start element,
    /// attributes, child elements and end element cannot be rearranged.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // No prefix
        await writer.WriteStartElementAsync(null, "HeartbeatNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed request-type string written under the name _rt in both JSON and XML; every instance
    /// reports the same value.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/ClientApplications/Requests/Heartbeat";
    /// <summary>
    /// Follows the shape of a synthesized record ToString. If the base members print as A = 1, the
    /// result is HeartbeatNotificationMessage { A = 1 }; if nothing is printed, it is
    /// HeartbeatNotificationMessage { }.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("HeartbeatNotificationMessage" + " { ");
        // The result of PrintMembers decides whether a separating space goes before the closing
        // brace.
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
    /// Hashes only base state, which matches Equals, since that also compares nothing of its own,
    /// so equal instances get equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// The reference check short-circuits self-comparison. The cast selects the NotificationMessage
    /// overload, so shared state is compared in the base rather than by recursing into this method.
    /// </summary>
    public bool Equals(HeartbeatNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals((NotificationMessage?)other);
    }
    /// <summary>
    /// Private copy constructor that with expressions reach through the record's clone; it copies
    /// the base state.
    /// </summary>
    HeartbeatNotificationMessage(HeartbeatNotificationMessage original) : base(original)
    { }
}


/// <summary>
/// Each JSON reader here funnels into the internal element constructor, either directly or as the
/// factory handed to the shared object and array helpers.
/// </summary>
public static class HeartbeatNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessage(this JsonElement element)
    {
        return new HeartbeatNotificationMessage(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessage(this JsonElement element, string propertyName)
    {
        // The reader is passed as a method group, so the helper locates the named property and
        // each value is built by the constructor above.
        return element.GetObject(propertyName, GetHeartbeatNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage? TryGetHeartbeatNotificationMessage(this JsonElement element, string propertyName)
    {
        // The return is declared nullable, so callers must handle a null result from the helper.
        return element.TryGetObject(propertyName, GetHeartbeatNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage> GetHeartbeatNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetHeartbeatNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage> GetHeartbeatNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetHeartbeatNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage>? TryGetHeartbeatNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetHeartbeatNotificationMessage);
    }

}
/// <summary>
/// The XML readers mirror the JSON ones. A null prefix falls back to ns and a null namespace
/// manager to the element's DefaultNamespaceManager, so passing defaultPrefix: null gives the same
/// result as omitting it.
/// </summary>
public static class HeartbeatNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return new HeartbeatNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage GetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatNotificationMessage TryGetHeartbeatNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage> GetHeartbeatNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        // The helper's list is cast to heartbeat notifications, with every item produced by the
        // single-element reader passed in.
        return (IReadOnlyList<HeartbeatNotificationMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatNotificationMessage>? TryGetHeartbeatNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<HeartbeatNotificationMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatNotificationMessageFromElement);
    }

}
