/*
 * Defines the clean-data request sent to a Selmelix device actor. It pairs an
 * ISelmelixControlCleanDataRequest payload with a correlating message, an actor id and an optional
 * source, all held by GrainRequestMessage. JSON and XML input are parsed by reading the "request"
 * child into the payload first, then passing the element to the base. ToNotification turns the
 * request plus a response into a SelmelixControlCleanDataNotificationMessage for a target actor.
 * Output writes an outer element named after this type and lets the base write attributes and
 * child elements.
 */
using System.Text.Json;
using System.Text;
using System.Xml;

using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlCleanDataRequestMessage")]
#region Constructors
public sealed record SelmelixControlCleanDataRequestMessage : GrainRequestMessage<ISelmelixControlCleanDataRequest>, ISelmelixControlCleanDataRequestMessage
{
    /// <summary>
    /// Record equality compares this value, so two messages with equal base data but different
    /// record types stay unequal.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixControlCleanDataRequestMessage);

	/// <summary>
	/// Constructor Using Original
	/// </summary>
	/// <param name="original" />
	private SelmelixControlCleanDataRequestMessage(SelmelixControlCleanDataRequestMessage original)
		: base(original)
	{
	}

	/// <summary>
	/// Default Constructor
	/// </summary>
	public SelmelixControlCleanDataRequestMessage(IMessage correlation, Guid actorId, ISelmelixControlCleanDataRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source) { }

    /// <summary>
    /// Internal JSON Constructor
    /// </summary>
    internal SelmelixControlCleanDataRequestMessage(JsonElement json) :
        base(json.GetSelmelixControlCleanDataRequest("request"), json) { }
    /// <summary>
    /// Internal XML Constructor
    /// </summary>
    internal SelmelixControlCleanDataRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement.GetSelmelixControlCleanDataRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

	#endregion

	#region IGraphSerializable/IXmlSerialize Serialization

	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: nameof(SelmelixControlCleanDataRequestMessage),
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Must precede the child elements, because XmlWriter accepts attributes only while the
        // start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region IGraphSerializable/IJsonSerialize Serialization

    /// <summary>
    /// The notification reports this same path string as "_rt"; here it is written under "_t" in
    /// JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData";
    #endregion

    /// <summary>
    /// Produces the notification counterpart. This request, the response and the target actor id go
    /// to SelmelixControlCleanDataNotificationMessage's public constructor, which forwards them to
    /// NotificationMessage.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixControlCleanDataNotificationMessage(this, response, targetActorId);
    #region System.Object

    /// <summary>
    /// Mirrors the compiler-generated record ToString, e.g. "SelmelixControlCleanDataRequestMessage {
    /// ... }", with the space only when members were printed.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();

        builder.Append(nameof(SelmelixControlCleanDataRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// A reference-identity check short-circuits the comparison before base record equality runs.
    /// </summary>
    public bool Equals(SelmelixControlCleanDataRequestMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    #endregion
}
