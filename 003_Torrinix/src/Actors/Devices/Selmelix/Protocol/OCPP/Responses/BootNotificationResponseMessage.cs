/*
 * Wraps an IBootResponse result in the shared response-message base so it can travel as JSON or
 * XML. Instances come from a failed request plus its exception, or from a JSON or XML element
 * whose "result" child holds the payload. Printing, hashing and equality defer to the base, adding
 * only this type's name, namespace and tag.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

[XmlType(TypeName = "BootNotificationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record BootNotificationResponseMessage : ResponseMessage<IBootResponse>, IBootNotificationResponseMessage, IEquatable<BootNotificationResponseMessage>
{
    /// <summary>
    /// Records compare EqualityContract first, so fixing it to this type keeps it unequal to
    /// sibling responses with matching base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(BootNotificationResponseMessage);

    private BootNotificationResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error) { }

    /// <summary>
    /// Public door to the private constructor, used to turn a failed request and its exception into
    /// a reply.
    /// </summary>
    public static BootNotificationResponseMessage ForException(RequestMessage request, RequestException e)
      => new(request, e);


    internal BootNotificationResponseMessage(JsonElement json)
      : base(BootResponseJsonSerializer.TryGetBootResponse(json, "result"), json)
    {
    }

    /// <summary>
    /// The result is looked up with an empty prefix and the given manager; defaultPrefix goes only
    /// to the base.
    /// </summary>
    internal BootNotificationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
      : base(BootResponseXmlSerializer.TryGetBootResponseFromElement(xmlElement, "result", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
      => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "BootNotificationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // XmlWriter needs attributes before child content, so these two calls must keep this
        // order.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
      => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/BootNotification";

    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("BootNotificationResponseMessage");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');
        stringBuilder.Append('}');

        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
      => base.PrintMembers(builder);

    public override int GetHashCode()
      => base.GetHashCode();

    public bool Equals(BootNotificationResponseMessage? other)
      => ReferenceEquals(this, other) || base.Equals(other);
}
