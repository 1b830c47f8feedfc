/*
 * A sealed request record that carries an IB2CUserDefinition payload for adding a B2C user,
 * together with a correlation message, an actor id and an optional source. The JSON and XML
 * constructors first read the payload from a child named "request". They then pass it, together
 * with the whole element, to RequestMessage for the shared fields. ToNotification pairs this
 * request with a response in an AddB2CUserNotificationMessage, whose RequestType matches this Type
 * string.
 */
#nullable enable
using System;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents the Microsoft Service Principal adding an new B2C user
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddB2CUserRequestMessage")]
public sealed record AddB2CUserRequestMessage : RequestMessage<IB2CUserDefinition>
    , IAddB2CUserRequestMessage
{
    /// <summary>
    /// This keeps this request from comparing equal to a base RequestMessage, or to a sibling
    /// request type, that holds the same values.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AddB2CUserRequestMessage);

    public AddB2CUserRequestMessage(IMessage correlation, Guid actorId, IB2CUserDefinition request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    #region Serialize and Deserialize

    /// <summary>
    /// The payload is read inside the base-call argument list because the base constructor takes it
    /// as a parameter, so it has to exist before the base constructor runs.
    /// </summary>
    internal AddB2CUserRequestMessage(JsonElement json)
        : base(json.GetB2CUserDefinition("request"), json)
    {
    }

    /// <summary>
    /// The "request" child is looked up with defaultPrefix, and the base also gets defaultPrefix.
    /// </summary>
    internal AddB2CUserRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetB2CUserDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// This type adds no fields of its own, so its JSON output is exactly what RequestMessage
    /// writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must stay in step with the XmlType attribute. Attributes
        // are written before elements because XmlWriter cannot add attributes after child content.
        await writer.WriteStartElementAsync(default, "AddB2CUserRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// This constant identifies the message kind under "_t", and AddB2CUserNotificationMessage
    /// reports the same string as RequestType.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get => "Principals/ServicePrincipals/Requests/AddB2CUser"; }

    #endregion

    #region Notifications

    /// <summary>
    /// This passes itself as the IAddB2CUserRequestMessage the notification constructor expects,
    /// together with the caller's response and targetActorId.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new AddB2CUserNotificationMessage(this, response, targetActorId);
    }

    #endregion

    #region ToString

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AddB2CUserRequestMessage");
        builder.Append(" { ");
        // This appends the separating space only if PrintMembers wrote at least one member, so an
        // empty record prints as "AddB2CUserRequestMessage { }".
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    #endregion

    #region Equality

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Identical references return at once. Otherwise the base record's equality decides, since
    /// this type holds no extra state.
    /// </summary>
    public bool Equals(AddB2CUserRequestMessage? other)
        => (object)this == other || base.Equals(other);

    #endregion
}
