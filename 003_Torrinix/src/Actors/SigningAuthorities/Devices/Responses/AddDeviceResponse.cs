using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

// ReSharper disable once CommentTypo

[XmlType("AddDeviceResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceResponse : IAddDeviceResponse
{
    /// <summary>
    /// The device is held in this single field so that equality, hashing and the copy constructor
    /// all read the same storage as the Device property.
    /// </summary>
    private readonly ISelmelixDevice _device;

    /// <summary>
    /// Gets or initializes the base device. 
    /// </summary>
    [XmlElement("device")]
    [JsonPropertyName("device")]
    public ISelmelixDevice Device
    {
        get => _device;
        init => _device = value;
    }
    
    /// <summary>
    /// Private because the record is sealed; comparing this type in Equals keeps a record of
    /// another type from matching, and it also feeds the hash.
    /// </summary>
    private System.Type EqualityContract => typeof(AddDeviceResponse);

    /// <summary>
    /// Creates a new instance of the <see cref="AddDeviceResponse"/> record.
    /// </summary>
    /// <param name="device">The base device object.</param>
    public AddDeviceResponse(ISelmelixDevice device)

    {
        // Assigns through the init accessor, so a null device is stored as given; nothing here
        // rejects it.
        Device = device;
    }

    /// <summary>
    /// Reads the "device" property of the given JSON object; this is the shape that ToJson writes.
    /// </summary>
    internal AddDeviceResponse(JsonElement json)
    {
        Device = json.GetSelmelixDevice("device");
    }

    /// <summary>
    /// The device element is looked up under defaultPrefix, which is resolved through nsmgr.
    /// </summary>
    internal AddDeviceResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Any failure or missing element is handled by GetSelmelixDeviceFromElement, not by this
        // constructor.
        Device = xmlElement.GetSelmelixDeviceFromElement("device", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the "device" property, not the surrounding braces, so the caller must open
        // and close the JSON object.
        writer.WriteObject("device", Device);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The order is fixed: attributes must be written straight after the start element and
        // before any child element, or XmlWriter throws.
        await writer.WriteStartElementAsync(default, "AddDeviceResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no XML attributes, so this returns a completed ValueTask without writing
        // anything.
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // A null prefix and namespace are passed, so the child element takes the namespace already
        // in scope on the writer.
        await writer.WriteObjectToElementAsync("device", null, null, Device).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddDeviceResponse");
        builder.Append(" { ") ;
        // PrintMembers always returns true here, so the output is "AddDeviceResponse { Device =
        // ... }".
        if (PrintMembers(builder))
        {
            builder.Append(' ') ;
        }

        builder.Append('}');
        return builder.ToString() ;
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow if the device's ToString walks back into a deep object
        // graph.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Device = ");
        builder.Append(Device);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Mixes the type hash with the device hash using the factor -1521134295, which is the same
        // scheme the compiler uses for records; this keeps it consistent with Equals.
        return EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ISelmelixDevice>.Default.GetHashCode(_device);
    }

    /// <inheritdoc />
    public bool Equals(AddDeviceResponse? other)
    {
        // Two instances are equal only if they have the same exact type and devices that are equal
        // under the default comparer; a null device equals another null device.
        return (object)this == other || (other != null && EqualityContract == other.EqualityContract && EqualityComparer<ISelmelixDevice>.Default.Equals(_device, other._device));
    }

    /// <summary>
    /// This is the copy constructor that `with` expressions use. It copies the device reference, so
    /// both records share one device object.
    /// </summary>
    private AddDeviceResponse(AddDeviceResponse original)
    {
        _device = original._device;
    }
}

/// <summary>
/// A static class that provides a set of methods that enables serialize and de-serialize a <see cref="AddDeviceResponse"/>
/// to JSON format.
/// </summary>
public static class AddDeviceResponseJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="AddDeviceResponse"/> object from the specified root element in the JSON document.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>An instance of <see cref="AddDeviceResponse"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse GetAddDeviceResponse(this JsonElement element)
    {
        // The element must be the response object itself, not a wrapper that contains it.
        return new AddDeviceResponse(element);
    }

    /// <summary>
    /// Gets a <see cref="AddDeviceResponse"/> object from the specified property of an JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <returns>An instance of <see cref="AddDeviceResponse"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse GetAddDeviceResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetAddDeviceResponse);
    }

    /// <summary>
    /// Attempts to retrieves the object at a named property in the current JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <returns>An instance of <see cref="AddDeviceResponse"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse? TryGetAddDeviceResponse(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddDeviceResponse);
    }

    /// <summary>
    /// Gets an array of <see cref="AddDeviceResponse"/> object from the root element in the JSON document.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>An array of <see cref="AddDeviceResponse"/> class, which corresponds to the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponse> GetAddDeviceResponseArray(this JsonElement element)
    {
        return element.GetObjectArray(GetAddDeviceResponse);
    }

    /// <summary>
    /// Gets an array of <see cref="AddDeviceResponse"/> object from the specified property of an JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <returns>An array of <see cref="AddDeviceResponse"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponse> GetAddDeviceResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddDeviceResponse);
    }

    /// <summary>
    /// Attempt to retrieves an array of <see cref="AddDeviceResponse"/> objects at the named property in the current JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">he name of the property for which an array of objects is to be returned.</param>
    /// <returns>An array of <see cref="AddDeviceResponse"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponse>? TryGetAddDeviceResponseArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddDeviceResponse);
    }
}

/// <summary>
/// A static class that provides a set of methods that enables serialize and de-serialize a <see cref="AddDeviceResponse"/>
/// to XML format.
/// </summary>
public static class AddDeviceResponseXmlSerializer
{
    /// <summary>
    /// Parses a <see cref="AddDeviceResponse"/> from the specified root element in the XML document.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns>An instance of <see cref="AddDeviceResponse"/> that represents the root element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse GetAddDeviceResponseFromElement(this XmlElement xmlElement, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        // When nsmgr is omitted, a manager is built that maps "ns" to the IEEE 2030.5 namespace;
        // when defaultPrefix is null it falls back to "ns".
        return new AddDeviceResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Parses a <see cref="AddDeviceResponse"/> from the named property in the current XML object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An instance of <see cref="AddDeviceResponse"/>, which corresponds to the value of the named property in the XML document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse GetAddDeviceResponseFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        // Every XML overload falls back to the same "ns" mapping, so that element names resolve
        // alike whether or not the caller passes a manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseFromElement);
    }

    /// <summary>
    /// Parses a <see cref="AddDeviceResponse"/> from the named property in the current XML object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns>An instance of <see cref="AddDeviceResponse"/>, if it's a XML object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponse ?TryGetAddDeviceResponseFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseFromElement);
    }

    /// <summary>
    /// Parses an array of <see cref="AddDeviceResponse"/> objects from the named property in the current XML
    /// object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An array of <see cref="AddDeviceResponse"/>, which corresponds to the result of an XPath query applied
    /// against the named property in the current XML object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponse> GetAddDeviceResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseFromElement);
    }

    /// <summary>
    /// Parses an array of <see cref="AddDeviceResponse"/> objects from the named property in the current XML
    /// object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An array of <see cref="AddDeviceResponse"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponse> ?TryGetAddDeviceResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseFromElement);
    }
}
