#nullable enable
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// The Request message compatibile type for CreateDeviceForSigningAuthorityRequest.
/// </summary>
/// <seealso cref="Torrinix.Messaging.RequestMessage{T}" />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(CreateDeviceForSigningAuthorityRequestMessage))]
public sealed record CreateDeviceForSigningAuthorityRequestMessage : RequestMessage<ICreateDeviceForSigningAuthorityRequest>, ICreateDeviceForSigningAuthorityRequestMessage
{
    protected override Type EqualityContract => typeof(CreateDeviceForSigningAuthorityRequestMessage);

    public CreateDeviceForSigningAuthorityRequestMessage(
        IMessage correlation,
        Guid actorId,
        ICreateDeviceForSigningAuthorityRequest request,
        RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    // JSON deserialization constructor. Must be present in all messages.
    internal CreateDeviceForSigningAuthorityRequestMessage(JsonElement json)
        : base(json.GetCreateDeviceForSigningAuthorityRequest("request"), json)
    {
    }

    // XML deserialization constructor. Must be present in all messages.
    internal CreateDeviceForSigningAuthorityRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetCreateDeviceForSigningAuthorityRequestFromElement("request", string.Empty, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(CreateDeviceForSigningAuthorityRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority";

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new CreateDeviceForSigningAuthorityNotificationMessage((ICreateDeviceForSigningAuthorityRequestMessage) this, response, targetActorId);
    }

    // override object.ToString.
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("CreateDeviceForSigningAuthorityRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    // override object.GetHashCode.
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(CreateDeviceForSigningAuthorityRequestMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }

    private CreateDeviceForSigningAuthorityRequestMessage(CreateDeviceForSigningAuthorityRequestMessage original)
        : base(original)
    {
    }
}
