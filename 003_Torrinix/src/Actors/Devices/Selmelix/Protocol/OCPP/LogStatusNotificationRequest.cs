/*
 * Immutable record for a log status notification that carries a 64-bit request id and an
 * UploadLogStatus. Like LogParametersType, it is read from JSON or XML through internal
 * constructors and written with ToJson or ToXmlAsync. ToXmlAsync wraps the fields in a
 * LogStatusNotificationRequest element in the urn:ieee:std:2030.5:ns namespace. Both fields are
 * read with Get lookups, unlike the optional timestamps of LogParametersType, which use TryGet.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

#pragma warning disable CS0105 // using statements that are shadowed by a global using
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
#pragma warning restore CS0105 // using statements that are shadowed by a global using


/// <summary>
/// CS Log Status
/// </summary>
[XmlType("LogStatusNotificationRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record LogStatusNotificationRequest : ILogStatusNotificationRequest, IGraphSerializable
{
    /// <summary>
    /// Neither parameter is optional, and the same holds in both internal constructors.
    /// </summary>
    public LogStatusNotificationRequest(long requestId, UploadLogStatus status)
    {
        RequestId = requestId;
        Status = status;
    }

    /// <summary>
    /// requestId is read as an Int64 and status through the UploadLogStatus JSON reader, using the
    /// same property names that ToJson writes.
    /// </summary>
    internal LogStatusNotificationRequest(JsonElement json)
    {
        RequestId = json.GetInt64("requestId");
        Status = json.GetUploadLogStatus("status");
    }

    /// <summary>
    /// Both the requestId and the status lookups use defaultPrefix.
    /// </summary>
    internal LogStatusNotificationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        RequestId = xmlElement.GetInt64FromElement("requestId", defaultPrefix, nsmgr);
        Status = xmlElement.GetUploadLogStatusFromElement("status", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Copy constructor used by with-expressions; any field added to the record must also be copied
    /// here.
    /// </summary>
    private LogStatusNotificationRequest(LogStatusNotificationRequest original)
    {
        RequestId = original.RequestId;
        Status = original.Status;
    }

    [JsonPropertyName("requestId")]
    [XmlElement("requestId")]
    public long RequestId { get; init; }

    [JsonPropertyName("status")]
    [XmlElement("status")]
    public UploadLogStatus Status { get; init; }

    /// <summary>
    /// The status enum is written through WriteStringEnum, and, as in LogParametersType, no object
    /// start or end is written.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteInt64("requestId", RequestId);
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// The element name and namespace must stay in step with the XmlType attribute on the record.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "LogStatusNotificationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// There are no XML attributes, so this returns an already-completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// requestId is written before status, the same order in which the XML constructor reads them.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteInt64ToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }
}
