using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Represents a notification message for updating a vertex in a graph.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateVertexNotificationMessage")]
public sealed record UpdateVertexNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Gets the type identifier for the update vertex notification message.
    /// Used for XML/JSON serialization to discriminate between message types.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Graph/Requests/UpdateVertex";

    /// <summary>
    /// Initializes a new instance of the UpdateVertexNotificationMessage class with the specified request, response, and target actor ID.
    /// </summary>
    /// <param name="request">The update vertex request message associated with this notification. Cannot be null.</param>
    /// <param name="response">The response message to be included in the notification. Must correspond to the original request.</param>
    /// <param name="targetActorId">The unique identifier of the actor targeted by the notification.</param>
    public UpdateVertexNotificationMessage(IUpdateVertexRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the UpdateVertexNotificationMessage class from a JSON element.
    /// </summary>
    /// <param name="json">The JSON element containing update vertex notification data.</param>
    internal UpdateVertexNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the UpdateVertexNotificationMessage class from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing update vertex notification data.</param>
    internal UpdateVertexNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    #region Json serialization

    /// <inheritdoc />
    /// <param name="writer">The UTF-8 JSON writer used to serialize the payload. The writer is in an appropriate state to emit the message object's properties.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base writes every field, including "_rt" from RequestType, which holds the same
        // string as the request's Type so a notice can be matched to the kind of request behind
        // it.
        base.ToJson(writer);
    }

    #endregion Json serialization

    #region Xml serialization

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name has to match the XmlType TypeName, and the namespace has to match the
        // URI the readers bind to "ns", or the notice written here cannot be read back by its own
        // deserializer.
        await writer.WriteStartElementAsync(null, "UpdateVertexNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because XmlWriter rejects attributes once element
        // content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; dropping this leaves later output nested inside the
        // notification element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion Xml serialization

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UpdateVertexNotificationMessage");
        sb.Append(" { ");
        // The space is appended only when members were printed, which gives "Name { }" for an
        // empty record and "Name { x = 1 }" otherwise.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash is taken from the base because this type adds no members; changing only one of
        // Equals or GetHashCode would break hashing.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UpdateVertexNotificationMessage? other)
    {
        // Equality beyond the same-reference shortcut is left to the base record, and
        // EqualityContract keeps other notification types from comparing equal.
        return ReferenceEquals(this, other) || base.Equals(other!);
    }

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UpdateVertexNotificationMessage);

    /// <summary>
    /// Copy constructor used by the 'with' expressions.
    /// </summary>
    private UpdateVertexNotificationMessage(UpdateVertexNotificationMessage original)
        : base(original)
    {
    }
}

/// <summary>
/// Provides extension methods for JsonElement to retrieve and deserialize UpdateVertexNotificationMessage objects.
/// </summary>
/// <remarks>This static class simplifies the deserialization of UpdateVertexNotificationMessage instances from
/// JsonElement properties, eliminating the need for repetitive casting. It is intended for internal use within
/// applications that process vertex update requests in JSON format.</remarks>
public static class UpdateVertexNotificationMessageJsonSerializer
{
    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage GetUpdateVertexNotificationMessage(this JsonElement element)
    {
        // The whole element is read as the notification itself; the overloads with a property name
        // read a child of the element instead.
        return new UpdateVertexNotificationMessage(element);
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage GetUpdateVertexNotificationMessage(this JsonElement element, string propertyName)
    {
        // GetObject reads the named child, and the Try forms return null when that child is absent
        // instead of throwing.
        return element.GetObject(propertyName, static e => e.GetUpdateVertexNotificationMessage());
    }

    /// <summary>
    /// Tries to deserialize the Json to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage? TryGetUpdateVertexNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => e.GetUpdateVertexNotificationMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexNotificationMessage" />[].
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexNotificationMessage> GetUpdateVertexNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(static e => e.GetUpdateVertexNotificationMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexNotificationMessage" />[].
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexNotificationMessage> GetUpdateVertexNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => e.GetUpdateVertexNotificationMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexNotificationMessage" />[]?.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexNotificationMessage>? TryGetUpdateVertexNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => e.GetUpdateVertexNotificationMessage());
    }
}

/// <summary>
/// Provides extension methods for deserializing <see cref="UpdateVertexNotificationMessage"/> objects from XML elements.
/// </summary>
public static class UpdateVertexNotificationMessageXmlSerializer
{
    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage GetUpdateVertexNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // With no prefix or manager given, "ns" is bound to the 2030.5 namespace, so elements
        // written by ToXmlAsync are found by the same prefix.
        return new UpdateVertexNotificationMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage GetUpdateVertexNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are passed to the callback, so child parsing uses the
        // same bindings as the outer element.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexNotificationMessageFromElement(p, n));
    }

    /// <summary>
    /// Tries to deserialize the XML to <see cref="UpdateVertexNotificationMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexNotificationMessage? TryGetUpdateVertexNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexNotificationMessageFromElement(p, n));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexNotificationMessage" />[].
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexNotificationMessage> GetUpdateVertexNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexNotificationMessageFromElement(p, n));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexNotificationMessage" />[]?.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Default to 'ns'.</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexNotificationMessage>? TryGetUpdateVertexNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named list is missing, where the non-Try overload returns a
        // list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexNotificationMessageFromElement(p, n));
    }
}
