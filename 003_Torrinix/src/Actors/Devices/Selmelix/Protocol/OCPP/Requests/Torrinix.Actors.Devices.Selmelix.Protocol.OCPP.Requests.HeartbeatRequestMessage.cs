/*
 * Wraps an inner heartbeat request in the grain request envelope, which adds a correlation
 * message, the target actor id and an optional source through the GrainRequestMessage base. It is
 * built directly, or from JSON or XML by the companion extension methods. Its ToNotification
 * combines it with a response and a target actor id into a HeartbeatNotificationMessage. Its Type
 * string equals that notification's RequestType, so a notification names the request kind it came
 * from. Printing, hashing and equality defer to the base.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
using Torrinix.Actors.Requests;

/// <summary>
/// The JSON and XML constructors first read the inner request from the child named "request",
/// because arguments are evaluated before the base constructor runs. They then hand the same whole
/// element to the base for the envelope fields. The XML constructor uses the prefix and namespace
/// manager it receives, which the XML extension methods fill with defaults when they are null.
/// </summary>
[XmlType("HeartbeatRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatRequestMessage 
    : GrainRequestMessage<IHeartbeatRequest>, IHeartbeatRequestMessage
{
    /// <inheritdoc/>
    protected override global::System.Type EqualityContract => typeof(HeartbeatRequestMessage);
              
    /// <summary>
    /// Construct HeartbeatRequestMessage service request instance
    /// </summary>
    public HeartbeatRequestMessage(IMessage correlation,
                                   global::System.Guid actorId, 
                                   IHeartbeatRequest request, 
                                   RequestSource? source = default)
        : base(correlation, 
               actorId, 
               request, 
               source)
    {
    }

     /// <summary>
    ///  Construct HeartbeatRequestMessage service request instance using Json serialization
    /// </summary>
    internal HeartbeatRequestMessage(JsonElement json)
        : base((IHeartbeatRequest)json.GetHeartbeatRequest("request"), 
               json)
    {
    }


    /// <summary>
    ///  Construct HeartbeatRequestMessage service request instance using Xml serialization
    /// </summary>
    internal HeartbeatRequestMessage(global::System.Xml.XmlElement xmlElement,
                                     string? defaultPrefix,
                                     global::System.Xml.XmlNamespaceManager? nsmgr)
        : base((IHeartbeatRequest)xmlElement.GetHeartbeatRequestFromElement("request", defaultPrefix, nsmgr), 
               xmlElement, 
               defaultPrefix, 
               nsmgr)
    {
    }

    /// <inheritdoc cref="IJsonSerialize.ToJson(Utf8JsonWriter)"/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // There are no fields beyond the base's, so JSON output is left entirely to the base.
        base.ToJson(writer);
    }

    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync(XmlWriter)"/>
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // The element name and namespace URI mirror the XmlType attribute on the type.
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(HeartbeatRequestMessage), ns: "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(continueOnCapturedContext: false);
   
        // Attributes must come before WriteXmlElementsAsync, since XmlWriter rejects attributes
        // once child content has begun.
        await WriteXmlAttributesAsync(writer)
                    .ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer)
                    .ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync()
                    .ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <inheritdoc cref="IMessage.Type"/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string? Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat";

    /// <inheritdoc cref="IRequestMessage.ToNotification(IResponseMessage, Guid)"/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) 
        => new HeartbeatNotificationMessage((IHeartbeatRequestMessage)this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(HeartbeatRequestMessage));
        builder.Append(" { ");
        // As in the notification, the space after the members is added only when PrintMembers
        // returns true, so an empty member list prints "HeartbeatRequestMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(HeartbeatRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <inheritdoc/>
    private HeartbeatRequestMessage(HeartbeatRequestMessage original)
        : base(original)
    {
    }
}
