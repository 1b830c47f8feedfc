/*
 * Request record asking the actor identified by actorId for device details, carrying an
 * IDeviceDetailsRequest payload on top of GrainRequestMessage. It can be built directly or rebuilt
 * from JSON or XML. When rebuilt, the payload is read from the "request" member before the base
 * constructor consumes the rest. When a response arrives, ToNotification turns it into the
 * matching DeviceDetailsNotificationMessage.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceDetailsRequestMessage")]
public sealed record DeviceDetailsRequestMessage : GrainRequestMessage<IDeviceDetailsRequest>, IDeviceDetailsRequestMessage
{
    protected override Type EqualityContract => typeof(DeviceDetailsRequestMessage);

    public DeviceDetailsRequestMessage(IMessage correlation, Guid actorId, IDeviceDetailsRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The payload is extracted first because it is an argument to the base constructor, which runs
    /// before this body.
    /// </summary>
    internal DeviceDetailsRequestMessage(JsonElement json) : base(json.GetDeviceDetailsRequest("request"), json)
    {
    }

    /// <summary>
    /// The nested request is read with an empty prefix rather than defaultPrefix, but it shares the
    /// caller's namespace manager.
    /// </summary>
    internal DeviceDetailsRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement.GetDeviceDetailsRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "DeviceDetailsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/DeviceDetails";

    /// <summary>
    /// This record implements IDeviceDetailsRequestMessage, so it can be handed straight to the
    /// notification constructor together with the response.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new DeviceDetailsNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Produces "DeviceDetailsRequestMessage { ... }" in record style. If PrintMembers reports that
    /// nothing was written, the result is "DeviceDetailsRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(DeviceDetailsRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    public override int GetHashCode() =>
        base.GetHashCode();

    // ReSharper disable once RedundantOverriddenMember
    public bool Equals(DeviceDetailsRequestMessage other) =>
        ReferenceEquals(this, other) || base.Equals(other);
}
