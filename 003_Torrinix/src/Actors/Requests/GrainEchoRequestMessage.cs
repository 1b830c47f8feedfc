/*
 * Defines the grain echo request, a grain request that carries one string, ValueToEcho, on top of
 * the base grain request fields. It can be built directly, from JSON or from XML, and it writes
 * itself back under the same valueToEcho name in both formats, with base fields written first.
 * When a response arrives, ToNotification wraps the request, the response and the target actor id
 * into a GrainEchoNotificationMessage. Equality, hashing and printing extend the base versions
 * with ValueToEcho.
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

/// <summary> <para> An echo message to a grain for testing and debugging purposes, the response includes the specified value. </para> </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GrainEchoRequestMessage")]
public sealed record GrainEchoRequestMessage
    : GrainRequestMessage, IGrainEchoRequestMessage, IRequestMessage, IEquatable<GrainEchoRequestMessage>
{
  #region IJsonSerialize
  protected override Type EqualityContract => typeof(GrainEchoRequestMessage);

  /// <summary>
  /// source defaults to null; valueToEcho is stored exactly as given.
  /// </summary>
  public GrainEchoRequestMessage(IMessage correlation, Guid actorId, string valueToEcho, RequestSource? source = default) : base(correlation: correlation, actorId: actorId, source: source)
  {
    ValueToEcho = valueToEcho;
  }

  internal GrainEchoRequestMessage(JsonElement json) : base(json: json)
  {
    // This key must match the one written by ToJson and WriteXmlElementsAsync, or values will not
    // round-trip.
    ValueToEcho = json.GetString(property: "valueToEcho");
  }

  internal GrainEchoRequestMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
    ValueToEcho = xmlElement.GetStringFromElement(propertyName: "valueToEcho", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
  }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
    writer.WriteString(propertyName: "valueToEcho", value: ValueToEcho);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "GrainEchoRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // Dispatches to the override below, so the element holds the base elements followed by
    // valueToEcho.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteStringToElementAsync(property: "valueToEcho", propertyNamespace: null, propertyPrefix: null, value: ValueToEcho).ConfigureAwait(false);
  }

  [JsonPropertyName("_t")]
  [XmlElement("_t")]
  public override string Type => "Actors/Requests/GrainEcho";

  [JsonPropertyName("valueToEcho")]
  [XmlElement("valueToEcho")]
  public string ValueToEcho { get; init; }
  #endregion

  /// <summary>
  /// Produces the notification whose RequestType repeats this message's Type string.
  /// </summary>
  protected internal override NotificationMessage? ToNotification(IResponseMessage response, Guid targetActorId) =>
      new GrainEchoNotificationMessage(this, response, targetActorId);

  public override string ToString()
  {
    var builder = new StringBuilder();
    builder.Append("GrainEchoRequestMessage");
    builder.Append(" { ");
    if (PrintMembers(builder))
    {  
        builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }

  /// <summary>
  /// Always returns true, because ValueToEcho is always printed. For example, with a base that
  /// prints nothing and ValueToEcho = "hi", ToString gives "GrainEchoRequestMessage { ValueToEcho =
  /// hi }".
  /// </summary>
  protected override bool PrintMembers(StringBuilder builder) 
  {
    if (base.PrintMembers(builder))
    {  
        builder.Append(", ");
    }
    builder.Append("ValueToEcho = ");
    builder.Append(ValueToEcho);
    return true;
  }

  public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ValueToEcho);

  /// <summary>
  /// &amp;&amp; binds tighter than ||, so other.ValueToEcho is read only after base.Equals
  /// succeeds; the strings are compared ordinally.
  /// </summary>
  public bool Equals(GrainEchoRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<string>.Default.Equals(ValueToEcho, other.ValueToEcho);

  private GrainEchoRequestMessage(GrainEchoRequestMessage original) : base(original)
  {
    ValueToEcho = original.ValueToEcho;
  }
}
