/*
 * Carries the notification that pairs a heartbeat request message with its response and a target
 * actor id. Instances come from the request's ToNotification, from JSON through the companion
 * extension methods, or from XML through the internal element constructor. All data lives in the
 * NotificationMessage base. This record adds only its XML element name, the fixed RequestType path
 * and its equality identity, and it defers JSON output, member printing, hashing and equality to
 * the base.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;

/// <summary>
/// The XmlType name and namespace URI match the element that ToXmlAsync writes, so both must change
/// together. EqualityContract reports this exact type, which is the value records use to tell
/// derived types apart in equality. The public constructor casts the request to IRequestMessage, so
/// an object that does not implement that interface throws InvalidCastException.
/// </summary>
[XmlType("HeartbeatNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HeartbeatNotificationMessage 
    : NotificationMessage
{
    /// <inheritdoc/>
    protected override global::System.Type EqualityContract => typeof(HeartbeatNotificationMessage);
              
    /// <summary>
    /// Construct HeartbeatNotificationMessage notification
    /// </summary>
    public HeartbeatNotificationMessage(IHeartbeatRequestMessage request,
                                        IResponseMessage response,
                                        Guid targetActorId)
        : base((IRequestMessage)request, response, targetActorId)
    {
    }

    /// <summary>
    /// Construct HeartbeatNotificationMessage notification
    /// </summary>
    internal HeartbeatNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Construct HeartbeatNotificationMessage notification
    /// </summary>
    internal HeartbeatNotificationMessage(XmlElement xmlElement,
                                          string?   defaultPrefix,
                                          XmlNamespaceManager? nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc cref="IJsonSerialize.ToJson(Utf8JsonWriter)"/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No members are added here, so the JSON shape is exactly what the base writes, and the
        // internal JsonElement constructor reads it back.
        base.ToJson(writer);
    }

    /// <inheritdoc cref="IXmlSerialize.ToXmlAsync(XmlWriter)"/>
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(prefix: null, localName: nameof(HeartbeatNotificationMessage), ns: "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(continueOnCapturedContext: false);
   
        // Attributes go first because XmlWriter accepts them only while the start tag is open;
        // once WriteXmlElementsAsync writes child content, a later attribute would throw.
        await WriteXmlAttributesAsync(writer)
                    .ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer)
                    .ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync()
                    .ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <inheritdoc cref="INotificationMessage.RequestType"/>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string? RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/Heartbeat";

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(HeartbeatNotificationMessage));
        builder.Append(" { ");
        // For example, if PrintMembers appends "X = 1" and returns true, the text is
        // "HeartbeatNotificationMessage { X = 1 }"; if it returns false, the padding space is
        // skipped, giving "HeartbeatNotificationMessage { }".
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
    public bool Equals(HeartbeatNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <inheritdoc/>
    private HeartbeatNotificationMessage(HeartbeatNotificationMessage original)
        : base(original)
    {
    }
}
