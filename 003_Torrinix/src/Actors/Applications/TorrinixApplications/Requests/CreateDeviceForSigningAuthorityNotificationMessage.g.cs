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
/// The Notification message compatibile type for CreateDeviceForSigningAuthorityNotificationMessage.
/// </summary>
/// <seealso cref="Torrinix.Messaging.NotificationMessage"/>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(CreateDeviceForSigningAuthorityNotificationMessage))]
public sealed record CreateDeviceForSigningAuthorityNotificationMessage : NotificationMessage
{
    protected override Type EqualityContract => typeof(CreateDeviceForSigningAuthorityNotificationMessage);

    public CreateDeviceForSigningAuthorityNotificationMessage(ICreateDeviceForSigningAuthorityRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base((IRequestMessage) request, response, targetActorId)
    {
    }

    // JSON deserialization constructor. Must be present in all messages.
    internal CreateDeviceForSigningAuthorityNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    // XML deserialization constructor. Must be present in all messages.
    internal CreateDeviceForSigningAuthorityNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(CreateDeviceForSigningAuthorityNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority";

    // override object.ToString.
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("CreateDeviceForSigningAuthorityNotificationMessage");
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

    public bool Equals(CreateDeviceForSigningAuthorityNotificationMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }

    private CreateDeviceForSigningAuthorityNotificationMessage(CreateDeviceForSigningAuthorityNotificationMessage original)
        : base(original)
    {
    }
}
