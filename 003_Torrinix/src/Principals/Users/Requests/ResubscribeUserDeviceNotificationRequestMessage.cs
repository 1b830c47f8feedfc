/*
 * Defines the request sent to an actor, identified by a Guid, to run its
 * ResubscribeUserDeviceNotification method, carrying a correlating message and an optional request
 * source. Construction from JSON or XML and all field handling sit in GrainRequestMessage. This
 * type fixes the "_t" type string, writes its own XML element name in the urn:ieee:std:2030.5:ns
 * namespace, and turns itself into the matching notification record once a response exists.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// A request message type for the actor method 'ResubscribeUserDeviceNotification'.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ResubscribeUserDeviceNotificationRequestMessage))]
public sealed record ResubscribeUserDeviceNotificationRequestMessage: GrainRequestMessage
, IResubscribeUserDeviceNotificationRequestMessage
{
  /// <inheritdoc/>
  protected override Type EqualityContract => typeof(ResubscribeUserDeviceNotificationRequestMessage);

  /// <inheritdoc />
  public ResubscribeUserDeviceNotificationRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default)
    : base(correlation, actorId, source) { }

  internal ResubscribeUserDeviceNotificationRequestMessage(JsonElement json) : base(json) { }

  /// <summary>
  /// The XML serializer calls this with prefix "ns" and a namespace manager mapping "ns" to
  /// urn:ieee:std:2030.5:ns when the caller supplies neither.
  /// </summary>
  internal ResubscribeUserDeviceNotificationRequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(default, nameof(ResubscribeUserDeviceNotificationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc/>
  [XmlElement("_t"), JsonPropertyName("_t")]
  public override string Type => "Principals/Users/Requests/ResubscribeUserDeviceNotification";

  /// <inheritdoc/>
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
  {
    // Pairs this request with its response and the actor to notify, so the notification keeps the
    // request it came from; a new request type needs its own notification record here.
    return new ResubscribeUserDeviceNotificationNotificationMessage(this, response, targetActorId);
  }

  /// <inheritdoc/>
  public override string ToString()
  {
    var builder = new System.Text.StringBuilder();
    builder.Append(nameof(ResubscribeUserDeviceNotificationRequestMessage));
    builder.Append(" { ");
    if (PrintMembers(builder)) builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
  }

  /// <inheritdoc/>
  protected override bool PrintMembers(System.Text.StringBuilder builder)
  {
    // No fields are added, so the printed members are exactly the base's, and the base's return
    // value decides whether ToString adds the extra space.
    return base.PrintMembers(builder);
  }

  /// <inheritdoc/>
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc/>
  public bool Equals(ResubscribeUserDeviceNotificationRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}
