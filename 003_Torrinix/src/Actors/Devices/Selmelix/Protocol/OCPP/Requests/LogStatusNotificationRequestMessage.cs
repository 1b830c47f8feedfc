/*
 * Request message that carries an ILogStatusNotificationRequest to an actor, built on
 * GrainRequestMessage with the correlating message, the actor id and an optional source. When
 * reading JSON or XML, the internal constructors first decode the nested "request" property with
 * the request's own serializer. They then give that request to the base together with the whole
 * element, which reads the remaining fields. ToNotification turns a handled message and its
 * response into a LogStatusNotificationNotificationMessage addressed to a target actor. Equality,
 * hashing and printing defer to the base record.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "LogStatusNotificationRequestMessage")]
public sealed record LogStatusNotificationRequestMessage : GrainRequestMessage<ILogStatusNotificationRequest>, ILogStatusNotificationRequestMessage, IEquatable<LogStatusNotificationRequestMessage> {
/// <inheritdoc/>
protected override Type EqualityContract => typeof(LogStatusNotificationRequestMessage);

/// <summary>
/// source defaults to null, so callers may leave it out; this constructor passes the other
/// arguments on to the base without checking them.
/// </summary>
public LogStatusNotificationRequestMessage(IMessage correlation, Guid actorId, ILogStatusNotificationRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) { }
/// <summary>
/// JSON constructor.
/// </summary>
internal LogStatusNotificationRequestMessage(JsonElement json) : base(LogStatusNotificationRequestJsonSerializer.GetLogStatusNotificationRequest(json, "request"), json) { }

/// <summary>
/// XML constructor.
/// </summary>
internal LogStatusNotificationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(LogStatusNotificationRequestXmlSerializer.GetLogStatusNotificationRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

/// <inheritdoc/>
public override void ToJson(Utf8JsonWriter writer) { base.ToJson(writer); }

/// <inheritdoc/>
public override async ValueTask ToXmlAsync(XmlWriter writer) {
    // Uses the same element name and namespace as the XmlType attribute on the record.
    await writer.WriteStartElementAsync(null, "LogStatusNotificationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must come directly after the start tag, so this call has to precede the
    // child-element writes.
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
}

/// <summary>
/// Gets a string to identify the type of message represented by this instance.
/// <para/>Corresponds to JsonElement.TypeName property and XmlElement.LocalName propery.
/// </summary>
[JsonPropertyName("_t")]
[XmlElement("_t")]
public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/LogStatusNotification";

/// <inheritdoc/>
protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new LogStatusNotificationNotificationMessage(this, response, targetActorId);

/// <inheritdoc/>
public override string ToString() {
    var builder = new StringBuilder();
    builder.Append("LogStatusNotificationRequestMessage");
    builder.Append(" { ");
// A true result from PrintMembers means members were written, so a space goes before the closing
// brace; otherwise the output is "LogStatusNotificationRequestMessage { }".
if (PrintMembers(builder)) { builder.Append(' '); }
    builder.Append('}');
    return builder.ToString();
}

/// <inheritdoc/>
protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

/// <inheritdoc/>
public override int GetHashCode() => base.GetHashCode();

/// <inheritdoc/>
public bool Equals(LogStatusNotificationRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

/// <inheritdoc/>
private LogStatusNotificationRequestMessage(LogStatusNotificationRequestMessage original) : base(original) { }
}
