using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Request for the load forecast result. When converted, it becomes a
/// SelmelixLoadForecastResultNotificationMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixLoadForecastResultRequestMessage")]
public sealed record SelmelixLoadForecastResultRequestMessage
    : GrainRequestMessage<ISelmelixLoadForecastResultRequest>, ISelmelixLoadForecastResultRequestMessage,
        IEquatable<SelmelixLoadForecastResultRequestMessage>
{
    /// <summary>
    /// Keeps equality strict to this exact type. Without it, this request could equal the
    /// availability request, which has the same shape.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixLoadForecastResultRequestMessage);

    #region Constructors

    /// <summary>
    ///     Creates a new instance of <see cref="SelmelixLoadForecastResultRequestMessage" />
    /// </summary>
    /// <param name="correlation">Message requesting the device message.</param>
    /// <param name="actorId">Identifier of the targeted actor.</param>
    /// <param name="request">Actual action requested.</param>
    /// <param name="source">The source of the request, for tracking with <see cref="RequestManager" /></param>
    public SelmelixLoadForecastResultRequestMessage(IMessage correlation, Guid actorId, ISelmelixLoadForecastResultRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    ///     Creates a new <see cref="SelmelixLoadForecastResultRequestMessage" />.
    /// </summary>
    /// <param name="json">Serialized <see cref="IGraphSerializable" />.</param>
    internal SelmelixLoadForecastResultRequestMessage(System.Text.Json.JsonElement json)
        : base(SelmelixLoadForecastResultRequestJsonSerializer.GetSelmelixLoadForecastResultRequest(json, "request"), json)
    {
    }

    /// <summary>
    ///     Create a new <see cref="SelmelixLoadForecastResultRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">Serialized <see cref="XmlElement" />.</param>
    /// <param name="defaultPrefix">Default namespace prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    internal SelmelixLoadForecastResultRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixLoadForecastResultRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element name must match the XmlType attribute for the XML to be read back as this
        // type.
        await writer.WriteStartElementAsync(null, "SelmelixLoadForecastResultRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult";

    #endregion

    #region Subscription

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixLoadForecastResultNotificationMessage(this, response, targetActorId);

    #endregion

    #region ToString

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SelmelixLoadForecastResultRequestMessage");
        builder.Append(" { ");
        // The trailing space is added only when members were printed, giving "Name { }" when there
        // are none.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    #endregion

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixLoadForecastResultRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}
