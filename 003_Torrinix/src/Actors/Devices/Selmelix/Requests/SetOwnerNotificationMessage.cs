/*
 * A sealed record that pairs a SetOwner request with its response and a target actor id, built
 * either from those parts or from a JSON or XML element. It holds no state of its own. JSON
 * writing, member printing, hashing and equality all pass through to NotificationMessage. What it
 * adds is the XML wrapper element, the RequestType tag and its own type name in ToString.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Concrete type <see cref="SetOwnerNotificationMessage"/>.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetOwnerNotificationMessage")]
public sealed record SetOwnerNotificationMessage
    : NotificationMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(SetOwnerNotificationMessage);

    /// <inheritdoc/>
    public SetOwnerNotificationMessage(ISetOwnerRequestMessage request, IResponseMessage response, Guid targetActorId)
       : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// The whole element goes to the base, which reads every field, since this record declares none
    /// to parse.
    /// </summary>
    internal SetOwnerNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// The caller must supply the prefix and namespace manager already resolved; no defaults are
    /// applied here.
    /// </summary>
    internal SetOwnerNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter? writer)
    {
        await writer!.WriteStartElementAsync(default, "SetOwnerNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written straight after the start tag and before any child element, or
        // XmlWriter rejects them.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer!.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SetOwner";

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SetOwnerNotificationMessage");
        builder.Append(" { ");
        // For example, "SetOwnerNotificationMessage { a = 1 }" when members print, else
        // "SetOwnerNotificationMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(SetOwnerNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// The copy constructor used by with-expressions; it is private because the record is sealed.
    /// </summary>
    private SetOwnerNotificationMessage(SetOwnerNotificationMessage original) : base(original)
    {
    }
}
