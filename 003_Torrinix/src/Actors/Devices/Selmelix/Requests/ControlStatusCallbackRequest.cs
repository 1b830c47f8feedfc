using System.Diagnostics.Contracts;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The type name and namespace here must match the element name written in ToXmlAsync.
/// </summary>
[XmlType(TypeName = "ControlStatusCallbackRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ControlStatusCallbackRequest : IControlStatusCallbackRequest
{
    /// <summary>
    /// Gets or initializes the <see cref="string" /> representing the Control Id for the callback.
    /// </summary>
    [JsonPropertyName("controlId")]
    [XmlElement("controlId")]
    public string ControlId { get; init; }

    /// <summary>
    /// Gets or initializes the <see cref="Guid" /> representing the Device Id. This will be used if any special
    /// processing is required on the server.
    /// </summary>
    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId { get; init; }

    /// <summary>
    /// Gets or initializes the <see cref="string" /> representing the current status.
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public string Status { get; init; }

    /// <summary>
    /// Gets or initializes the <see cref="DateTimeOffset" /> representing the UTC Time of when the status was
    /// changed.
    /// </summary>
    [JsonPropertyName("timeStampUTC")]
    [XmlElement("timeStampUTC")]
    public DateTimeOffset TimeStampUTC { get; init; }
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="controlId">The control id</param>
    /// <param name="deviceId">The device id</param>
    /// <param name="status">The current status</param>
    /// <param name="timeStampUTC">The timestamp utc</param>
    public ControlStatusCallbackRequest(string controlId, Guid deviceId, string status, DateTimeOffset timeStampUTC)
    {
        ControlId = controlId;
        DeviceId = deviceId;
        Status = status;
        TimeStampUTC = timeStampUTC;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ControlStatusCallbackRequest" /> class with the values from a
    /// JSON stream.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement" /> containing the JSON data.</param>
    /// <remarks>
    /// This constructor is used for deserializing a JSON object into a
    /// <see cref="ControlStatusCallbackRequest" /> object. The JSON object is expected to have the
    /// properties of the <see cref="ControlStatusCallbackRequest" /> class.
    /// </remarks>
    internal ControlStatusCallbackRequest(JsonElement json)
    {
        // Property names must match those written by ToJson and the JsonPropertyName attributes; a
        // mismatch breaks round trips between the two.
        ControlId = json.GetString("controlId");

        DeviceId = json.GetGuid("deviceId");

        Status = json.GetString("status");

        TimeStampUTC = json.GetDateTimeOffset("timeStampUTC");
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="ControlStatusCallbackRequest" /> class from the values of an Xml
    /// Element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the data.</param>
    /// <param name="defaultPrefix">The default namespace prefix to use.</param>
    /// <param name="nsmgr">The namespace manager to use for traversing the data.</param>
    /// <remarks>
    ///     This constructor is used for deserializing Xml data into the object.
    /// </remarks>
    internal ControlStatusCallbackRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Element names here must match those written in WriteXmlElementsAsync and the XmlElement
        // attributes, or a round trip loses the value.
        ControlId = xmlElement.GetStringFromElement("controlId", defaultPrefix, nsmgr);

        DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);

        Status = xmlElement.GetStringFromElement("status", defaultPrefix, nsmgr);

        TimeStampUTC = xmlElement.GetDateTimeOffsetFromElement("timeStampUTC", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes the object to a JSON stream.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
    /// <remarks>
    ///     This method is used when serializing the object to a JSON data.
    /// </remarks>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("controlId", ControlId);

        writer.WriteGuid("deviceId", DeviceId);

        writer.WriteString("status", Status);

        // The value keeps its offset; nothing here converts it to UTC despite the property name.
        writer.WriteDateTimeOffset("timeStampUTC", TimeStampUTC);
    }

    /// <summary>
    /// Serializes the object to an Xml stream.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" />.</param>
    /// <remarks>
    ///     This method is used when serializing the object to an Xml data.
    /// </remarks>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the 2030.5 namespace with no prefix, so the child elements
        // written with default namespace and prefix inherit that namespace. Readers must resolve
        // them through the same namespace, which the XML constructor does through nsmgr.
        await writer.WriteStartElementAsync(default, "ControlStatusCallbackRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must be written before any child element; once a child is started, the
        // XmlWriter can no longer add attributes to this element.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the xml attributes of the object.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" />.</param>
    /// <remarks>
    ///     This method is called by <see cref="ToXmlAsync" /> to write the attributes of the object.
    /// </remarks>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so this returns an already completed task.
        return default;
    }

    /// <summary>
    /// Writes the elements of the object to the xml stream
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" />.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("controlId", default, default, ControlId)
            .ConfigureAwait(false);

        await writer.WriteGuidToElementAsync("deviceId", default, default, DeviceId)
            .ConfigureAwait(false);

        await writer.WriteStringToElementAsync("status", default, default, Status)
            .ConfigureAwait(false);

        await writer.WriteDateTimeOffsetToElementAsync("timeStampUTC", default, default, TimeStampUTC)
            .ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(ControlStatusCallbackRequest));
        builder.Append(" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// Always returns true so ToString adds the space before the closing brace, e.g.
    /// "ControlStatusCallbackRequest { ControlId = a, ... }".
    /// </summary>
    [Pure]
    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow when members print themselves recursively, as
        // record-generated PrintMembers does.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("ControlId = ");
        builder.Append(ControlId);
        builder.Append(", DeviceId = ");
        builder.Append(DeviceId);
        builder.Append(", Status = ");
        builder.Append(Status);
        builder.Append(", TimeStampUTC = ");
        builder.Append(TimeStampUTC);
        return true;
    }

    [Pure]
    public override int GetHashCode()
    {
        // Uses the same multiplier-and-add scheme as a compiler-generated record hash, folding
        // EqualityContract first so a derived type with equal fields hashes apart. Every member
        // compared in Equals must be folded here too, or equal instances could hash differently.
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 +
                  EqualityComparer<string>.Default.GetHashCode(ControlId)) * -1521134295 +
                 EqualityComparer<Guid>.Default.GetHashCode(DeviceId)) * -1521134295 +
                EqualityComparer<string>.Default.GetHashCode(Status)) * -1521134295 +
               EqualityComparer<DateTimeOffset>.Default.GetHashCode(TimeStampUTC);
    }

    /// <summary>
    /// Equality requires matching EqualityContract, so only instances of exactly this runtime type
    /// compare equal. Strings compare ordinally, and DateTimeOffset compares the UTC instant, so
    /// two timestamps with different offsets for the same moment are equal.
    /// </summary>
    [Pure]
    public bool Equals(ControlStatusCallbackRequest? other) =>
        ReferenceEquals(this, other) || other is not null && EqualityContract == other.EqualityContract &&
            EqualityComparer<string>.Default.Equals(ControlId, other.ControlId) &&
            EqualityComparer<Guid>.Default.Equals(DeviceId, other.DeviceId) &&
            EqualityComparer<string>.Default.Equals(Status, other.Status) && EqualityComparer<DateTimeOffset>.Default.Equals(TimeStampUTC, other.TimeStampUTC);

    /// <summary>
    /// The copy constructor
    /// </summary>
    /// <param name="original">The original to copy from</param>
    private ControlStatusCallbackRequest(ControlStatusCallbackRequest original)
    {
        // Every field must be copied here, since the compiler uses this constructor for
        // with-expressions.
        ControlId = original.ControlId;
        DeviceId = original.DeviceId;
        Status = original.Status;
        TimeStampUTC = original.TimeStampUTC;
    }
}
