/*
 * Defines a sealed request record with no payload of its own, only the correlation message, actor
 * id and optional source that the base takes. It is built from those values or from a JSON or XML
 * element passed straight to the base. Serialization wraps the base writers, and the Type string
 * tags the message. ToNotification combines this request, a response and a target actor id into a
 * RoleSynchronizationNotificationMessage.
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
/// Represents a request to synchronize roles.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(RoleSynchronizationRequestMessage))]
public sealed record RoleSynchronizationRequestMessage
    : RequestMessage,
    IRoleSynchronizationRequestMessage
{
    /// <inheritdoc/>
    protected sealed override Type EqualityContract => typeof(RoleSynchronizationRequestMessage);

    /// <inheritdoc/>
    public RoleSynchronizationRequestMessage(
        IMessage correlation,
        Guid actorId,
        RequestSource? source = null)
        : base(correlation, actorId, source)
    {
    }

    /// <inheritdoc/>
    internal RoleSynchronizationRequestMessage(System.Text.Json.JsonElement json)
    : base(json)
    {
    }

    /// <inheritdoc/>
    internal RoleSynchronizationRequestMessage(
        Xml.XmlElement xmlElement,
        string defaultPrefix,
        Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Every JSON property comes from the base; a field added to this record would need writing
        // here.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(Xml.XmlWriter writer)
    {
        // The element name comes from nameof and a null prefix lets the writer choose one, so
        // renaming the type changes the XML output.
        await writer
            .WriteStartElementAsync(
                null,
                nameof(RoleSynchronizationRequestMessage),
                "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // This must run before the element writer, since XmlWriter accepts attributes only before
        // any child content.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        // Closes the element opened at the start; without this the caller's XML stays unbalanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [XmlElement("_t")]
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    public override string Type
        => "Principals/ServicePrincipals/Requests/RoleSynchronization";
    /// <inheritdoc/>
    protected internal sealed override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new RoleSynchronizationNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append(nameof(RoleSynchronizationRequestMessage));
        builder.Append(" { ");
        // When PrintMembers writes members, a space pads them before the brace; otherwise the
        // output is "RoleSynchronizationRequestMessage { }".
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
    public bool Equals(RoleSynchronizationRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by with-expressions; it is private because the record is sealed.
    /// </summary>
    private RoleSynchronizationRequestMessage(RoleSynchronizationRequestMessage original)
        : base(original)
    {
    }
}

#nullable restore
