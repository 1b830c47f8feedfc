/*
 * A notification record for the remove-from-role request, built either from a request, its
 * response and a target actor id, or parsed back from JSON or XML through the base constructors.
 * It adds no fields. Serialization, printing, hashing and equality all defer to
 * NotificationMessage. This type supplies only its XML element name, its namespace and the fixed
 * request-type string.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleNotificationMessage")]
public sealed record RemoveFromRoleNotificationMessage : NotificationMessage, IEquatable<RemoveFromRoleNotificationMessage>
{
    /// <summary>
    /// Returning this exact type lets record equality tell this message apart from another
    /// notification type with equal base members.
    /// </summary>
    protected override Type EqualityContract => typeof(RemoveFromRoleNotificationMessage);

    public RemoveFromRoleNotificationMessage(IRemoveFromRoleRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {

    }

    internal RemoveFromRoleNotificationMessage(JsonElement json)
        : base(json)
    {

    }

    internal RemoveFromRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveFromRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes are written before any child element because XmlWriter cannot add attributes
        // to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Companies/Support/Requests/RemoveFromRole";

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append("RemoveFromRoleNotificationMessage");
        builder.Append(" { ");

        // The space is added only when members were printed, so an empty member list still yields
        // "RemoveFromRoleNotificationMessage { }".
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

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(RemoveFromRoleNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
