using Torrinix.Messaging;
using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Groups.Requests;

/// <summary>
/// Notification that a member has been added to a group.
/// Sent to the identified member in an AddUserMember request.
/// </summary>
/// <param name="request">The request message to add a member.</param>
/// <param name="response">The response message containing the result of the request.</param>
/// <param name="targetActorId">The unique identifier of the targeted actor.</param>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUserMemberNotificationMessage")]
public sealed record AddUserMemberNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AddUserMemberNotificationMessage"/> class.
    /// </summary>
    public AddUserMemberNotificationMessage(IAddUserMemberRequestMessage request,
        IResponseMessage response,
        Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// The notification adds no state, so the JSON form holds only the base fields.
    /// </summary>
    internal AddUserMemberNotificationMessage(JsonElement json) : base(json) { }
    /// <summary>
    /// The caller supplies the prefix and namespace manager, which the public helpers default to
    /// "ns" and the 2030.5 namespace.
    /// </summary>
    internal AddUserMemberNotificationMessage(XmlElement xmlElement, 
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType attribute, or readers will not find the
        // notification.
        await writer.WriteStartElementAsync(null,
            "AddUserMemberNotificationMessage", 
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must precede child elements, since XmlWriter cannot add them after content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // All child elements come from the base record, because this type declares no fields.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element so that later output is not nested inside it.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The fully qualified type of the message serialized using the '/' character as
    /// a namespace identifier and not including the version number
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/Groups/Requests/AddUserMember";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Same record ToString format as the other messages, with the type name written as a
        // literal.
        var sb = new System.Text.StringBuilder();
        sb.Append("AddUserMemberNotificationMessage");
        sb.Append(" { ");
        // The trailing space is added only if members were printed.
        if (PrintMembers(sb)) { sb.Append(' '); }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(AddUserMemberNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}
