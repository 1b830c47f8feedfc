/*
 * Represents the notification form of a RemoveHesApplicationVersion request and converts it to and
 * from JSON and XML. A notification is built either from a request message, a response and a
 * target actor id, or read back from a JsonElement or XmlElement through the two static extension
 * classes, which call the internal constructors. All stored data and its JSON output live in
 * NotificationMessage. This record adds only its XML element name and namespace, a fixed request
 * type string, and record members that tie equality and printing to this exact type.
 */
namespace Torrinix.Actors.HesApplications.Requests;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesApplicationVersionNotificationMessage")]
public sealed record RemoveHesApplicationVersionNotificationMessage : Torrinix.Messaging.NotificationMessage, IEquatable<RemoveHesApplicationVersionNotificationMessage>
{
    /// <summary>
    /// Returns this exact type as the record's equality contract, the value record equality uses to
    /// tell derived record types apart.
    /// </summary>
    protected override Type EqualityContract => typeof(RemoveHesApplicationVersionNotificationMessage);
    
    /// <summary>
    /// Called by RemoveHesApplicationVersionRequestMessage.ToNotification; all three values go
    /// straight to the base with no checks here.
    /// </summary>
    public RemoveHesApplicationVersionNotificationMessage(IRemoveHesApplicationVersionRequestMessage request, IResponseMessage response, Guid targetActorId) 
    : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Called by the JSON extension methods below; the base constructor reads every field, since
    /// this type adds none.
    /// </summary>
    internal RemoveHesApplicationVersionNotificationMessage(JsonElement json)
    : base(json)
    {

    }

    /// <summary>
    /// XML counterpart, called by the XML extension methods, which supply the prefix and namespace
    /// manager used to resolve element names.
    /// </summary>
    internal RemoveHesApplicationVersionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {

    }
    /// <summary>
    /// Adds no properties of its own, so the JSON shape is exactly the base output.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element with the type name in the 2030.5 namespace URI; a null prefix lets the
        // writer pick or reuse a prefix for that namespace.
        await writer.WriteStartElementAsync(null, "RemoveHesApplicationVersionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Equals the Type string of RemoveHesApplicationVersionRequestMessage and is named _rt by its
    /// JSON and XML attributes.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType
    {
        get => "Actors/HesApplications/Requests/RemoveHesApplicationVersion";
    }
    #region Runtime Type

    /// <summary>
    /// Follows the record printing shape. With printed members "X = 1" the result is
    /// "RemoveHesApplicationVersionNotificationMessage { X = 1 }", and with nothing printed it is
    /// "RemoveHesApplicationVersionNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("RemoveHesApplicationVersionNotificationMessage");
        stringBuilder.Append(" { ");
        // The extra space follows printed members only, so the empty case keeps a single space
        // inside the braces.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    /// <summary>
    /// No fields are added here, so hashing matches the base and stays consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// The reference check returns early when both sides are the same instance; every other
    /// comparison is left to the base.
    /// </summary>
    public bool Equals(RemoveHesApplicationVersionNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it copies nothing itself because every value
    /// lives in the base.
    /// </summary>
    private RemoveHesApplicationVersionNotificationMessage(RemoveHesApplicationVersionNotificationMessage original) : base(original)
    {

    }
    #endregion
}
/// <summary>
/// JSON readers. Each overload reaches the internal constructor through the single-element
/// GetRemoveHesApplicationVersionNotificationMessage, which the property and array helpers receive
/// as the per-item factory.
/// </summary>
public static class RemoveHesApplicationVersionNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage GetRemoveHesApplicationVersionNotificationMessage(this JsonElement element)
    => new RemoveHesApplicationVersionNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage GetRemoveHesApplicationVersionNotificationMessage(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, GetRemoveHesApplicationVersionNotificationMessage);

    /// <summary>
    /// Differs from the Get form only by its nullable result; when null comes back is decided by
    /// TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage? TryGetRemoveHesApplicationVersionNotificationMessage(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, GetRemoveHesApplicationVersionNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionNotificationMessage> GetRemoveHesApplicationVersionNotificationMessageArray(this JsonElement element)
    => element.GetObjectArray(GetRemoveHesApplicationVersionNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionNotificationMessage> GetRemoveHesApplicationVersionNotificationMessageArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, GetRemoveHesApplicationVersionNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionNotificationMessage>? TryGetRemoveHesApplicationVersionNotificationMessageArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, GetRemoveHesApplicationVersionNotificationMessage);
    
}
/// <summary>
/// XML readers mirror the JSON set. Each fills a null defaultPrefix with "ns" and a null nsmgr with
/// a manager from DefaultNamespaceManager that binds "ns" to the 2030.5 namespace, then passes the
/// single-element reader to the shared helper.
/// </summary>
public static class RemoveHesApplicationVersionNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage GetRemoveHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => new RemoveHesApplicationVersionNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage GetRemoveHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveHesApplicationVersionNotificationMessage? TryGetRemoveHesApplicationVersionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionNotificationMessageFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionNotificationMessage> GetRemoveHesApplicationVersionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveHesApplicationVersionNotificationMessage>? TryGetRemoveHesApplicationVersionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesApplicationVersionNotificationMessageFromElement);
    
}
