using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

/// <summary>
/// A message containing the <see cref="AddDeviceCertificateResponseMessage"/> response to an <see cref="AddDeviceCertificateRequestMessage"/>.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceCertificateResponseMessage")]
public sealed record AddDeviceCertificateResponseMessage : ResponseMessage<IAddDeviceCertificateResponse>,
    IAddDeviceCertificateResponseMessage
{
    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public AddDeviceCertificateResponseMessage(IRequestMessage request, IAddDeviceCertificateResponse result) : base(request, result)
    {
    }

    /// <summary>
    /// Only the static ForException factory calls this constructor from outside, so an error
    /// response is always built from a request together with the exception raised for it.
    /// </summary>
    private AddDeviceCertificateResponseMessage(IRequestMessage request,
        RequestException error) : base(request, error) { }

    /// <summary>
    /// Create the response from the exception.
    /// </summary>
    /// <param name="request">The request that was in error</param>
    /// <param name="e">The exception</param>
    public static AddDeviceCertificateResponseMessage ForException(RequestMessage request,
        RequestException e) => new(request, e);

    /// <summary>
    /// Create the response from the given JSON element.
    /// </summary>
    /// <param name="json">The JSON</param>
    internal AddDeviceCertificateResponseMessage(JsonElement json)
        : base(
            AddDeviceCertificateResponseJsonSerializer.TryGetAddDeviceCertificateResponse(json,
                "result")!, json) { }

    // ReSharper disable once NullableWarningSuppressionIsUsed
    /// <summary>
    /// Create the response from the given XML.
    /// </summary>
    /// <param name="xmlElement">The Xml element containing this object.</param>
    /// <param name="defaultPrefix">The name-space prefix to use for serializing each data item.</param>
    /// <param name="nsmgr">The name-space manager for resolving.</param>
    internal AddDeviceCertificateResponseMessage(XmlElement xmlElement, string defaultPrefix,
            XmlNamespaceManager nsmgr)
        : base(
            AddDeviceCertificateResponseXmlSerializer.TryGetAddDeviceCertificateResponseFromElement(
                xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named after the type in the 2030.5 namespace, matching the XmlType
        // attribute on the record, so a reader expecting that element name will find it.
        await writer.WriteStartElementAsync(default, nameof(AddDeviceCertificateResponseMessage),
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes have to be written before any child element, because an XmlWriter cannot add
        // attributes to a start tag once content has followed it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The child elements are written by the base response, so this method only decides the
        // outer element name and namespace around them.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The end tag closes the element opened above; leaving it out would leave the document
        // unbalanced for the next write.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/SigningAuthorities/Devices/Responses/AddDeviceCertificate";
    /// <inheritdoc />
    public override string ToString()
    {
        // The text is built by hand so that it shows this type's name instead of the base record's
        // name, and it keeps the usual record layout of a name followed by the members in braces.
        var builder = new System.Text.StringBuilder();
        builder.Append("AddDeviceCertificateResponseMessage");
        builder.Append(" { ");

        // A space goes before the closing brace only when the base wrote at least one member, so
        // an empty member list prints as the name followed by a single pair of braces.
        if (PrintMembers(builder))
            builder.Append(' ');
        // The closing brace is always added, so the output stays balanced even when no members
        // were printed.
        builder.Append('}');
        // The result has the form "AddDeviceCertificateResponseMessage { members }", with the
        // members text supplied by the base record.
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddDeviceCertificateResponseMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// The static methods to read the JSON form.
/// </summary>
public static class AddDeviceCertificateResponseMessageJsonSerializer
{
    /// <summary>
    /// Create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage GetAddDeviceCertificateResponseMessage(
            this JsonElement element) =>
        new(element);

    /// <summary>
    /// Create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage GetAddDeviceCertificateResponseMessage(
            this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetAddDeviceCertificateResponseMessage);

    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage? TryGetAddDeviceCertificateResponseMessage(
            this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetAddDeviceCertificateResponseMessage);

    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponseMessage>
        GetAddDeviceCertificateResponseMessageArray(this JsonElement element) =>
        element.GetObjectArray(GetAddDeviceCertificateResponseMessage);

    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponseMessage>
        GetAddDeviceCertificateResponseMessageArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddDeviceCertificateResponseMessage);

    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponseMessage>? TryGetAddDeviceCertificateResponseMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddDeviceCertificateResponseMessage);
}

/// <summary>
/// Holds extensions for getting the object from the XML element.
/// </summary>
public static class AddDeviceCertificateResponseMessageXmlSerializer
{
    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage GetAddDeviceCertificateResponseMessageFromElement(
            this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage GetAddDeviceCertificateResponseMessageFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateResponseMessageFromElement);

    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponseMessage? TryGetAddDeviceCertificateResponseMessageFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateResponseMessageFromElement);

    /// <summary>
    /// Gets the object from the element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponseMessage>
        GetAddDeviceCertificateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
                string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateResponseMessageFromElement);

    /// <summary>
    /// Gets the object from the element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponseMessage>?
        TryGetAddDeviceCertificateResponseMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddDeviceCertificateResponseMessageFromElement);
}
