using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Request to add a weather station.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddWeatherStationRequest")]
public sealed record AddWeatherStationRequest : IAddWeatherStationRequest
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AddWeatherStationRequest"/> class.
    /// </summary>
    /// <param name="stationId">The ID of the station to add.</param>
    public AddWeatherStationRequest(Guid stationId)
    {
        // The identifier is stored as given; Guid.Empty is not rejected here, so any check on it
        // belongs to the caller.
        StationId = stationId;
    }

    /// <summary>
    /// Deserialization constructor from JSON.
    /// </summary>
    /// <param name="json">The JSON element containing the request data.</param>
    internal AddWeatherStationRequest(JsonElement json)
    {
        // The JSON property name must stay "stationId" to match ToJson and the JsonPropertyName
        // attribute, otherwise a round trip through JSON loses the identifier.
        StationId = json.GetGuid("stationId");
    }

    /// <summary>
    /// Deserialization constructor from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the request data.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal AddWeatherStationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The element name must match the one written by WriteXmlElementsAsync so that XML
        // produced by this record can be read back by it.
        StationId = xmlElement.GetGuidFromElement("stationId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes this request to JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the identifier is written, without an object wrapper; the caller opens and closes
        // the enclosing JSON object, which lets this record be nested under any property name.
        writer.WriteGuid("stationId", StationId);
    }

    /// <summary>
    /// Serializes this request to XML.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element carries the namespace URI but no prefix, so the writer picks or reuses
        // a prefix; readers must resolve the element by namespace rather than by a fixed prefix.
        await writer.WriteStartElementAsync(null, "AddWeatherStationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, because an XmlWriter cannot add
        // attributes to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Every start element needs its matching end element, or the enclosing document is left
        // unbalanced for whatever the caller writes next.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML attributes for this request.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no XML attributes, so it completes at once without allocating a state
        // machine; the method stays so ToXmlAsync keeps the same attribute-then-element order as
        // other serializable types.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the XML elements for this request.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The prefix and namespace are passed as null, so the child element inherits the namespace
        // in scope from the enclosing start element.
        await writer.WriteGuidToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
    }

    /// <summary>
    /// The identifier of the weather station to add.
    /// </summary>
    [JsonPropertyName("stationId")]
    [XmlElement("stationId")]
    public Guid StationId { get; init; }
}

/// <summary>
/// Static class providing extension methods for JSON deserialization of <see cref="AddWeatherStationRequest"/> instances.
/// </summary>
public static class AddWeatherStationRequestJsonSerializer
{
    /// <summary>
    /// Converts <see cref="JsonElement"/> to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The JSON element containing the request data.</param>
    /// <returns>The deserialized request instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest GetAddWeatherStationRequest(this JsonElement element)
    {
        // This is the element-level converter that the property and array helpers below pass as a
        // delegate, so any change to how one request is read applies to all of them.
        return new AddWeatherStationRequest(element);
    }

    /// <summary>
    /// Converts <see cref="JsonElement"/> with property name to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The parsed JSON element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest GetAddWeatherStationRequest(this JsonElement element, string propertyName)
    {
        // The named property is expected to hold a single request object; the missing-property
        // behaviour comes from GetObject, while the Try variant below returns null instead.
        return element.GetObject(propertyName, GetAddWeatherStationRequest);
    }

    /// <summary>
    /// Tries to convert <see cref="JsonElement"/> with property name to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The parsed JSON element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest? TryGetAddWeatherStationRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddWeatherStationRequest);
    }

    /// <summary>
    /// Deserializes an array of <see cref="AddWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The deserialized request list.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddWeatherStationRequest> GetAddWeatherStationRequestArray(this JsonElement element)
    {
        // The element itself must be the JSON array; each item is converted with the element-level
        // converter above.
        return element.GetObjectArray(GetAddWeatherStationRequest);
    }

    /// <summary>
    /// Deserializes an array of <see cref="AddWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized request list.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddWeatherStationRequest> GetAddWeatherStationRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddWeatherStationRequest);
    }

    /// <summary>
    /// Tries to deserialize an array of <see cref="AddWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized request list or null if not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddWeatherStationRequest>? TryGetAddWeatherStationRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddWeatherStationRequest);
    }
}

/// <summary>
/// Static class providing extension methods for XML deserialization of <see cref="AddWeatherStationRequest"/> instances.
/// </summary>
public static class AddWeatherStationRequestXmlSerializer
{
    /// <summary>
    /// Converts <see cref="XmlElement"/> to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the request data.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized request instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest GetAddWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix is given, "ns" is used, and when no namespace manager is given one is
        // built from the element; the prefix must be one the manager can resolve or the lookup of
        // stationId will fail to match.
        return new AddWeatherStationRequest(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Converts <see cref="XmlElement"/> with property name to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest GetAddWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The same "ns" and namespace manager defaults are applied here before delegating, so the
        // nested converter always receives non-null arguments.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Tries to convert <see cref="XmlElement"/> with property name to <see cref="AddWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddWeatherStationRequest? TryGetAddWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="AddWeatherStationRequest"/> from XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddWeatherStationRequest> GetAddWeatherStationRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is converted with the single-element overload, which shares the
        // resolved prefix and namespace manager.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Tries to get an array of <see cref="AddWeatherStationRequest"/> from XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="AddWeatherStationRequest"/> array or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddWeatherStationRequest>? TryGetAddWeatherStationRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddWeatherStationRequestFromElement);
    }
}

/// <summary>
/// Request to remove a weather station.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveWeatherStationRequest")]
public sealed record RemoveWeatherStationRequest : IRemoveWeatherStationRequest
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RemoveWeatherStationRequest"/> class.
    /// </summary>
    /// <param name="stationId">The ID of the station to remove.</param>
    public RemoveWeatherStationRequest(Guid stationId)
    {
        // As with adding a station, the identifier is stored unchecked and Guid.Empty passes
        // through.
        StationId = stationId;
    }

    /// <summary>
    /// Deserialization constructor from JSON.
    /// </summary>
    /// <param name="json">The JSON element containing the request data.</param>
    internal RemoveWeatherStationRequest(JsonElement json)
    {
        // The property name must stay "stationId" to match ToJson; both request records share this
        // shape, so the JSON alone does not tell an add request from a remove request.
        StationId = json.GetGuid("stationId");
    }

    /// <summary>
    /// Deserialization constructor from XML.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the request data.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    internal RemoveWeatherStationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The element name must match the one written by WriteXmlElementsAsync so that a round
        // trip through XML keeps the identifier.
        StationId = xmlElement.GetGuidFromElement("stationId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes this request to JSON.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("stationId", StationId);
    }

    /// <summary>
    /// Serializes this request to XML.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Only the root element name distinguishes this request from an add request in XML, since
        // the child content is identical.
        await writer.WriteStartElementAsync(null, "RemoveWeatherStationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements because the writer rejects attributes once
        // element content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML attributes for this request.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes, so this returns an already-completed task and keeps the shared
        // write order intact.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the XML elements for this request.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // A null prefix and namespace make the child inherit the request's namespace from the
        // enclosing element.
        await writer.WriteGuidToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
    }

    /// <summary>
    /// The identifier of the weather station to remove.
    /// </summary>
    [JsonPropertyName("stationId")]
    [XmlElement("stationId")]
    public Guid StationId { get; init; }
}

/// <summary>
/// Static class providing extension methods for JSON deserialization of <see cref="RemoveWeatherStationRequest"/> instances.
/// </summary>
public static class RemoveWeatherStationRequestJsonSerializer
{
    /// <summary>
    /// Converts <see cref="JsonElement"/> to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The JSON element containing the request data.</param>
    /// <returns>The deserialized request instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest GetRemoveWeatherStationRequest(this JsonElement element)
    {
        // This converter is what the property and array helpers below delegate to, so every JSON
        // read path goes through it.
        return new RemoveWeatherStationRequest(element);
    }

    /// <summary>
    /// Converts <see cref="JsonElement"/> with property name to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The parsed JSON element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest GetRemoveWeatherStationRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetRemoveWeatherStationRequest);
    }

    /// <summary>
    /// Tries to convert <see cref="JsonElement"/> with property name to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="element">The parsed JSON element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest? TryGetRemoveWeatherStationRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetRemoveWeatherStationRequest);
    }

    /// <summary>
    /// Deserializes an array of <see cref="RemoveWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The deserialized request list.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveWeatherStationRequest> GetRemoveWeatherStationRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetRemoveWeatherStationRequest);
    }

    /// <summary>
    /// Deserializes an array of <see cref="RemoveWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized request list.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveWeatherStationRequest> GetRemoveWeatherStationRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetRemoveWeatherStationRequest);
    }

    /// <summary>
    /// Tries to deserialize an array of <see cref="RemoveWeatherStationRequest"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The deserialized request list or null if not found.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveWeatherStationRequest>? TryGetRemoveWeatherStationRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetRemoveWeatherStationRequest);
    }
}

/// <summary>
/// Static class providing extension methods for XML deserialization of <see cref="RemoveWeatherStationRequest"/> instances.
/// </summary>
public static class RemoveWeatherStationRequestXmlSerializer
{
    /// <summary>
    /// Converts <see cref="XmlElement"/> to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the request data.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized request instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest GetRemoveWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are "ns" as the prefix and a namespace manager built from the element; they
        // are applied before the constructor, which takes non-null arguments.
        return new RemoveWeatherStationRequest(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Converts <see cref="XmlElement"/> with property name to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> instance.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest GetRemoveWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved once here and passed through, so the nested element is read with
        // the same prefix and manager as its parent.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetRemoveWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Tries to convert <see cref="XmlElement"/> with property name to <see cref="RemoveWeatherStationRequest"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> instance or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveWeatherStationRequest? TryGetRemoveWeatherStationRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetRemoveWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="RemoveWeatherStationRequest"/> from XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveWeatherStationRequest> GetRemoveWeatherStationRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetRemoveWeatherStationRequestFromElement);
    }

    /// <summary>
    /// Tries to get an array of <see cref="RemoveWeatherStationRequest"/> from XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The deserialized <see cref="RemoveWeatherStationRequest"/> array or null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveWeatherStationRequest>? TryGetRemoveWeatherStationRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetRemoveWeatherStationRequestFromElement);
    }
}
