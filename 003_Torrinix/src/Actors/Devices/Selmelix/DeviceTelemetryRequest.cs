using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of the IEEE 2030.5 <see cref="DeviceTelemetryRequest"/> type.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceTelemetryRequest")]
public sealed partial record DeviceTelemetryRequest : IDeviceTelemetryRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceTelemetryRequest"/> type.
    /// </summary>
    /// <param name="name">The name of the device telemetry resource</param>
    public DeviceTelemetryRequest(string? name = null)
    {
        // The name may be null, which leaves the resource unnamed. The XML and JSON writers pass
        // it through their Safe helpers, which receive the null value as it is.
        Name = name;
    }

    /// <summary>
    /// This XML constructor is reached through the serializer helpers, which supply the default
    /// "ns" prefix and the 2030.5 namespace manager when none is given.
    /// </summary>
    internal DeviceTelemetryRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The name is read with the caller's prefix and manager. If the "name" child is absent,
        // the lookup is a Try read, so Name is left null and no exception is thrown.
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// The name of the device telemetry resource
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string? Name { get; init; }

    /// <summary>
    /// Writes this instance as an XML element to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element is written with a null prefix and the 2030.5 namespace URI. The writer
        // therefore picks the prefix, and readers should match the element by namespace, not by a
        // fixed prefix.
        await writer.WriteStartElementAsync(null, "DeviceTelemetryRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element. An XmlWriter rejects attributes
        // once child content has started, so this call has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML attributes of this instance to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so a completed ValueTask is returned without allocating
        // a task.
        return default;
    }

    /// <summary>
    /// Writes the XML child elements of this instance to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child "name" is written with no prefix or namespace of its own, while the
        // constructor reads it through the caller's prefix and manager.
        await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
    }
}

/// <summary>
/// Provides methods to perform syncronous serialiazation and deserialization of the <see cref="DeviceTelemetryRequest"/> type.
/// </summary>
public static class DeviceTelemetryRequestXmlSerializer
{
    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>An instance of an implementation of the <see cref="DeviceTelemetryRequest"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest GetDeviceTelemetryRequestFromElement(this XmlElement xmlElement,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or namespace manager is given, the element is read with prefix "ns" bound
        // to the IEEE 2030.5 namespace. If a caller passes its own manager, the prefix it passes
        // must be bound in that manager.
        return new DeviceTelemetryRequest(xmlElement, defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="DeviceTelemetryRequest"/> object that represents the element.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest GetDeviceTelemetryRequestFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // The single-element overload parses the found child, so nested reads use the same
        // defaults. Per the documented contract, a missing element throws
        // InvalidOperationException.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryRequestFromElement);
    }

    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="DeviceTelemetryRequest"/> object that represents the element, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest? TryGetDeviceTelemetryRequestFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // A missing element returns null instead of throwing. Use this where the request is
        // optional.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceTelemetryRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="DeviceTelemetryRequest"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="DeviceTelemetryRequest"/> objects that represent the elements.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the identified element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequest> GetDeviceTelemetryRequestArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is parsed by the single-element overload. Per the documented
        // contract, a missing element throws InvalidOperationException.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetDeviceTelemetryRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="DeviceTelemetryRequest"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="DeviceTelemetryRequest"/> objects that represent the elements if found, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequest>? TryGetDeviceTelemetryRequestArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // A missing element yields null, which is distinct from an empty list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetDeviceTelemetryRequestFromElement);
    }
}
