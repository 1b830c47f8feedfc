/*
 * Represents the notification built from a grain echo request, carrying the request, its response
 * and a target actor id through the base notification type. It adds no data of its own. JSON
 * output is exactly the base output, and XML output wraps the base attributes and elements in a
 * GrainEchoNotificationMessage element. Equality, hashing and member printing all defer to the
 * base.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Requests;

/// <summary> <para> An echo message to a grain for testing and debugging purposes, the response includes the specified value. </para></summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GrainEchoNotificationMessage")]
public sealed record GrainEchoNotificationMessage : NotificationMessage, IEquatable<GrainEchoNotificationMessage>
{
  #region IJsonSerializable
  /// <summary>
  /// Pins the record equality contract to this exact type.
  /// </summary>
  protected override Type EqualityContract => typeof(GrainEchoNotificationMessage);

  public GrainEchoNotificationMessage(IGrainEchoRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request: request, response: response, targetActorId: targetActorId)
  {
  }

  internal GrainEchoNotificationMessage(JsonElement json) : base(json: json)
  {
  }

  internal GrainEchoNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
  }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "GrainEchoNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes go before any child element, because an XmlWriter cannot add attributes to an
    // element once its content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// Fixed request-type tag, serialized as _rt; it is the same string that GrainEchoRequestMessage
  /// returns from Type.
  /// </summary>
  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Requests/GrainEcho";
  #endregion

  public override string ToString()
  {
    var builder = new StringBuilder();
    builder.Append("GrainEchoNotificationMessage");
    builder.Append(" { ");
    // A false result from PrintMembers means nothing was printed, which gives
    // "GrainEchoNotificationMessage { }" with no extra space.
    if (PrintMembers(builder))
    {  
        builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  public override int GetHashCode() => base.GetHashCode();

  public bool Equals(GrainEchoNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

  /// <summary>
  /// Copy constructor used by with-expressions; all state lives in the base, so only the base copy
  /// runs.
  /// </summary>
  private GrainEchoNotificationMessage(GrainEchoNotificationMessage original) : base(original)
  {
  }
}
