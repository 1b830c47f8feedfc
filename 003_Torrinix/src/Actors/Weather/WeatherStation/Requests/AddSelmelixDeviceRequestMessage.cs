using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

/// <summary>
/// Defines the request message for adding a new SELMELIX device.
/// </summary>
[XmlType(TypeName = "AddSelmelixDeviceRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddSelmelixDeviceRequestMessage : RequestMessage<IAddSelmelixDeviceRequest>, IAddSelmelixDeviceRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddSelmelixDeviceRequestMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation"> The correlation message that indicates the context of this request.  May be null for root messages.</param>
    /// <param name="actorId">The identifier of the actor that is sending this request.</param>
    /// <param name="request">The request message.</param>
    /// <param name="source"> The source of the request, if any.</param>
    public AddSelmelixDeviceRequestMessage(IMessage correlation, Guid actorId, IAddSelmelixDeviceRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// The nested request is read from the "request" property first and passed to the base, which
    /// reads the shared message fields from the same element. The cast fixes the result to the
    /// interface type the base is declared with.
    /// </summary>
    internal AddSelmelixDeviceRequestMessage(JsonElement json) : base((IAddSelmelixDeviceRequest)json.GetAddSelmelixDeviceRequest("request"), json) { }

    /// <summary>
    /// The nested request is looked up as a child element named "request" with the supplied prefix. The
    /// base then reads the shared fields using the supplied defaultPrefix and nsmgr.
    /// </summary>
    internal AddSelmelixDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base((IAddSelmelixDeviceRequest)xmlElement.GetAddSelmelixDeviceRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no fields of its own, so its JSON is exactly the base shape. The "_t"
        // value from Type is what marks it as this request kind.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record. Readers
        // that resolve the type by element name and namespace depend on that match.
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before any child element, because XmlWriter rejects attributes
        // once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The child elements come from the base, since this type contributes none.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above, so one request always yields exactly one balanced
        // element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // The notification is built from this request, the response and the target actor. It is
        // the only place that turns this request into its notification type.
        return new AddSelmelixDeviceNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("AddSelmelixDeviceRequestMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it wrote at least one member. The extra space then
        // gives "AddSelmelixDeviceRequestMessage { A = 1 }", while no members give
        // "AddSelmelixDeviceRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // There are no extra members to print, so the output matches the base member list.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // With no extra state, the base hash keeps the rule that equal records have equal hashes.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(AddSelmelixDeviceRequestMessage other)
    {
        // The reference check returns early for the same instance. Otherwise the base comparison
        // decides, and that includes the EqualityContract, so a record of another type with the
        // same fields is not equal.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

/// <summary>
/// Provides several <see cref="AddSelmelixDeviceRequestMessage"/> extension methods for JSON deserialization.
/// </summary>
public static class AddSelmelixDeviceRequestMessageJsonSerializer
{
    /// <summary>
    /// Converts the element to a '<see cref="AddSelmelixDeviceRequestMessage"/>'.
    /// </summary>
    /// <param name="element">Current element to parse.</param>
    /// <returns>Instance of generated AddSelmelixDeviceRequestMessage based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceRequestMessage? GetAddSelmelixDeviceRequestMessage(this JsonElement element)
    {
        // The element is parsed as this type directly, with no check of its "_t" value. Callers
        // must already know the element holds this request.
        return new AddSelmelixDeviceRequestMessage(element);
    }

    /// <summary>
    /// Gets a '<see cref="AddSelmelixDeviceRequestMessage"/>' property from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the element being treated as an '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceRequestMessage"/> based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceRequestMessage? GetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
    {
        // This reads the named property and parses it. The Try variant below is the one that
        // returns null when the property is missing.
        return element.GetObject(propertyName, GetAddSelmelixDeviceRequestMessage);
    }

    /// <summary>
    /// Tries to get a '<see cref="AddSelmelixDeviceRequestMessage"/>' property from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the element being treated as an '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceRequestMessage"/> based on data from the element, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceRequestMessage? TryGetAddSelmelixDeviceRequestMessage(this JsonElement element, string propertyName)
    {
        // This returns null instead of failing when the property is absent.
        return element.TryGetObject(propertyName, GetAddSelmelixDeviceRequestMessage);
    }

    /// <summary>
    /// Converts the element to an array of <see cref="AddSelmelixDeviceRequestMessage"/>.
    /// </summary>
    /// <param name="element">Current element to parse as an array of '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceRequestMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? GetAddSelmelixDeviceRequestMessageArray(this JsonElement element)
    {
        // Every array entry is parsed with the single-element converter above, so each entry must
        // be an object of this shape.
        return element.GetObjectArray(GetAddSelmelixDeviceRequestMessage);
    }

    /// <summary>
    /// Gets an array of '<see cref="AddSelmelixDeviceRequestMessage"/>' elements from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the array property being treated as an array of '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceRequestMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? GetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
    {
        // This reads the named array property. Use the Try variant when the property may be
        // absent.
        return element.GetObjectArray(propertyName, GetAddSelmelixDeviceRequestMessage);
    }

    /// <summary>
    /// Tries to get an array of '<see cref="AddSelmelixDeviceRequestMessage"/>' elements from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the array property being treated as an array of '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceRequestMessage"/>' based on data from the element, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? TryGetAddSelmelixDeviceRequestMessageArray(this JsonElement element, string propertyName)
    {
        // This returns null when the array property is absent.
        return element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceRequestMessage);
    }
}

/// <summary>
/// Provides extension methods for '<see cref="AddSelmelixDeviceRequestMessage"/>'.
/// </summary>
public static class AddSelmelixDeviceRequestMessageXmlSerializer
{
    /// <summary>
    /// Converts the XML element to a '<see cref="AddSelmelixDeviceRequestMessage" />'.
    /// </summary>
    /// <param name="xmlElement">Current element to parse.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of generated AddSelmelixDeviceRequestMessage based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When nothing is supplied, the prefix "ns" is bound to the IEEE 2030.5 namespace.
        // Prefixed lookups then resolve even if the document declares the namespace under another
        // prefix or as its default.
        return new AddSelmelixDeviceRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets a '<see cref="AddSelmelixDeviceRequestMessage" />' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceRequestMessage"/> based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The same defaults apply here, and the named child is converted with the single-element
        // overload.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
    }

    /// <summary>
    /// Tries to get a '<see cref="AddSelmelixDeviceRequestMessage" />' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceRequestMessage"/> based on data from the element, or null if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage? TryGetAddSelmelixDeviceRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named element does not exist, instead of failing.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
    }

    /// <summary>
    /// Gets an array of '<see cref="AddSelmelixDeviceRequestMessage"/>' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an array of '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceRequestMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? GetAddSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is converted with the single-element overload and the same namespace
        // defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
    }

    /// <summary>
    /// Tries to get an array of '<see cref="AddSelmelixDeviceRequestMessage"/>' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an array of '<see cref="AddSelmelixDeviceRequestMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceRequestMessage"/>' based on data from the element, or null if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? TryGetAddSelmelixDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named element does not exist.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceRequestMessageFromElement);
    }
}
