using Torrinix.Graph;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Responses/AddDevice")]
public interface IAddDeviceResponseMessage : IResponseMessage<IAddDeviceResponse>
{
}

/// <summary>
/// An <see cref="IResponseMessage"/> that represents the response of the add a device request
/// <see cref="Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAddDeviceRequest"/> issued by an actor.
/// </summary>
// ReSharper disable once CommentTypo

[XmlType("AddDeviceResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceResponseMessage : ResponseMessage<IAddDeviceResponse>, IAddDeviceResponseMessage
{
    /// <summary>
    /// Overrides the base contract, so base.Equals tells this message type apart from other
    /// ResponseMessage records that carry the same fields.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AddDeviceResponseMessage);

    /// <summary>
    /// The "_t" discriminator is a fixed path string; a reader that dispatches on it would stop
    /// matching this type if the string were changed.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/SigningAuthorities/Devices/Responses/AddDevice";
    
    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public AddDeviceResponseMessage(IRequestMessage request, IAddDeviceResponse result) : base(request, result)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceResponseMessage"/> record with the specified exception.
    /// </summary>
    /// <param name="request">The request to add a device..</param>
    /// <param name="error">The <see cref="RequestException"/> that occurred while processing the response of the add a
    /// device request.</param>
    private AddDeviceResponseMessage(IRequestMessage request, RequestException error) 
        : base(request, error)
    {
    }

    /// <summary>
    /// Returns a new instance of the <see cref="AddDeviceResponseMessage"/> record with the specified exception.
    /// </summary>
    /// <param name="request">The request was failed.</param>
    /// <param name="e">The <see cref="RequestException"/> that occurred while processing the response of the add a
    /// device request.</param>
    /// <returns>A new instance of the <see cref="AddDeviceResponseMessage"/> record.</returns>
    public static AddDeviceResponseMessage ForException(RequestMessage request, RequestException e)
    {
        // ForException takes the concrete RequestMessage, while the constructor accepts any
        // IRequestMessage.
        return new AddDeviceResponseMessage(request, e);
    }

    /// <summary>
    /// The result is read with the Try variant, so a message that has no "result" object, such as
    /// an error response, still parses with a null result.
    /// </summary>
    internal AddDeviceResponseMessage(JsonElement json)
        : base(json.TryGetAddDeviceResponse("result"), json)
    {

    }

    /// <summary>
    /// As with JSON, the result element is optional; it is resolved with the default prefix
    /// through nsmgr.
    /// </summary>
    internal AddDeviceResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetAddDeviceResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {

    }
    
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // All fields, including the result and the error, are written by the base record; this
        // type adds no JSON members of its own.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named after this concrete type. The attributes and elements come from the
        // base, in the order that XmlWriter requires.
        await writer.WriteStartElementAsync(default, "AddDeviceResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddDeviceResponseMessage");
        builder.Append(" { ") ;
        if (PrintMembers(builder))
        {
            builder.Append(' ') ;
        }

        builder.Append('}');
        return builder.ToString() ;
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // This prints only the base members, because this record declares no state of its own.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash comes only from the base. That stays in line with Equals, which adds no fields
        // to compare.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(AddDeviceResponseMessage? other)
    {
        // The reference check skips the base comparison when both sides are the same instance. The
        // base comparison also checks EqualityContract.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// The copy constructor used by `with`. All state lives in the base, so this only forwards the
    /// original.
    /// </summary>
    private AddDeviceResponseMessage(AddDeviceResponseMessage original)
        : base(original)
    {

    }
}

/// <summary>
/// A static class that provides a set of methods that enables serialize and de-serialize a
/// <see cref="AddDeviceResponseMessage"/> to JSON format.
/// </summary>
public static class AddDeviceResponseMessageJsonSerializer
{
    /// <summary>
    /// Gets a <see cref="AddDeviceResponseMessage"/> object from the specified root element in the JSON document.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>An instance of <see cref="AddDeviceResponseMessage"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage GetAddDeviceResponseMessage(this JsonElement element)
    {
        // The element must be the message object itself, holding "_t" and the fields of the base
        // message.
        return new AddDeviceResponseMessage(element);
    }

    /// <summary>
    /// Gets a <see cref="AddDeviceResponseMessage"/> object from the specified property of an JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <returns>An instance of <see cref="AddDeviceResponseMessage"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage GetAddDeviceResponseMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetAddDeviceResponseMessage);
    }

    /// <summary>
    /// Attempts to retrieves the object at a named property in the current JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <returns>An instance of <see cref="AddDeviceResponseMessage"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage? TryGetAddDeviceResponseMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetAddDeviceResponseMessage);
    }

    /// <summary>
    /// Gets an array of <see cref="AddDeviceResponseMessage"/> object from the root element in the JSON document.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <returns>An array of <see cref="AddDeviceResponseMessage"/> class, which corresponds to the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponseMessage> GetAddDeviceResponseMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetAddDeviceResponseMessage);
    }

    /// <summary>
    /// Gets an array of <see cref="AddDeviceResponseMessage"/> object from the specified property of an JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <returns>An array of <see cref="AddDeviceResponseMessage"/> class, which corresponds to the value of the named
    /// property in the JSON document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponseMessage> GetAddDeviceResponseMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddDeviceResponseMessage);
    }

    /// <summary>
    /// Attempt to retrieves an array of <see cref="AddDeviceResponseMessage"/> objects at the named property in the current JSON object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to read from.</param>
    /// <param name="propertyName">he name of the property for which an array of objects is to be returned.</param>
    /// <returns>An array of <see cref="AddDeviceResponseMessage"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponseMessage>? TryGetAddDeviceResponseMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddDeviceResponseMessage);
    }
}

/// <summary>
/// A static class that provides a set of methods that enables serialize and de-serialize a
/// <see cref="AddDeviceResponseMessage"/> to XML format.
/// </summary>
public static class AddDeviceResponseMessageXmlSerializer
{
    /// <summary>
    /// Parses a <see cref="AddDeviceResponseMessage"/> from the specified root element in the XML document.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns>An instance of <see cref="AddDeviceResponseMessage"/> that represents the root element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage GetAddDeviceResponseMessageFromElement(this XmlElement xmlElement, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return new AddDeviceResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Parses a <see cref="AddDeviceResponseMessage"/> from the named property in the current XML object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An instance of <see cref="AddDeviceResponseMessage"/>, which corresponds to the value of the named property in the XML document.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage GetAddDeviceResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseMessageFromElement);
    }

    /// <summary>
    /// Parses a <see cref="AddDeviceResponseMessage"/> from the named property in the current XML object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property whose value is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns>An instance of <see cref="AddDeviceResponseMessage"/>, if it's a XML object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceResponseMessage ?TryGetAddDeviceResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseMessageFromElement);
    }

    /// <summary>
    /// Parses an array of <see cref="AddDeviceResponseMessage"/> objects from the named property in the current XML
    /// object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An array of <see cref="AddDeviceResponseMessage"/>, which corresponds to the result of an XPath query applied
    /// against the named property in the current XML object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponseMessage> GetAddDeviceResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseMessageFromElement);
    }

    /// <summary>
    /// Parses an array of <see cref="AddDeviceResponseMessage"/> objects from the named property in the current XML
    /// object.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> object that represents the root element to parse.</param>
    /// <param name="propertyName">The name of the property for which an array of objects is to be returned.</param>
    /// <param name="defaultPrefix">The prefix to use when none is mapped in <paramref name="nsmgr"/> (e.g. "p1", "ns2")</param>
    /// <param name="nsmgr">The namespace manager to use to resolve namespaces, mapping prefixes to namespaces.</param>
    /// <returns> An array of <see cref="AddDeviceResponseMessage"/>, if it's a JSON object; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceResponseMessage> ?TryGetAddDeviceResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string ?defaultPrefix = default, XmlNamespaceManager ?nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceResponseMessageFromElement);
    }
}
