/*
 * Wraps a set-display-message request, an optional response and a target actor id as a
 * notification record. NotificationMessage handles storage, JSON members, XML content, printing,
 * hashing and equality. This record adds only its own XML wrapper element name, a distinct
 * EqualityContract, and a fixed RequestType string serialized as "_rt".
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType(TypeName = "SetDisplayMessageNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetDisplayMessageNotificationMessage : NotificationMessage, IEquatable<SetDisplayMessageNotificationMessage>
{
    /// <summary>
    /// Gives this record its own type identity for record equality, separate from other
    /// NotificationMessage records that hold the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(SetDisplayMessageNotificationMessage);

    /// <summary>
    /// Requires an ISetDisplayMessageRequestMessage for the request and then passes all three
    /// values unchanged to the base constructor.
    /// </summary>
    public SetDisplayMessageNotificationMessage(ISetDisplayMessageRequestMessage request, IResponseMessage? response, Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    internal SetDisplayMessageNotificationMessage(JsonElement json)
        : base(json)
    { }

    internal SetDisplayMessageNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SetDisplayMessageNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // These calls resolve to the inherited attribute and element writers, because this record
        // declares neither of them.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType
    {
        get
        {
            // Returns the same constant for every instance, whatever request was passed in.
            return "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetDisplayMessage";
        }
    }

    /// <summary>
    /// Prints the contents of this object to a string.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();

        sb.Append("SetDisplayMessageNotificationMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');

        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The record adds no members of its own, so equality reduces to the reference shortcut or the
    /// base comparison.
    /// </summary>
    public bool Equals(SetDisplayMessageNotificationMessage? other)
    {
        return (ReferenceEquals(this, other) || base.Equals(other));
    }

    private SetDisplayMessageNotificationMessage(SetDisplayMessageNotificationMessage original)
        : base(original)
    { }
}
