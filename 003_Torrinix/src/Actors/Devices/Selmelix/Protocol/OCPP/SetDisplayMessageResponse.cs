/*
 * Carries the single status a set display message request is answered with. The record is read
 * from JSON or XML and written back as a status property or as a SetDisplayMessageResponse element
 * in the urn:ieee:std:2030.5:ns namespace, following the same read and write pattern as the other
 * protocol records.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetDisplayMessageResponse")]
public sealed record SetDisplayMessageResponse : ISetDisplayMessageResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public SetDisplayMessageResponse(
        DisplayMessageStatus status)
    {
        Status = status;
    }

    /// <summary>
    /// Reads the status enum from the "status" property of the given object.
    /// </summary>
    internal SetDisplayMessageResponse(JsonElement json)
    {
        Status = json.GetDisplayMessageStatus("status");
    }

    /// <summary>
    /// Unlike EventData, a null defaultPrefix is replaced by an empty string here rather than by
    /// "ns".
    /// </summary>
    internal SetDisplayMessageResponse(
        XmlElement xmlElement,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        // Status is read with defaultPrefix, which the namespace manager maps to the element's
        // namespace for the lookup.
        Status = xmlElement.GetDisplayMessageStatusFromElement("status", defaultPrefix ?? "", nsmgr);
    }

    /// <summary>
    /// Writes only the status property, so the caller must open and close the surrounding JSON
    /// object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Writes the start element, the attributes, the child elements and the end element in that
    /// order, because XmlWriter needs attributes before child content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(SetDisplayMessageResponse), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a completed ValueTask because the response has no attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No Attributes
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }

    [JsonPropertyName("status")]
    [XmlElement("status")]
    public DisplayMessageStatus Status { get; init; }

    /// <summary>
    /// Produces text such as "SetDisplayMessageResponse { Status = Accepted }", formatting the
    /// status through its enum name.
    /// </summary>
    public override string ToString()
    {
        var result = new StringBuilder();
        result.Append(nameof(SetDisplayMessageResponse));
        result.Append(" { ");
        if (PrintMembers(result))
        {
            result.Append(' ');
        }
        result.Append('}');
        return result.ToString();
    }

    /// <summary>
    /// Checks the stack depth before appending, as EventData does, and always returns true.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(nameof(Status));
        builder.Append(" = ");
        builder.Append(Status.ToString());
        return true;
    }
}
