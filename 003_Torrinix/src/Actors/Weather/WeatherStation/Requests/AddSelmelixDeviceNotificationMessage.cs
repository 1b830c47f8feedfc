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
/// The notification message for the add selmelix device request.
/// </summary>
[XmlType(TypeName = "AddSelmelixDeviceNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddSelmelixDeviceNotificationMessage : NotificationMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddSelmelixDeviceNotificationMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceNotificationMessage"/> class.
    /// </summary>
    /// <param name="request">The original request that this notification is for.</param>
    /// <param name="response">The response for the request.</param>
    /// <param name="targetActorId">Actor identifier for the target of the notification.</param>
    public AddSelmelixDeviceNotificationMessage(IAddSelmelixDeviceRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Everything, including the request and response data, is read by the base. This type has no
    /// fields of its own.
    /// </summary>
    internal AddSelmelixDeviceNotificationMessage(JsonElement json) : base(json) { }

    /// <summary>
    /// The XML form is likewise read entirely by the base, using the supplied prefix and namespace
    /// manager.
    /// </summary>
    internal AddSelmelixDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The JSON output is the base shape. The "_rt" value from RequestType links it back to the
        // request kind.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on this record, so it can be
        // resolved by name when read back.
        await writer.WriteStartElementAsync(null, "AddSelmelixDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must precede child elements, because XmlWriter rejects them after content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // All child elements come from the base.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened above, so output is always one balanced element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the original request type.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Weather/WeatherStation/Requests/AddSelmelixDevice";

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("AddSelmelixDeviceNotificationMessage");
        builder.Append(" { ");
        // The trailing space is added only when members were printed, giving
        // "AddSelmelixDeviceNotificationMessage { A = 1 }" or "AddSelmelixDeviceNotificationMessage {
        // }".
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
        // No extra members exist, so the base list is complete.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The base hash is kept, so it stays consistent with the base-driven equality below.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(AddSelmelixDeviceNotificationMessage other)
    {
        // The same instance returns at once. Otherwise the base decides, and it compares the
        // EqualityContract as well as the fields.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

/// <summary>
/// Provides several <see cref="AddSelmelixDeviceNotificationMessage"/> extension methods for JSON deserialization.
/// </summary>
public static class AddSelmelixDeviceNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts the element to a '<see cref="AddSelmelixDeviceNotificationMessage"/>'.
    /// </summary>
    /// <param name="element">Current element to parse.</param>
    /// <returns>Instance of generated AddSelmelixDeviceNotificationMessage based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceNotificationMessage? GetAddSelmelixDeviceNotificationMessage(this JsonElement element)
    {
        // The element is parsed as this notification directly, with no check of "_rt". Callers
        // must already know what it holds.
        return new AddSelmelixDeviceNotificationMessage(element);
    }

    /// <summary>
    /// Gets a '<see cref="AddSelmelixDeviceNotificationMessage"/>' property from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the element being treated as an '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceNotificationMessage"/> based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceNotificationMessage? GetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
    {
        // This reads and parses the named property. The Try variant is the one that tolerates
        // absence.
        return element.GetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Tries to get a '<see cref="AddSelmelixDeviceNotificationMessage"/>' property from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the element being treated as an '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceNotificationMessage"/> based on data from the element, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessage(this JsonElement element, string propertyName)
    {
        // This returns null when the property is absent.
        return element.TryGetObject(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Converts the element to an array of <see cref="AddSelmelixDeviceNotificationMessage"/>.
    /// </summary>
    /// <param name="element">Current element to parse as an array of '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element)
    {
        // Each array entry is parsed with the single-element converter.
        return element.GetObjectArray(GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Gets an array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' elements from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the array property being treated as an array of '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? GetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // This reads the named array property.
        return element.GetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }

    /// <summary>
    /// Tries to get an array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' elements from the JSON object.
    /// </summary>
    /// <param name="element">Current element to extend.</param>
    /// <param name="propertyName">Name of the array property being treated as an array of '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' based on data from the element, or null if the property does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: NotNullIfNotNull(nameof(element))]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? TryGetAddSelmelixDeviceNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // This returns null when the array property is absent.
        return element.TryGetObjectArray(propertyName, GetAddSelmelixDeviceNotificationMessage);
    }
}

/// <summary>
/// Provides extension methods for '<see cref="AddSelmelixDeviceNotificationMessage"/>'.
/// </summary>
public static class AddSelmelixDeviceNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts the XML element to a '<see cref="AddSelmelixDeviceNotificationMessage" />'.
    /// </summary>
    /// <param name="xmlElement">Current element to parse.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of generated AddSelmelixDeviceNotificationMessage based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // By default the prefix "ns" is bound to the IEEE 2030.5 namespace, so lookups resolve
        // whatever prefix the document itself uses.
        return new AddSelmelixDeviceNotificationMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets a '<see cref="AddSelmelixDeviceNotificationMessage" />' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceNotificationMessage"/> based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The same defaults apply, and the named child is converted with the single-element
        // overload.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries to get a '<see cref="AddSelmelixDeviceNotificationMessage" />' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Instance of <see cref="AddSelmelixDeviceNotificationMessage"/> based on data from the element, or null if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named element does not exist.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
    }

    /// <summary>
    /// Gets an array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an array of '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' based on data from the element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? GetAddSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is converted with the same namespace defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
    }

    /// <summary>
    /// Tries to get an array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' from the XML element.
    /// </summary>
    /// <param name="xmlElement">Current XML element to extend.</param>
    /// <param name="propertyName">Name of the property being treated as an array of '<see cref="AddSelmelixDeviceNotificationMessage" />'.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use if one is not provided. Defaults to 'ns'.</param>
    /// <param name="nsmgr">Manages the namespace scope of the XML document. Defaults to the 'IEEE 2030.5' namespace.</param>
    /// <returns>Array of '<see cref="AddSelmelixDeviceNotificationMessage"/>' based on data from the element, or null if the element does not exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? TryGetAddSelmelixDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // This returns null when the named element does not exist.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSelmelixDeviceNotificationMessageFromElement);
    }
}
