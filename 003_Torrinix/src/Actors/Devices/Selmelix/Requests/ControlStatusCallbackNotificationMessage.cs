/*
 * Wraps a control-status-callback request, its response and a target actor id as a notification
 * record. Each constructor first gets the inner request, either from the request message, the JSON
 * "request" property or the XML "request" child, and then passes it to the base with the rest of
 * the source. The base holds all state. This record adds only its XML element name and an equality
 * contract pinned to this type.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Options;
using Torrinix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Actors;
using Torrinix.Text;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = "ControlStatusCallbackNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ControlStatusCallbackNotificationMessage : NotificationMessage<IControlStatusCallbackRequest>, IEquatable<ControlStatusCallbackNotificationMessage>
{
  #region Equality contract

  /// <summary>
  /// Record equality compares this contract, so an instance never equals a different record type
  /// even when their inherited members match.
  /// </summary>
  protected override Type EqualityContract => typeof(ControlStatusCallbackNotificationMessage);

  #endregion

  #region Constructors

  /// <summary>
  /// The payload comes from request.Request, so the base receives both the wrapping message and its
  /// inner request.
  /// </summary>
  public ControlStatusCallbackNotificationMessage(IControlStatusCallbackRequestMessage request, IResponseMessage response, Guid targetActorId)
    : base(request, request.Request, response, targetActorId)
  {
  }

  internal ControlStatusCallbackNotificationMessage(JsonElement json)
    : base(json.GetControlStatusCallbackRequest("request"), json)
  {

  }

  /// <summary>
  /// The nested "request" child is looked up with an empty prefix, while defaultPrefix goes on to
  /// the base for the other members.
  /// </summary>
  internal ControlStatusCallbackNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement.GetControlStatusCallbackRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
  { }

  #endregion

  #region JSON serialization

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  } // end of ToJson

  #endregion

  #region XML serialization

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "ControlStatusCallbackNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes go straight after the start element and before any child element, because
    // XmlWriter rejects attributes once content has begun.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  } // end of ToXmlAsync

  #endregion

  #region Public properties


  /// <inheritdoc />
  [JsonPropertyName("_rt"), XmlElement("_rt")]
  public override string RequestType => "Actors/Devices/Selmelix/Requests/ControlStatusCallback";

  #endregion

  #region ToString

  /// <inheritdoc />
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append("ControlStatusCallbackNotificationMessage");
    sb.Append(" { ");
    // A false result leaves "ControlStatusCallbackNotificationMessage { }"; a true result adds a
    // space after the printed members.
    if (PrintMembers(sb))
      sb.Append(' ');
    sb.Append('}');
    return sb.ToString();
  } // end of ToString

  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder)
  {
    return base.PrintMembers(builder);
  } // end of PrintMembers

  #endregion

  #region HashCode

  /// <inheritdoc />
  public override int GetHashCode()
  {
    return base.GetHashCode();
  } // end of GetHashCode

  #endregion

  #region Equality testing

  /// <summary>
  /// Identical references return true without comparing members, and every other case, null
  /// included, is decided by the base comparison.
  /// </summary>
  public bool Equals(ControlStatusCallbackNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #region Clone

  /// <summary>
  /// With-expressions clone through this copy constructor, and it copies only what the base copies.
  /// </summary>
  private ControlStatusCallbackNotificationMessage(ControlStatusCallbackNotificationMessage original) : base(original)
  {
  } // end of ControlStatusCallbackNotificationMessage

  #endregion
} // end of record ControlStatusCallbackNotificationMessage
