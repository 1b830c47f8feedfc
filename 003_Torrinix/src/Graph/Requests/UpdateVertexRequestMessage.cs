using Torrinix.Graph.Vertices;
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
/// Represents a request message to update a vertex in a graph.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateVertexRequestMessage")]
public sealed record UpdateVertexRequestMessage : RequestMessage<IVertex>, IUpdateVertexRequestMessage
{
    /// <summary>
    /// Gets the type identifier for the update vertex request message.
    /// Used for XML/JSON serialization to discriminate between message types.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Requests/UpdateVertex";
    /// <summary>
    /// Initializes a new instance of the UpdateVertexRequestMessage class with specified correlation, actor ID, and request parameters.
    /// </summary>
    /// <param name="correlation">The correlation message associated with this update request.</param>
    /// <param name="actorId">The unique identifier of the actor initiating the update operation.</param>
    /// <param name="request">The vertex entity to be updated in the graph. Must not be null.</param>
    /// <param name="source">The source of the request.</param>
    public UpdateVertexRequestMessage(IMessage correlation, Guid actorId, IVertex request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the UpdateVertexRequestMessage class with specified JSON element.
    /// </summary>
    /// <param name="json">The JSON element to be used for updating the vertex.</param>
    internal UpdateVertexRequestMessage(JsonElement json)
        : base(json.GetVertex("request"), json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the UpdateVertexRequestMessage class with specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XmlElement containing the updated vertex information.</param>
    internal UpdateVertexRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetVertexFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #region Json serialization

    /// <inheritdoc />
    /// <param name="writer">The UTF-8 JSON writer used to serialize the payload. The writer is in an appropriate state to emit the message object's properties.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no fields of its own, so the base writes the whole payload, including the
        // "_t" discriminator taken from Type.
        base.ToJson(writer);
    }

    #endregion Json serialization

    #region Xml serialization

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace are written here rather than by the base, so the root
        // element matches the XmlType attribute and the name the reader expects; renaming either
        // side alone breaks round trips.
        await writer.WriteStartElementAsync(null, "UpdateVertexRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes to an element once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the root element opened above; the start and end calls must stay paired or the
        // writer is left inside an open element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion Xml serialization

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Every update request becomes an UpdateVertexNotificationMessage, so other participants
        // see the same request type string on the notice as on the request.
        return new UpdateVertexNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UpdateVertexRequestMessage");
        sb.Append(" { ");
        // PrintMembers returns true only when it wrote members, and the extra space keeps the
        // output balanced as "Name { a = 1 }" rather than "Name { a = 1}".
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
        // This type adds no state, so the base hash stays consistent with the base equality used
        // by Equals.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UpdateVertexRequestMessage? other)
    {
        // The reference check returns early for the same instance; otherwise equality is left
        // entirely to the base, which relies on EqualityContract to keep other record types from
        // comparing equal.
        return ReferenceEquals(this, other) || base.Equals(other!);
    }

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UpdateVertexRequestMessage);

    /// <summary>
    /// Copy constructor used by the 'with' expressions.
    /// </summary>
    private UpdateVertexRequestMessage(UpdateVertexRequestMessage original)
        : base(original)
    {
    }
}

/// <summary>
/// Provides extension methods for JsonElement to retrieve and deserialize UpdateVertexRequestMessage objects.
/// </summary>
/// <remarks>This static class simplifies the deserialization of UpdateVertexRequestMessage instances from
/// JsonElement properties, eliminating the need for repetitive casting. It is intended for internal use within
/// applications that process vertex update requests in JSON format.</remarks>
public static class UpdateVertexRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage GetUpdateVertexRequestMessage(this JsonElement element)
    {
        // This reads the vertex from the "request" property of this element itself, not from a
        // child named by the caller.
        return new UpdateVertexRequestMessage(element);
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage GetUpdateVertexRequestMessage(this JsonElement element, string propertyName)
    {
        // The propertyName overloads read a named child and parse it; the Try forms return null
        // instead of throwing when the child is absent.
        return element.GetObject(propertyName, static e => e.GetUpdateVertexRequestMessage());
    }

    /// <summary>
    /// Tries to deserialize the Json to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage? TryGetUpdateVertexRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => e.GetUpdateVertexRequestMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexRequestMessage" />[].
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexRequestMessage> GetUpdateVertexRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(static e => e.GetUpdateVertexRequestMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexRequestMessage" />[].
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexRequestMessage> GetUpdateVertexRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => e.GetUpdateVertexRequestMessage());
    }

    /// <summary>
    /// Deserializes the Json to <see cref="UpdateVertexRequestMessage" />[]?.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexRequestMessage>? TryGetUpdateVertexRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => e.GetUpdateVertexRequestMessage());
    }
}

/// <summary>
/// Provides extension methods for deserializing <see cref="UpdateVertexRequestMessage"/> objects from XML elements.
/// </summary>
public static class UpdateVertexRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage GetUpdateVertexRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or namespace manager is given, "ns" is bound to the 2030.5 namespace, and
        // the request child is then looked up through that manager.
        return new UpdateVertexRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage GetUpdateVertexRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The resolved prefix and manager are handed on to the callback, so nested lookups use the
        // same namespace bindings as the outer element.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexRequestMessageFromElement(p, n));
    }

    /// <summary>
    /// Tries to deserialize the XML to <see cref="UpdateVertexRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateVertexRequestMessage? TryGetUpdateVertexRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexRequestMessageFromElement(p, n));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexRequestMessage" />[].
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexRequestMessage> GetUpdateVertexRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexRequestMessageFromElement(p, n));
    }

    /// <summary>
    /// Deserializes the XML to <see cref="UpdateVertexRequestMessage" />[]?.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Default to 'ns'.</param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateVertexRequestMessage>? TryGetUpdateVertexRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named list is absent, while the non-Try form returns a list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"), static (e, p, n) => e.GetUpdateVertexRequestMessageFromElement(p, n));
    }
}
