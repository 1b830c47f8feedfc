/*
 * A sealed record that carries a firmware status notification request, its response and the actor
 * it is addressed to, as a notification message. It can be built from a live request message,
 * whose inner Request is passed on alongside it. It can also be read back from JSON or XML through
 * the internal constructors that the serializer extension classes call. JSON writing is left to
 * the base type, while XML output wraps the base type's attributes and elements in a root element
 * named after this record.
 */
using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// Notification type for Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests.IFirmwareStatusNotificationRequestMessage
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="FirmwareStatusNotificationNotificationMessage")]
public sealed record FirmwareStatusNotificationNotificationMessage: NotificationMessage<IFirmwareStatusNotificationRequest>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(FirmwareStatusNotificationNotificationMessage);

    /// <summary>
    ///   Initializes a new instance of <see cref="FirmwareStatusNotificationNotificationMessage"/>.
    /// </summary>
    /// <param name="request">The request</param>
    /// <param name="response">The response</param>
    /// <param name="targetActorId">The target actor ID</param>
    public FirmwareStatusNotificationNotificationMessage(IFirmwareStatusNotificationRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, request.Request, response, targetActorId)
    {
    }

    /// <summary>
    ///   Initializes a new instance of <see cref="FirmwareStatusNotificationNotificationMessage"/>.
    /// </summary>
    /// <param name="json">The json element</param>
    internal FirmwareStatusNotificationNotificationMessage(JsonElement json) : base(json.GetFirmwareStatusNotificationRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested request is read from the "request" child with an empty prefix rather than
    /// defaultPrefix, although the namespace manager is shared; defaultPrefix goes only to the base
    /// constructor.
    /// </summary>
    internal FirmwareStatusNotificationNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement.GetFirmwareStatusNotificationRequestFromElement("request", string.Empty, nsmgr), xmlElement, defaultPrefix, nsmgr)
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
        // The root name and namespace match the XmlType attribute, and attributes are written
        // before child elements because XmlWriter accepts attributes only while the start tag is
        // still open.
        await writer.WriteStartElementAsync(null, "FirmwareStatusNotificationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    ///   Gets the requestType.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/FirmwareStatusNotification";

    /// <inheritdoc/>
    public override string ToString()
    {
        // When PrintMembers returns false the result is exactly
        // "FirmwareStatusNotificationNotificationMessage { }". When it returns true, the members
        // are followed by a single space and then the closing brace.
        var builder = new System.Text.StringBuilder();
        builder.Append("FirmwareStatusNotificationNotificationMessage");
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
