/*
 * Holds an ILogStatusNotificationResponse result inside the shared response-message base, readable
 * from JSON or XML and writable to both. An error reply is made from a request and its exception;
 * parsed replies take their result from the "result" child of the incoming element. The record
 * members here only pin this type's name, namespace, tag and equality identity, and otherwise call
 * the base.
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

[XmlType(TypeName = "LogStatusNotificationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record LogStatusNotificationResponseMessage : ResponseMessage<ILogStatusNotificationResponse>, ILogStatusNotificationResponseMessage, IEquatable<LogStatusNotificationResponseMessage>
{
    protected override Type EqualityContract => typeof(LogStatusNotificationResponseMessage);

    private LogStatusNotificationResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error) { }

    public static LogStatusNotificationResponseMessage ForException(RequestMessage request, RequestException e)
      => new(request, e);


    /// <summary>
    /// The lookup result is nullable and is handed to the base together with the whole element.
    /// </summary>
    internal LogStatusNotificationResponseMessage(JsonElement json)
      : base(LogStatusNotificationResponseJsonSerializer.TryGetLogStatusNotificationResponse(json, "result"), json)
    {
    }

    internal LogStatusNotificationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
      : base(LogStatusNotificationResponseXmlSerializer.TryGetLogStatusNotificationResponseFromElement(xmlElement, "result", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
      => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element in the type's namespace with a null prefix, letting the writer choose
        // or reuse a prefix for it.
        await writer.WriteStartElementAsync(null, "LogStatusNotificationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized under "_t" in both JSON and XML, this fixed string differs per response type.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
      => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/LogStatusNotification";

    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("LogStatusNotificationResponseMessage");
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

    /// <summary>
    /// The reference check short-circuits identical instances before the base's field and
    /// EqualityContract comparison.
    /// </summary>
    public bool Equals(LogStatusNotificationResponseMessage? other)
      => ReferenceEquals(this, other) || base.Equals(other);
}
