using Torrinix.Messaging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Groups.Requests;

/// <summary>
/// Notification that a member has been removed from a group.
/// Sent to the identified member in a RemoveMember request.
/// </summary>
/// <param name="request">The request message to remove a member.</param>
/// <param name="response">The response message containing the result of the request.</param>
/// <param name="targetActorId">The unique identifier of the targeted actor.</param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveMemberNotificationMessage")]
public sealed record RemoveMemberNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RemoveMemberNotificationMessage"/> class.
    /// </summary>
    public RemoveMemberNotificationMessage(IRemoveMemberRequestMessage request,
        IResponseMessage response,
        Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Builds the notification from a JSON object. All fields are read by the base record; this
    /// type adds no state of its own, so nothing else needs to be parsed here.
    /// </summary>
    internal RemoveMemberNotificationMessage(JsonElement json) : base(json) { }
    /// <summary>
    /// Builds the notification from an XML element. The prefix and namespace manager must already
    /// be resolved; the public helpers below pass "ns" bound to the 2030.5 namespace when the
    /// caller gives none.
    /// </summary>
    internal RemoveMemberNotificationMessage(XmlElement xmlElement, 
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace written here must match the XmlType attribute on this
        // record. A reader that looks the element up by name would not find a message written
        // under any other name.
        await writer.WriteStartElementAsync(null,
            "RemoveMemberNotificationMessage", 
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written straight after the start element and before any child
        // content. Once an XmlWriter has written child content, it cannot add attributes to that
        // element.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Every child element comes from the base record, because this type declares no extra
        // fields.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Without it, the next message written to the same writer
        // would be nested inside this one.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The fully qualified type of the message serialized using the '/' character as
    /// a namespace identifier and not including the version number
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Groups/Requests/RemoveMember";

    /// <inheritdoc/>
    public override string ToString()
    {
        // This mirrors the record-generated ToString format, "RemoveMemberNotificationMessage { A
        // = 1, B = 2 }". The type name is written as a literal, so renaming the record means
        // changing this string as well.
        var sb = new System.Text.StringBuilder();
        sb.Append("RemoveMemberNotificationMessage");
        sb.Append(" { ");
        // A space goes before the closing brace only when members were printed. With no members
        // the result is "RemoveMemberNotificationMessage { }".
        if (PrintMembers(sb)) { sb.Append(' '); }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(RemoveMemberNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Provides json deserialization methods for the RemoveMemberNotificationMessage class.
/// </summary>
public static class RemoveMemberNotificationMessageJsonSerializer
{
    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the object.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage GetRemoveMemberNotificationMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage GetRemoveMemberNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetRemoveMemberNotificationMessage);

    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the property.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage? TryGetRemoveMemberNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetRemoveMemberNotificationMessage);

    /// <summary>
    /// Retrieves a list of RemoveMemberNotificationMessage objects from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <returns>The list of RemoveMemberNotificationMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberNotificationMessage> GetRemoveMemberNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetRemoveMemberNotificationMessage);

    /// <summary>
    /// Retrieves a list of RemoveMemberNotificationMessage objects for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The list of RemoveMemberNotificationMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberNotificationMessage> GetRemoveMemberNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRemoveMemberNotificationMessage);

    /// <summary>
    /// Retrieves a list of RemoveMemberNotificationMessage objects for the named property from a JSON element.
    /// </summary>
    /// <param name="element">The json element containing the array.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>The list of RemoveMemberNotificationMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberNotificationMessage>? TryGetRemoveMemberNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRemoveMemberNotificationMessage);
}

/// <summary>
/// Provides xml deserialization methods for the RemoveMemberNotificationMessage class.
/// </summary>
public static class RemoveMemberNotificationMessageXmlSerializer
{
    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the object.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage GetRemoveMemberNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object for the named child element from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage GetRemoveMemberNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveMemberNotificationMessageFromElement);

    /// <summary>
    /// Retrieves a RemoveMemberNotificationMessage object for the named child element from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The RemoveMemberNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberNotificationMessage? TryGetRemoveMemberNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveMemberNotificationMessageFromElement);

    /// <summary>
    /// Retrieves a list of RemoveMemberNotificationMessage objects for the named child elements from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The list of RemoveMemberNotificationMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberNotificationMessage> GetRemoveMemberNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveMemberNotificationMessageFromElement);

    /// <summary>
    /// Retrieves a list of RemoveMemberNotificationMessage objects for the named child elements from an Xml element.
    /// </summary>
    /// <param name="xmlElement">The xml element containing the child element.</param>
    /// <param name="propertyName">The name of the child element.</param>
    /// <param name="defaultPrefix">(optional) The default namespace prefix.</param>
    /// <param name="nsmgr">(optional) The XmlNamespace manager.</param>
    /// <returns>The list of RemoveMemberNotificationMessage objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveMemberNotificationMessage> TryGetRemoveMemberNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveMemberNotificationMessageFromElement);
}
