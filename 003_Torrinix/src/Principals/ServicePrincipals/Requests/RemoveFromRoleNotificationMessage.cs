namespace Torrinix.Principals.ServicePrincipals.Requests;

using System;
using System.Xml;
using Torrinix.Messaging;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json.Serialization;

/// <summary>
/// A notification message that removes the target from a role
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleNotificationMessage")]
public sealed record RemoveFromRoleNotificationMessage : NotificationMessage
{
    /// <inheritdoc/>
    protected override sealed System.Type EqualityContract => typeof(RemoveFromRoleNotificationMessage);

    /// <summary>
    /// Constructs a notification message for this request message type
    /// </summary>
    /// <param name="request">The underlying request that generated this notification</param>
    /// <param name="response">The underlying response to the request corresponding to the notification</param>
    /// <param name="targetActorId">Specifies what actor is expected to receive this message</param>
    public RemoveFromRoleNotificationMessage(IRemoveFromRoleRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    /// <summary>
    /// Interprets a <see cref="JsonElement"/> as a <see cref="RemoveFromRoleNotificationMessage"/>.
    /// </summary>
    /// <param name="json"></param>
    internal RemoveFromRoleNotificationMessage(JsonElement json)
        : base(json)
    { }

    /// <summary>
    /// Converts a <see cref="XmlElement"/> to a <see cref="RemoveFromRoleNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element to be interpreted as a <see cref="RemoveFromRoleNotificationMessage"/>.</param>
    /// <param name="defaultPrefix">Specifies a default XML namespace prefix to be applied when serializing the notification message.</param>
    /// <param name="nsmgr">Specifies a <see cref="XmlNamespaceManager"/>. Must not be <see langword="null"/>.</param>
    internal RemoveFromRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no JSON members of its own, so the base writer produces the whole object,
        // including the "_rt" request type that identifies this message kind when it is read back.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record, or XML
        // written here will not be recognised as this type when it is read back.
        await writer.WriteStartElementAsync(default, "RemoveFromRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements because an XmlWriter only accepts
        // attributes while the start tag is still open.
        await base.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/ServicePrincipals/Requests/RemoveFromRole";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Rebuilds the record's default text form so that it names this derived type rather than
        // the base type, for example "RemoveFromRoleNotificationMessage { ... }".
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(RemoveFromRoleNotificationMessage));
        builder.Append(" { ");
        // The trailing space is added only when members were printed, so an empty member list
        // gives "RemoveFromRoleNotificationMessage { }" rather than two spaces.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // There are no extra members here, so only the base members are printed, and its result
        // decides whether a separating space follows.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Determines whether the <paramref name="other"/> instance is equal to this instance.
    /// </summary>
    /// <param name="other">The object to test.</param>
    /// <returns><see langword="true"/> if the objects are equal, <see langword="false"/> otherwise.</returns>
    /// <remarks>Two notification messages are equal if their property values are all equal and there exist equal payloads.</remarks>
    public bool Equals(RemoveFromRoleNotificationMessage? other) => object.ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy copy constructor.
    /// </summary>
    /// <param name="original">The original instance to copy from.</param>
    private RemoveFromRoleNotificationMessage(RemoveFromRoleNotificationMessage original)
        : base(original)
    { }
}
