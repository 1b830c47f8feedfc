using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Notification sent back after a grid state request is answered; its request type tag matches the
/// request's "_t" value so the two can be paired.
/// </summary>
[XmlType(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "SelmelixAlterGridStateNotificationMessage"
)]
public sealed record SelmelixAlterGridStateNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Keeps equality to instances of exactly this type, so a notification for another request
    /// never compares equal.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixAlterGridStateNotificationMessage);

    /// <summary>
    /// Built from the originating request and its response, addressed to the target actor.
    /// </summary>
    public SelmelixAlterGridStateNotificationMessage(
        ISelmelixAlterGridStateRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    ) : base(
        request,
        response,
        targetActorId
    )
    {
    }

    internal SelmelixAlterGridStateNotificationMessage(
        JsonElement json
    ) : base(json)
    {
    }

    internal SelmelixAlterGridStateNotificationMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    ) : base(
        xmlElement,
        defaultPrefix,
        nsmgr
    )
    {
    }

    /// <summary>
    ///     Writes the domain model to the writer.
    /// </summary>
    /// <param name="writer">The writer to serialize the model.</param>
    public override void ToJson(Utf8JsonWriter writer) =>
        base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute so readers can map the
        // element back to this type.
        await writer
            .WriteStartElementAsync(
                null,
                "SelmelixAlterGridStateNotificationMessage",
                "urn:ieee:std:2030.5:ns"
            )
            .ConfigureAwait(false);
        // Attributes go first because XmlWriter does not allow them after child content has been
        // written.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        await writer
            .WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    ///     Gets the unique string type identifier associated with the domain model.  Consumed by the
    ///     serialization process to add a type to the domain object that can be used to trigger the
    ///     deserialization of the document.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType { get; } =
        "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState";

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "SelmelixAlterGridStateNotificationMessage { members }", leaving out the trailing
        // space when there are no members.
        var builder = new StringBuilder();
        builder.Append("SelmelixAlterGridStateNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixAlterGridStateNotificationMessage? other) =>
        ReferenceEquals(this, other) ||
        base.Equals(other);

    /// <summary>
    /// Copy constructor for record "with" expressions.
    /// </summary>
    private SelmelixAlterGridStateNotificationMessage(
        SelmelixAlterGridStateNotificationMessage original
    ) : base(original)
    {
    }
}
