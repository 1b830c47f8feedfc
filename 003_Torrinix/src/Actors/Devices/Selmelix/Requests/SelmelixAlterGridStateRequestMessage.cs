using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     A request to set the grid state on a device.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixAlterGridStateRequestMessage")]
public sealed record SelmelixAlterGridStateRequestMessage : DeviceRequestMessage<ISelmelixAlterGridStateRequest>,
    ISelmelixAlterGridStateRequestMessage
{
    /// <summary>
    /// Records compare this type first, so a notification or another request type with equal base
    /// members is never equal to this message.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixAlterGridStateRequestMessage);

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelmelixAlterGridStateRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The message being correlated to.</param>
    /// <param name="actorId">The actor that is making the request.</param>
    /// <param name="request">The request to alter the grid state on the device.</param>
    /// <param name="source">(Optional) the source of the request.</param>
    public SelmelixAlterGridStateRequestMessage(
        IMessage correlation,
        Guid actorId,
        ISelmelixAlterGridStateRequest request,
        RequestSource? source = null
    ) : base(
        correlation,
        actorId,
        request,
        source
    )
    {
    }

    /// <summary>
    /// The nested request is read from the "request" property before the base reads the shared
    /// members from the same JSON object.
    /// </summary>
    internal SelmelixAlterGridStateRequestMessage(JsonElement json) : base(
        json.GetSelmelixAlterGridStateRequest("request"),
        json
    )
    {
    }

    /// <summary>
    /// The nested request is read with the caller's prefix, so the request element is looked up
    /// under the same prefix as the message's own members.
    /// </summary>
    internal SelmelixAlterGridStateRequestMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    ) : base(
        xmlElement.GetSelmelixAlterGridStateRequestFromElement(
            "request",
            defaultPrefix,
            nsmgr
        ),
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
        // The element name and namespace here must match the XmlType attribute and the type tag,
        // or a reader keyed on them will not find this message.
        await writer
            .WriteStartElementAsync(
                null,
                "SelmelixAlterGridStateRequestMessage",
                "urn:ieee:std:2030.5:ns"
            )
            .ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter rejects an
        // attribute once element content has started.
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
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get; } =
        "Actors/Devices/Selmelix/Requests/SelmelixAlterGridState";

    /// <summary>
    ///     Converts make a <see cref="NotificationMessage"/> for this request.
    /// </summary>
    /// <param name="response">The response being translated to a notification.</param>
    /// <param name="targetActorId">The target of the notification.</param>
    /// <returns>The notification message.</returns>
    protected internal override NotificationMessage ToNotification(
        IResponseMessage response,
        Guid targetActorId
    ) =>
        new SelmelixAlterGridStateNotificationMessage(
            this,
            response,
            targetActorId
        );

    /// <inheritdoc />
    public override string ToString()
    {
        // Mirrors the record's generated ToString format, "Name { members }", with a space before
        // the closing brace only when members were printed.
        StringBuilder builder =
            new StringBuilder();
        builder.Append(value: "SelmelixAlterGridStateRequestMessage");
        builder.Append(value: " { ");
        if (PrintMembers(builder: builder))
        {
            builder.Append(value: ' ');
        }

        builder.Append(value: '}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(
        StringBuilder builder
    ) =>
        base.PrintMembers(builder: builder);

    /// <inheritdoc />
    public override int GetHashCode() =>
        base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(
        SelmelixAlterGridStateRequestMessage? other
    ) =>
        ReferenceEquals(
            objA: this,
            objB: other
        ) ||
        base.Equals(other: other);

    /// <summary>
    /// Copy constructor used by record "with" expressions; it keeps the type sealed while
    /// delegating field copying to the base.
    /// </summary>
    private SelmelixAlterGridStateRequestMessage(
        SelmelixAlterGridStateRequestMessage original
    ) : base(original: original)
    {
    }
}
