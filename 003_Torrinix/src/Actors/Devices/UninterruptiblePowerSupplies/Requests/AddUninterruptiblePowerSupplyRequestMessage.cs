using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     <see cref="RequestMessage{T}" /> of <see cref="UninterruptiblePowerSupplyDefinition" /> to send to the target
///     actor.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUninterruptiblePowerSupplyRequestMessage")]
public sealed record
    AddUninterruptiblePowerSupplyRequestMessage : RequestMessage<IUninterruptiblePowerSupplyDefinition>,
    IAddUninterruptiblePowerSupplyRequestMessage
{
    /// <summary>
    ///     Gets the type of this message type.
    /// </summary>
    /// <remarks>
    ///     Due to static limitations of the compiler, some types may use <see langword="new" />-modifier for hiding the static
    ///     member containing this as the fixed value of the declaring type.
    /// </remarks>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/AddUninterruptiblePowerSupply";

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddUninterruptiblePowerSupplyRequestMessage);

    /// <summary>
    ///     Initializes a new instance of the <see cref="AddUninterruptiblePowerSupplyRequestMessage" /> record.
    /// </summary>
    /// <param name="correlation">
    ///     The correlation <see cref="IMessage" /> of another <see cref="IMessage" /> that is responsible
    ///     for this new instance.
    /// </param>
    /// <param name="actorId">The target identity of the <see cref="Actor" /> this message will be sent to.</param>
    /// <param name="request">The request of type <see cref="IUninterruptiblePowerSupplyDefinition" />.</param>
    /// <exception cref="ArgumentNullException"><paramref name="correlation" /> is <see langword="null" />.</exception>
    public AddUninterruptiblePowerSupplyRequestMessage(IMessage correlation, Guid actorId,
        IUninterruptiblePowerSupplyDefinition request, RequestSource? source = default) : base(correlation, actorId,
        request, source) { }

    /// <summary>
    /// The definition is read from the "request" property before the base constructor runs, because
    /// the base takes the parsed payload as its first argument along with the remaining JSON.
    /// </summary>
    internal AddUninterruptiblePowerSupplyRequestMessage(JsonElement json) : base(
        json.GetUninterruptiblePowerSupplyDefinition("request"), json) { }

    /// <summary>
    /// The nested definition is read with the same prefix and namespace manager as the base
    /// constructor; changing either changes which child elements the readers match.
    /// </summary>
    internal AddUninterruptiblePowerSupplyRequestMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement.GetUninterruptiblePowerSupplyDefinitionFromElement("request", defaultPrefix, nsmgr),
        xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc />
    /// <remarks>
    ///     The inheriting type should directly call <c>base.ToJson(writer)</c> first, before writing any other properties.
    /// </remarks>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix with the IEEE 2030.5 namespace; the element name matches the XmlType
        // TypeName on the record so XML readers can find it.
        await writer.WriteStartElementAsync(null, "AddUninterruptiblePowerSupplyRequestMessage", "urn:ieee:std:2030.5:ns")
           .ConfigureAwait(false);
        // Attributes are written first, since the writer cannot add them after child content has
        // begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements, including the request payload the base writes, come after the
        // attributes.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Ends the element started above so that later writes do not nest inside it.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new AddUninterruptiblePowerSupplyNotificationMessage(this, response, targetActorId);

    /// <summary>
    ///     Returns a string representation of this object.
    /// </summary>
    public override string ToString()
    {
        // Mirrors the compiler-generated record ToString, producing
        // "AddUninterruptiblePowerSupplyRequestMessage { members }".
        var builder = new StringBuilder();
        builder.Append("AddUninterruptiblePowerSupplyRequestMessage");
        builder.Append(" { ");

        // The space before the closing brace is added only when PrintMembers wrote something, so
        // an empty message prints a single space between the braces.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        // Always appended, so the braces balance even when no members printed.
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    ///     String builder override.
    /// </summary>
    /// <returns><see langword="true" /> if there are contents; otherwise <see langword="false" />.</returns>
    // ReSharper disable once SuggestBaseTypeForParameter
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(AddUninterruptiblePowerSupplyRequestMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    // ReSharper disable once UnusedMember.Local
    private AddUninterruptiblePowerSupplyRequestMessage(AddUninterruptiblePowerSupplyRequestMessage original) :
        base(original) { }
}
