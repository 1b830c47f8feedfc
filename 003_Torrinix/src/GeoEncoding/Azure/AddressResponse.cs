using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.GeoEncoding.Azure;

/// <summary>
///     Represents the response type for the Azure geocoding API
///     (
///     <seealso
///         href="https://learn.microsoft.com/en-us/rest/api/maps/geolocation/get-ip-to-location?tabs=HTTP">
///         Get IP to
///         Location
///     </seealso>
///     ).
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="AddressResponse")]
public sealed record AddressResponse : IAddressResponse
{
    /// <summary>
    /// Every property is init-only and backed by a readonly field, so an instance never changes
    /// after construction; copies with changed values come from record "with" expressions.
    /// </summary>
    private readonly IAddress? _address;
    private readonly IPosition _position;
    private readonly string? _type;

    /// <summary>
    ///     Initializes a new instance of the <see cref="AddressResponse"/> class.
    /// </summary>
    /// <param name="position">The position.</param>
    /// <param name="address">The geographic address.</param>
    /// <param name="type">The type.</param>
    public AddressResponse(
        IPosition position,
        IAddress? address = default,
        string? type = default
    )
    {
        // Position is the only non-nullable member; address and type may stay null and are then
        // left out when written.
        Address = address;
        Position = position;
        Type = type;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="AddressResponse"/> class by deserializing
    ///     from the specified JSON element.
    /// </summary>
    /// <param name="json">The JSON element to deserialize.</param>
    internal AddressResponse(JsonElement json)
    {
        // Address and type are read with the Try helpers, so a missing "address" or "type"
        // property yields no value instead of an error, while "position" is read with GetPosition
        // and must be present.
        Address = json.TryGetAddress("address");
        Position = json.GetPosition("position");
        Type = json.TryGetString("type");
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="AddressResponse"/> class by deserializing
    ///     from the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">
    ///     The namespace prefix corresponding to the namespace defined in the XSD.
    /// </param>
    /// <param name="nsmgr">An optional prefix-to-namespace map.</param>
    internal AddressResponse(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        // The nested address and position and the scalar type element are all looked up with
        // defaultPrefix and the given manager. Changing the
        // prefix changes which child elements are matched when a document is read.
        Address = xmlElement.TryGetAddressFromElement(
            "address",
            defaultPrefix,
            nsmgr
        );
        Position = xmlElement.GetPositionFromElement(
            "position",
            defaultPrefix,
            nsmgr
        );
        Type = xmlElement.TryGetStringFromElement("type", defaultPrefix, nsmgr);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void ToJson(Utf8JsonWriter writer)
    {
        // The Safe writers skip null values, so a null address or type adds no property, and
        // reading such output back gives null again. Position is written unconditionally, matching
        // the required read in the constructor.
        writer.SafeWriteObject("address", Address);
        writer.WriteObject("position", Position);
        writer.SafeWriteString("type", Type);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the 2030.5 namespace with a null prefix, which lets the writer
        // choose the prefix. Attributes must follow the start tag and come before any child
        // element, so the order of these calls must not change.
        await writer.WriteStartElementAsync(
            null,
            "AddressResponse",
            "urn:ieee:std:2030.5:ns"
        ).ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <inheritdoc/>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync(
            "address",
            null,
            null,
            Address
        ).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync(
            "position",
            null,
            null,
            Position
        ).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync(
            "type",
            null,
            null,
            Type
        ).ConfigureAwait(false);
    }

    /// <summary>
    ///     Gets the address.
    /// </summary>
    /// <value>The geographic address.</value>
    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress? Address
    {
        get => _address;
        init => _address = value;
    }

    /// <summary>
    ///     Gets the Position.
    /// </summary>
    /// <value>The Position.</value>
    [JsonPropertyName("position")]
    [XmlElement("position")]
    public IPosition Position
    {
        get => _position;
        init => _position = value;
    }

    /// <summary>
    ///     Gets the type.
    /// </summary>
    /// <value>The type.</value>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string? Type
    {
        get => _type;
        init => _type = value;
    }

    /// <summary>
    ///     Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        // Mirrors the compiler-generated record format, for example "AddressResponse { Address =
        // ..., Position = ..., Type = ... }", with null members printed as empty text after the
        // equals sign.
        builder.Append($@"{nameof(AddressResponse)}");
        builder.Append(" { ");
        if (PrintMembers(builder))
        { builder.Append(' '); }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Nested members are printed through their own ToString, so a guard against stack overflow
        // protects deeply nested object graphs.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        _ = builder.Append($@"{nameof(Address)} = ");
        builder.Append(Address);
        _ = builder.Append($@", {nameof(Position)} = ");
        builder.Append(Position);
        _ = builder.Append($@", {nameof(Type)} = ");
        builder.Append(Type);
        return true;
    }
}
