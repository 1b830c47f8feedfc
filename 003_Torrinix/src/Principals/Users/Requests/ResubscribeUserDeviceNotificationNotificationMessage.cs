/*
 * Carries the notification for a completed resubscribe request. It is built either from the
 * originating request, its response and a target actor id, or from a JSON or XML form. All payload
 * reading, writing, printing and hashing are passed to the NotificationMessage base. This type
 * adds only its XML element name in the urn:ieee:std:2030.5:ns namespace and a fixed request type
 * string that tags the serialized form.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// A notification message
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ResubscribeUserDeviceNotificationNotificationMessage))]
public sealed record ResubscribeUserDeviceNotificationNotificationMessage: NotificationMessage
{
  /// <inheritdoc/>
  protected override Type EqualityContract => typeof(ResubscribeUserDeviceNotificationNotificationMessage);

  /// <inheritdoc />
  public ResubscribeUserDeviceNotificationNotificationMessage(IResubscribeUserDeviceNotificationRequestMessage request, Torrinix.Messaging.IResponseMessage response
    , Guid targetActorId) : base(request, response, targetActorId) {  }

  /// <summary>
  /// All JSON field reading is done by the base; the JSON serializer extension in this namespace
  /// reaches this constructor through new(element).
  /// </summary>
  internal ResubscribeUserDeviceNotificationNotificationMessage(JsonElement json) : base(json) { }

  internal ResubscribeUserDeviceNotificationNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // An XmlWriter accepts attributes only after a start tag and before any child content, so the
    // order must be start tag, attributes, child elements, then the close.
    await writer.WriteStartElementAsync(default, nameof(ResubscribeUserDeviceNotificationNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  [XmlElement("_rt"), JsonPropertyName("_rt")]
  public override string RequestType => "Principals/Users/Requests/ResubscribeUserDeviceNotification";

  /// <inheritdoc/>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append(nameof(ResubscribeUserDeviceNotificationNotificationMessage));
    builder.Append(" { ");
    // PrintMembers returns false when it wrote nothing, so an empty message prints as the type
    // name followed by " { }" without a second space.
    if (PrintMembers(builder)) builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
  }

  /// <inheritdoc/>
  protected override bool PrintMembers(System.Text.StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }

  /// <inheritdoc/>
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc/>
  public bool Equals(ResubscribeUserDeviceNotificationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}
