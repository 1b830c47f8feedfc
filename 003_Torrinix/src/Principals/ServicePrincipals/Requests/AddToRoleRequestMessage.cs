/*
 * Defines a sealed request record that carries an IRoleRequest for an actor id. It is built from
 * those values, or from a JSON or XML element: the "request" property is read here and the rest of
 * the element goes to the base. ToJson and ToXmlAsync wrap the base writers, and the fixed Type
 * string tags the message. ToNotification pairs the request with a response to build an
 * AddToRoleNotificationMessage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Xml = System.Xml;

namespace Torrinix.Principals.ServicePrincipals.Requests;

#nullable enable

/// <summary>
/// Represents a request message to add to a role.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(AddToRoleRequestMessage))]
public sealed record AddToRoleRequestMessage
    : RequestMessage<IRoleRequest>,
    IAddToRoleRequestMessage
{
    /// <inheritdoc/>
    protected sealed override Type EqualityContract => typeof(AddToRoleRequestMessage);

    /// <inheritdoc/>
    public AddToRoleRequestMessage(
        IMessage correlation,
        Guid actorId,
        IRoleRequest request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <inheritdoc/>
    internal AddToRoleRequestMessage(System.Text.Json.JsonElement json)
        : base(
            json.GetRoleRequest("request"),
            json)
    {
    }

    /// <inheritdoc/>
    internal AddToRoleRequestMessage(
        Xml.XmlElement xmlElement,
        string defaultPrefix,
        Xml.XmlNamespaceManager nsmgr)
        : base(
            xmlElement.GetRoleRequestFromElement("request", defaultPrefix: "", nsmgr: nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Writes no JSON properties of its own, so any field added to this record would need
        // writing here too.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(Xml.XmlWriter writer)
    {
        // A null prefix with a namespace lets the writer choose or reuse a prefix. Because the
        // name comes from nameof, renaming the type changes the XML element name.
        await writer
            .WriteStartElementAsync(
                null,
                nameof(AddToRoleRequestMessage),
                "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must come straight after the start element and before any child content, or
        // XmlWriter throws.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [XmlElement("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type
        => "Principals/ServicePrincipals/Requests/AddToRole";
    /// <inheritdoc/>
    protected internal sealed override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddToRoleNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append(nameof(AddToRoleRequestMessage));
        builder.Append(" { ");
        // If members were printed, a space goes before the closing brace; if none were, the result
        // is "AddToRoleRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
    => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddToRoleRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor that records use for with-expressions; it can be private because the record
    /// is sealed.
    /// </summary>
    private AddToRoleRequestMessage(AddToRoleRequestMessage original)
        : base(original)
    {
    }
}

#nullable restore
