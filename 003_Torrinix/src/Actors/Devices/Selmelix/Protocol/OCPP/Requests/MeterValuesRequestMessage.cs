using System;
using Torrinix.Actors.Requests;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using Torrinix.Messaging;
using Torrinix.Graph;
using System.Xml.Serialization;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <inheritdoc cref="IMeterValuesRequestMessage" />
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="MeterValuesRequestMessage")]
public sealed record MeterValuesRequestMessage: GrainRequestMessage<IMeterValuesRequest>, IMeterValuesRequestMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(MeterValuesRequestMessage);

    /// <summary>
    ///   Initializes a new instance of <see cref="MeterValuesRequestMessage"/>.
    /// </summary>
    /// <param name="correlation">The correlation</param>
    /// <param name="actorId">The actor ID</param>
    /// <param name="request">The request</param>
    /// <param name="source">Optional request source of the message</param>
    public MeterValuesRequestMessage(IMessage correlation, Guid actorId, IMeterValuesRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    ///   Initializes a new instance of <see cref="MeterValuesRequestMessage"/>.
    /// </summary>
    /// <param name="json">The json element</param>
    internal MeterValuesRequestMessage(JsonElement json) : base(json.GetMeterValuesRequest("request"), json)
    {
    }

    /// <summary>
    /// As in the notification type, the inner "request" child is read with an empty prefix. The
    /// caller's defaultPrefix and nsmgr are used only by the base class for the envelope.
    /// </summary>
    internal MeterValuesRequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement.GetMeterValuesRequestFromElement("request", string.Empty, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    ///   Writes the json
    /// </summary>
    /// <param name="writer"></param>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    ///   Writes the xml
    /// </summary>
    /// <param name="writer"></param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The literal name and namespace here must stay aligned with the XmlType attribute on this
        // record.
        await writer.WriteStartElementAsync(null, "MeterValuesRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are emitted before child elements, as XmlWriter requires.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    ///   Gets the type.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Wraps this request together with its response into a notification addressed to
        // targetActorId. Each request type pairs with its own notification type.
        return new MeterValuesNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // The record ToString is rebuilt by hand so the output uses this type name. A separating
        // space is added only when PrintMembers reports that it wrote something.
        var builder = new System.Text.StringBuilder();
        builder.Append("MeterValuesRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);
}
