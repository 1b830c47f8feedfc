using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Request asking a Selmelix actor for its transactions; the XML type sits in the IEEE 2030.5
/// namespace so it matches the element name written by ToXmlAsync.
/// </summary>
[XmlType(TypeName = "SelmelixGetTransactionsRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGetTransactionsRequestMessage : GrainRequestMessage<ISelmelixGetTransactionsRequest>, ISelmelixGetTransactionsRequestMessage
{
    #region properties
    /// <summary>
    /// Overridden so records of this exact type compare equal only to each other, as generated
    /// record equality expects.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixGetTransactionsRequestMessage);
    #endregion properties

    #region constructors
    public SelmelixGetTransactionsRequestMessage(IMessage correlation,
                          Guid actorId,
                          ISelmelixGetTransactionsRequest request,
                          RequestSource? source = default) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The wrapped request is read from the "request" property before the base constructor reads
    /// the shared message fields from the same JSON.
    /// </summary>
    internal SelmelixGetTransactionsRequestMessage(JsonElement json) : base(json.GetSelmelixGetTransactionsRequest("request"), json)
    {
    }

    /// <summary>
    /// The inner request is read with the same given prefix as the base, so the
    /// "request" child is looked up in the default-prefixed namespace.
    /// </summary>
    internal SelmelixGetTransactionsRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSelmelixGetTransactionsRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
    #endregion constructors

    #region methods
    /// <summary>
    /// Adds no fields of its own; all JSON output comes from the base message.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// The start element must be written before attributes and child elements, and closed last, or
    /// the XmlWriter produces malformed output.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixGetTransactionsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion methods

    #region properties
    /// <summary>
    /// Type discriminator; it must stay equal to the notification's RequestType so the pair can be
    /// matched.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions";
    #endregion properties

    #region methods
    /// <summary>
    /// Called when a response arrives, wrapping this request and the response in the matching
    /// notification addressed to targetActorId.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixGetTransactionsNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Hand-written to keep the usual record format, e.g. "SelmelixGetTransactionsRequestMessage { ...
    /// }", with the space only when members were printed.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("SelmelixGetTransactionsRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// Hashing defers to the base because this record adds no state.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns><c>true</c> if [is equal to] [the specified other]; otherwise, <c>false</c>.</returns>
    public bool Equals(SelmelixGetTransactionsRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by record with-expressions; it only forwards to the base copy.
    /// </summary>
    private SelmelixGetTransactionsRequestMessage(SelmelixGetTransactionsRequestMessage original) : base(original)
    {
    }
    #endregion methods
}
