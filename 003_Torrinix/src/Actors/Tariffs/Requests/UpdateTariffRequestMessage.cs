/*
 * Models a request to update a tariff, addressed to an actor and correlated to an earlier message.
 * Its payload is an ITariffRequest. It is built directly, or parsed from JSON or XML, where the
 * "request" child is read first and then passed to the base along with the element. When answered,
 * ToNotification wraps it with the response into an UpdateTariffNotificationMessage.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateTariffRequestMessage")]
public sealed record UpdateTariffRequestMessage : RequestMessage<ITariffRequest>, IUpdateTariffRequestMessage
{
    /// <summary>Creates a new <c>UpdateTariffRequestMessage</c> instance.</summary>
    public UpdateTariffRequestMessage(IMessage correlation, Guid actorId, ITariffRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    #region Constructors - Json

    /// <summary>
    /// The payload is read from the "request" property before the base constructor runs, because
    /// the base receives the payload as an argument.
    /// </summary>
    internal UpdateTariffRequestMessage(JsonElement json)
        : base(json.GetTariffRequest("request"), json)
    {
    }

    #endregion

    #region Constructors - Xml

    /// <summary>
    /// The request is looked up with the caller's prefix, as the base does.
    /// </summary>
    internal UpdateTariffRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetTariffRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Serializers - Json

    public override void ToJson(Utf8JsonWriter writer) =>
        base.ToJson(writer);

    #endregion

    #region Serializers - Xml

    /// <summary>
    /// The steps run in the same order as in the notification: root, attributes, elements, close.
    /// Attributes written after child elements would make XmlWriter throw.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Start the <root> element
        await writer.WriteStartElementAsync(null, "UpdateTariffRequestMessage", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Write the namespace declarations and attributes
        // IMPORTANT: Namespace declarations MUST be written immediately after WriteStartElementAsync
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        // Write the elements
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Close the </root>
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    /// <summary>
    /// This discriminator is written as "_t". It equals the notification's RequestType, so the two
    /// strings must change together.
    /// </summary>
    [JsonPropertyName("_t"),
     XmlElement("_t")]
    public override string Type
        => "Actors/Tariffs/Requests/UpdateTariff";

    /// <summary>
    /// The base calls this to produce the notification sent to targetActorId. The notification
    /// keeps this request, so it can report what was asked.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new UpdateTariffNotificationMessage(this, response, targetActorId);

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(UpdateTariffRequestMessage));
        builder.Append(" { ");
        // The trailing space is added only if PrintMembers wrote members, which keeps the braces
        // evenly spaced.
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() =>
        base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(UpdateTariffRequestMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UpdateTariffRequestMessage);

    /// <summary>
    /// Record with-expressions call this private copy constructor.
    /// </summary>
    private UpdateTariffRequestMessage(UpdateTariffRequestMessage original) : base(original)
    {
    }
}
