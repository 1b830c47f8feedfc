/*
 * A record holding one RequestStartStopStatus that can be built directly, read from JSON or XML,
 * and written back to either. JSON uses the key "status". XML wraps a "status" child in a
 * SelmelixStartPhaseResponse element in the urn:ieee:std:2030.5:ns namespace.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;
[XmlType("SelmelixStartPhaseResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStartPhaseResponse : ISelmelixStartPhaseResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    [XmlElement("status")] [JsonPropertyName("status")]
    public RequestStartStopStatus Status { get; init; }

    public SelmelixStartPhaseResponse(RequestStartStopStatus status)
    {
        Status = status;
    }
    internal SelmelixStartPhaseResponse(JsonElement json)
    {
        // Reads the status from the "status" key, the same key ToJson writes.
        Status = json.GetRequestStartStopStatus("status");
    }

    internal SelmelixStartPhaseResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Passes an empty prefix, so defaultPrefix has no effect on this lookup.
        Status = xmlElement.GetRequestStartStopStatusFromElement("status", "", nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the property, so the caller must have an open JSON object.
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Start element, attributes, children, end, in that order, because attributes cannot follow
    /// child content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixStartPhaseResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The enum is written as text inside the "status" child element.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }
}
