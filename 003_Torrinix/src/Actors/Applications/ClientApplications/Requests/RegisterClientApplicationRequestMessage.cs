/*
 * Defines the request message that asks an actor, identified by a Guid, to register a client
 * application. It carries only what GrainRequestMessage holds, and adds a fixed type tag, an XML
 * form, a text form and the notification it turns into. Every constructor, including the JSON and
 * XML readers, hands straight to the base, so all field handling lives there.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Requests;
using Torrinix.Configuration;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

/// <summary>
/// The type name and namespace here must match what ToXmlAsync writes, or XmlSerializer and the
/// hand-written writer would disagree on the element.
/// </summary>
[System.Xml.Serialization.XmlType(TypeName = "RegisterClientApplicationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RegisterClientApplicationRequestMessage : GrainRequestMessage, IRegisterClientApplicationRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(RegisterClientApplicationRequestMessage);

    /// <inheritdoc />
    public RegisterClientApplicationRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default)
        : base(correlation, actorId, source) { }

    /// <inheritdoc />
    internal RegisterClientApplicationRequestMessage(JsonElement json) : base(json) { }

    /// <inheritdoc />
    internal RegisterClientApplicationRequestMessage(XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The record adds no members of its own, so the base writes the whole JSON body.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Passing the default prefix lets the writer choose one for the namespace. Attributes must
        // be written next, because XmlWriter does not accept attributes after child content.
        await writer.WriteStartElementAsync(default, nameof(RegisterClientApplicationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed tag serialized as _t in both JSON and XML; it is the same for every instance.
    /// </summary>
    [JsonPropertyName("_t")]
    [System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/Applications/ClientApplications/Requests/RegisterClientApplication";

    /// <inheritdoc />
    protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, Guid targetActorId)
        => new RegisterClientApplicationNotificationMessage(this, response, targetActorId);

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "RegisterClientApplicationRequestMessage { ... }" when PrintMembers writes
        // something, and "RegisterClientApplicationRequestMessage { }" when it returns false.
        var builder = new StringBuilder();
        builder.Append(nameof(RegisterClientApplicationRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RegisterClientApplicationRequestMessage? other)
        => (object)this == other || base.Equals(other);

    /// <inheritdoc />
    private RegisterClientApplicationRequestMessage(RegisterClientApplicationRequestMessage original) : base(original) { }
}
