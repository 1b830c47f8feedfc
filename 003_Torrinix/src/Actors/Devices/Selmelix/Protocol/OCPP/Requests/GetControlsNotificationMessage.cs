/*
 * Wraps a request message, its response and a target actor id in a NotificationMessage by passing
 * all three straight to the base record. Instances come from the public constructor, or from JSON
 * or XML through the internal constructors that the companion serializer classes call.
 * Serialization, printing, hashing and equality all defer to the base record. The type adds only
 * its own XML element name and namespace and the fixed RequestType string.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetControlsNotificationMessage")]
public sealed record GetControlsNotificationMessage : NotificationMessage, IEquatable<GetControlsNotificationMessage> {
/// <inheritdoc/>
protected override Type EqualityContract => typeof(GetControlsNotificationMessage);

public GetControlsNotificationMessage(IGetControlsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }
/// <summary>
/// JSON constructor.
/// </summary>
internal GetControlsNotificationMessage(JsonElement json) : base(json) { }

/// <summary>
/// XML constructor.
/// </summary>
internal GetControlsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

/// <inheritdoc/>
public override void ToJson(Utf8JsonWriter writer) { base.ToJson(writer); }

/// <inheritdoc/>
public override async ValueTask ToXmlAsync(XmlWriter writer) {
    // Opens the element in the same namespace as the XmlType attribute; the null prefix leaves the
    // choice of prefix to the writer.
    await writer.WriteStartElementAsync(null, "GetControlsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes have to be written right after the start tag and before any child content, so
    // this call must stay ahead of the element writes.
    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
}

/// <summary>
/// Gets a string to identify the type of request processed by this instance.
/// <para/>Corresponds to JsonElement.Name property and XmlElement.LocalName propery.
/// </summary>
[JsonPropertyName("_rt")]
[XmlElement("_rt")]
public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls";

/// <inheritdoc/>
public override string ToString() {
    var builder = new StringBuilder();
    builder.Append("GetControlsNotificationMessage");
    builder.Append(" { ");
// By the record convention, a true result means members were appended, so a space goes before the
// closing brace: if the base appends "X = 1" the text is "GetControlsNotificationMessage { X = 1
// }". With nothing appended it is "GetControlsNotificationMessage { }".
if (PrintMembers(builder)) { builder.Append(' '); }
    builder.Append('}');
    return builder.ToString();
}

/// <inheritdoc/>
protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

/// <inheritdoc/>
public override int GetHashCode() => base.GetHashCode();

/// <inheritdoc/>
public bool Equals(GetControlsNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

/// <inheritdoc/>
private GetControlsNotificationMessage(GetControlsNotificationMessage original) : base(original) { }
}
