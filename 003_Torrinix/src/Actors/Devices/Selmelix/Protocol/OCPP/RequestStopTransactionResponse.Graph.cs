/*
 * Carries the single status of a stop-transaction response and converts it to and from JSON and
 * XML. It is built from a status, a JsonElement, or an XmlElement. ToJson writes only the status
 * property into an object the caller has opened. ToXmlAsync wraps a status child in a
 * RequestStopTransactionResponse element in the urn:ieee:std:2030.5:ns namespace.
 */
using Torrinix.Graph;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="RequestStopTransactionResponse")]
public sealed record RequestStopTransactionResponse : IRequestStopTransactionResponse, IGraphSerializable
{
    public RequestStopTransactionResponse(RequestStartStopStatus status)
    {
        Status = status;
    }

    internal RequestStopTransactionResponse(JsonElement json)
    {
        Status = RequestStartStopStatusJsonSerializer.GetRequestStartStopStatus(json, "status");
    }

    internal RequestStopTransactionResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Status = RequestStartStopStatusXmlSerializer.GetRequestStartStopStatusFromElement(xmlElement, "status", "", nsmgr);
    }

    [JsonPropertyName("status")]
    [System.Xml.Serialization.XmlElementAttribute("status")]
    public RequestStartStopStatus Status { get; init; }

    /// <summary>
    /// Status is required, so it goes through the plain writer, and the caller must already be
    /// inside a JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Attributes must come before the child element while the start tag is still open; this type
    /// writes none.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RequestStopTransactionResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
        await writer.WriteStringEnumToElementAsync<RequestStartStopStatus>("status", null, null, Status).ConfigureAwait(false);
    }
}
