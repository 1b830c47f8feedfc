/*
 * Ties a SetDeviceOwner request message and its response to a target actor id as a notification.
 * NotificationMessage supplies the stored data, parsing, JSON output, printing, hashing and
 * equality. This type adds its own XML element name, its own RequestType string and its own
 * EqualityContract.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(TypeName = "SetDeviceOwnerNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetDeviceOwnerNotificationMessage : NotificationMessage, IEquatable<SetDeviceOwnerNotificationMessage>
{
    /// <summary>
    /// Returning this type rather than the base lets record comparisons that consult the contract
    /// tell this notification apart from other NotificationMessage records holding the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(SetDeviceOwnerNotificationMessage);

    public SetDeviceOwnerNotificationMessage(ISetDeviceOwnerRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {

    }

    internal SetDeviceOwnerNotificationMessage(System.Text.Json.JsonElement json) : base(json)
    {
    }

    internal SetDeviceOwnerNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer) => base.ToJson(writer);

    /// <summary>
    /// Only the element name and namespace are set here; attributes and child elements come from
    /// WriteXmlAttributesAsync and WriteXmlElementsAsync, which this type does not define, and they
    /// are called between the start and end tags.
    /// </summary>
    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SetDeviceOwnerNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed request path, written as "_rt", that names the kind of request this notification
    /// belongs to.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner";

    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("SetDeviceOwnerNotificationMessage");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(SetDeviceOwnerNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}
