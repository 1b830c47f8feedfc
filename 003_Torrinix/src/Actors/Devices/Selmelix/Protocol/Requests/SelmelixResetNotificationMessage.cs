/*
 * Sealed record for the notification that pairs a reset request with its response and a target
 * actor id. All state and most serialization live in the NotificationMessage base. This type adds
 * only its own XML element name, its request-type string and record plumbing: the equality
 * contract, ToString, the hash and Equals, all of which defer to the base.
 */
using Torrinix.Messaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType(TypeName = "SelmelixResetNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixResetNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning this exact type lets base record equality treat it as different from other
    /// NotificationMessage records that hold the same data.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixResetNotificationMessage);

    public SelmelixResetNotificationMessage(
        ISelmelixResetRequestMessage request,
        IResponseMessage response,
        Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Internal, so reading from outside goes through
    /// SelmelixResetNotificationMessageJsonSerializer; the base reads every field from json.
    /// </summary>
    internal SelmelixResetNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    internal SelmelixResetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Adds no members of its own, so the JSON output is exactly what the base writes.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before child elements because an XmlWriter accepts attributes only
    /// before any content of the open element.
    /// </summary>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixResetNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Written as "_rt". The value must match SelmelixResetRequestMessage.Type so that the
    /// notification can be traced back to its request kind.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixReset";

    /// <summary>
    /// Same shape as a compiler-made record ToString: when PrintMembers prints nothing, the result
    /// is "SelmelixResetNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("SelmelixResetNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The reference check skips the base comparison when both sides are the same instance.
    /// GetHashCode above also uses only the base, which keeps hashing consistent with equality.
    /// </summary>
    public bool Equals(SelmelixResetNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

}
