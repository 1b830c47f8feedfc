/*
 * Carries an ISetDisplayMessageResponse result in the shared response-message base and converts it
 * to and from JSON and XML. Replies are created either for a request that failed, via a public
 * factory, or by parsing an element whose "result" child holds the payload. Everything beyond this
 * type's name, namespace, tag and equality identity is left to the base.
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

[XmlType(TypeName = "SetDisplayMessageResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetDisplayMessageResponseMessage : ResponseMessage<ISetDisplayMessageResponse>, ISetDisplayMessageResponseMessage, IEquatable<SetDisplayMessageResponseMessage>
{
    protected override Type EqualityContract => typeof(SetDisplayMessageResponseMessage);

    private SetDisplayMessageResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error) { }

    /// <summary>
    /// Only way outside this record to reach the private error constructor.
    /// </summary>
    public static SetDisplayMessageResponseMessage ForException(RequestMessage request, RequestException e)
      => new(request, e);


    internal SetDisplayMessageResponseMessage(JsonElement json)
      : base(SetDisplayMessageResponseJsonSerializer.TryGetSetDisplayMessageResponse(json, "result"), json)
    {
    }

    /// <summary>
    /// Unlike the JSON path, the result here is read with an empty prefix, while the caller's
    /// defaultPrefix is forwarded only to the base.
    /// </summary>
    internal SetDisplayMessageResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
      : base(SetDisplayMessageResponseXmlSerializer.TryGetSetDisplayMessageResponseFromElement(xmlElement, "result", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
      => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SetDisplayMessageResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; must run after all attributes and child elements have
        // been written.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
      => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/SetDisplayMessage";

    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("SetDisplayMessageResponseMessage");
        stringBuilder.Append(" { ");
        // PrintMembers reports whether it wrote anything; only then is a separating space added
        // before the closing brace, so with no members the text is
        // "SetDisplayMessageResponseMessage { }".
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');
        stringBuilder.Append('}');

        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
      => base.PrintMembers(builder);

    public override int GetHashCode()
      => base.GetHashCode();

    public bool Equals(SetDisplayMessageResponseMessage? other)
      => ReferenceEquals(this, other) || base.Equals(other);
}
