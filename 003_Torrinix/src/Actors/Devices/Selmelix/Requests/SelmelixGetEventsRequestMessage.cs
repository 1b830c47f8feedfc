using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Requests events from the DER Client.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetEventsRequestMessage")]
public sealed record SelmelixGetEventsRequestMessage : GrainRequestMessage<ISelmelixGetEventsRequest>, ISelmelixGetEventsRequestMessage
{
    /// <summary>
    /// The contract for testing this instance against other instances.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixGetEventsRequestMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGetEventsRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The message to be used for correlation.</param>
    /// <param name="actorId">The target actor.</param>
    /// <param name="request">The actual request being encapsulated by message.</param>
    /// <param name="source">Indicates the source of the request, either internal or external.</param>
    public SelmelixGetEventsRequestMessage(IMessage correlation, Guid actorId, ISelmelixGetEventsRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixGetEventsRequestMessage"/> class from the specified JSON element.
    /// </summary>
    /// <param name="json">The JSON element to be parsed.</param>
    internal SelmelixGetEventsRequestMessage(JsonElement json) : base(json.GetSelmelixGetEventsRequest("request"), json)
    {
    }

    /// <summary>
    ///  Initializes a new instance of the <see cref="SelmelixGetEventsRequestMessage"/> class from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="defaultPrefix">The default namespace prefix for this XML element.</param>
    /// <param name="nsmgr">The XML namespace manager used to lookup default namespace prefix.</param>
    internal SelmelixGetEventsRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSelmelixGetEventsRequestFromElement("request","",nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no JSON members of its own, so the base writes everything, including the
        // "_t" type and the request.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record, or the
        // XML reader will not recognise the element as this message.
        await writer.WriteStartElementAsync(default, "SelmelixGetEventsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go before child elements because an XmlWriter cannot add attributes to an
        // element once content has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The element is closed only after the base has written all of its children, so it
        // encloses the whole message.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Indicates the type of message.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixGetEvents";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Each request message maps to its own notification type, so the response comes back
        // labelled with the request that caused it.
        return new SelmelixGetEventsNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // This mirrors the ToString the compiler generates for records, so log output keeps the
        // usual "Name { members }" shape.
        StringBuilder builder = new();
        builder.Append($"{nameof(SelmelixGetEventsRequestMessage)}");
        builder.Append(" { ");
        // The space before the closing brace is added only when members were printed, so a message
        // with none prints as "Name { }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Only the base members are printed because this record declares no fields of its own.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The hash comes from the base alone, which keeps it consistent with Equals, since this
        // type adds no state.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(SelmelixGetEventsRequestMessage? other)
    {
        // The reference check skips the member comparison for the same instance. Everything else,
        // including the EqualityContract type check, is left to the base.
        return (object?)this == other || base.Equals(other);
    }

    /// <summary>
    /// This copy constructor is what a "with" expression calls, so a copy keeps every base member
    /// of the original.
    /// </summary>
    private SelmelixGetEventsRequestMessage(SelmelixGetEventsRequestMessage original) : base(original)
    {
    }

}

/// <summary>
/// Provides serialization extensions for working with JSON.
/// </summary>
public static class SelmelixGetEventsRequestMessageJsonSerializer
{
    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsRequestMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage GetSelmelixGetEventsRequestMessage(this JsonElement element)
    {
        // This is the single entry point from JSON. Every other overload here goes through it, so
        // a change to construction only has to be made once.
        return new SelmelixGetEventsRequestMessage(element);
    }

    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsRequestMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the property whose value container the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage GetSelmelixGetEventsRequestMessage(this JsonElement element, string propertyName)
    {
        // GetObject is called where the property must be present, unlike TryGetObject below, which
        // returns null when it is missing.
        return element.GetObject(propertyName, static (element) => GetSelmelixGetEventsRequestMessage(element));
    }

    /// <summary>
    /// Gets an instance of <see cref="SelmelixGetEventsRequestMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the property whose value container the object.</param>
    /// <returns>An instance of <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element; otherwise, <c>null</c> if the property does not exist.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage? TryGetSelmelixGetEventsRequestMessage(this JsonElement element, string propertyName)
    {
        // This returns null when the property is absent, so callers can tell a missing request
        // from one that was given.
        return element.TryGetObject(propertyName, static (element) => GetSelmelixGetEventsRequestMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the array property.</param>
    /// <returns>An array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsRequestMessage> GetSelmelixGetEventsRequestMessageArray(this JsonElement element)
    {
        // The element itself must be the JSON array, and each item is parsed as a full message.
        return element.GetObjectArray(static (element) => GetSelmelixGetEventsRequestMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the array property whose value container the objects.</param>
    /// <returns>An array of instances instances of type <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsRequestMessage> GetSelmelixGetEventsRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static (element) => GetSelmelixGetEventsRequestMessage(element));
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified property in JSON element.
    /// </summary>
    /// <param name="element">The JSON element that contains the property.</param>
    /// <param name="propertyName">The name of the array property whose value container the objects.</param>
    /// <returns>An array of instances instances of type <see cref="SelmelixGetEventsRequestMessage"/> based on the specified JSON element; otherwise, <c>null</c> if the property does not exist.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsRequestMessage>? TryGetSelmelixGetEventsRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static (element) => GetSelmelixGetEventsRequestMessage(element));
    }
}


/// <summary>
/// Provides serialization extensions for working with XML.
/// </summary>
public static class SelmelixGetEventsRequestMessageXmlSerializer
{

    /// <summary>
    /// Gets an instance of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="defaultPrefix"><b>Optional.</b> The default namespace prefix. If not specified, a standard prefix is selected (namely, <c>ns</c>).</param>
    /// <param name="nsmgr"><b>Optional.</b> The XML namespace manager used for sequence. If not specified, a new XML namespace manager is created.</param>
    /// <returns>A new instance of <see cref="SelmelixGetEventsRequestMessage"/> based on specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage GetSelmelixGetEventsRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // With no prefix or namespace manager given, it falls back to the "ns" prefix bound to the
        // IEEE 2030.5 namespace, the same namespace the writer uses.
        return new SelmelixGetEventsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets an instance of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="propertyName">The name of the child element containing the object.</param>
    /// <param name="defaultPrefix"><b>Optional.</b> The default namespace prefix. If not specified, a standard prefix is selected (namely, <c>ns</c>).</param>
    /// <param name="nsmgr"><b>Optional.</b> The XML namespace manager used for sequence. If not specified, a new XML namespace manager is created.</param>
    /// <returns>A new instance of <see cref="SelmelixGetEventsRequestMessage"/> based on specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage GetSelmelixGetEventsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The child element is looked up by propertyName with the same prefix and namespace
        // manager, so the child must use the IEEE 2030.5 namespace too.
        return xmlElement.GetObjectFromElement<SelmelixGetEventsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to get an instance of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="propertyName">The name of the child element containing the object.</param>
    /// <param name="defaultPrefix"><b>Optional.</b> The default namespace prefix. If not specified, a standard prefix is selected (namely, <c>ns</c>).</param>
    /// <param name="nsmgr"><b>Optional.</b> The XML namespace manager used for sequence. If not specified, a new XML namespace manager is created.</param>
    /// <returns>A new instance of <see cref="SelmelixGetEventsRequestMessage"/> based on specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetEventsRequestMessage? TryGetSelmelixGetEventsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // This returns null instead of failing when the child element is absent.
        return xmlElement.TryGetObjectFromElement<SelmelixGetEventsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestMessageFromElement);
    }

    /// <summary>
    /// Gets an array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="propertyName">The name of the group element containing the series of objects.</param>
    /// <param name="defaultPrefix"><b>Optional.</b> The default namespace prefix. If not specified, a standard prefix is selected (namely, <c>ns</c>).</param>
    /// <param name="nsmgr"><b>Optional.</b> The XML namespace manager used for sequence. If not specified, a new XML namespace manager is created.</param>
    /// <returns>A new array based of type <see cref="SelmelixGetEventsRequestMessage"/> based on specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsRequestMessage> GetSelmelixGetEventsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // propertyName names the group element, and each child inside it becomes one message.
        return xmlElement.GetObjectArrayFromElement<SelmelixGetEventsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to get an array of instances of type <see cref="SelmelixGetEventsRequestMessage"/> from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to parse.</param>
    /// <param name="propertyName">The name of the group element containing the series of objects.</param>
    /// <param name="defaultPrefix"><b>Optional.</b> The default namespace prefix. If not specified, a standard prefix is selected (namely, <c>ns</c>).</param>
    /// <param name="nsmgr"><b>Optional.</b> The XML namespace manager used for sequence. If not specified, a new XML namespace manager is created.</param>
    /// <returns>A new array based of type <see cref="SelmelixGetEventsRequestMessage"/> based on specified XML element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetEventsRequestMessage>? TryGetSelmelixGetEventsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // This returns null when the group element is absent, so callers can tell a missing list
        // from an empty one.
        return xmlElement.TryGetObjectArrayFromElement<SelmelixGetEventsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetEventsRequestMessageFromElement);
    }
}
