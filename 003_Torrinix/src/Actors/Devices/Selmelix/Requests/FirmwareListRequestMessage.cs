/*
 * Carries a firmware-list request payload with a correlating message, an actor id and an optional
 * source. Instances come from callers, from JSON or from XML. In the JSON and XML cases the nested
 * "request" is read first and the rest goes to the base. ToNotification pairs this request with a
 * response for a target actor, and all other behaviour is left to the base.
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

[XmlType(TypeName = "FirmwareListRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record FirmwareListRequestMessage : RequestMessage<IFirmwareListRequest>, IFirmwareListRequestMessage, IEquatable<FirmwareListRequestMessage>
{
  #region Equality contract

  /// <summary>
  /// Pins record equality to this exact type, so this record never equals another message record
  /// that holds the same inherited values.
  /// </summary>
  protected override Type EqualityContract => typeof(FirmwareListRequestMessage);

  #endregion

  #region Constructors

  /// <summary>
  /// When source is omitted it is null, and every argument passes unchanged to the base.
  /// </summary>
  public FirmwareListRequestMessage(IMessage correlation, Guid actorId, IFirmwareListRequest request, RequestSource? source = default)
    : base(correlation, actorId, request, source)
  {
  }

  /// <summary>
  /// Only the "request" property is read here, and the whole element then goes to the base for the
  /// remaining members.
  /// </summary>
  internal FirmwareListRequestMessage(JsonElement json)
    : base(json.GetFirmwareListRequest("request"), json)
  {

  }

  /// <summary>
  /// The nested request is read with the caller's default prefix.
  /// </summary>
  internal FirmwareListRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement.GetFirmwareListRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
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
    await writer.WriteStartElementAsync(null, "FirmwareListRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // Child elements come after the attributes because XmlWriter accepts no attribute once element
    // content has started.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  } // end of ToXmlAsync

  #endregion

  #region Public properties


  /// <inheritdoc />
  [JsonPropertyName("_t"), XmlElement("_t")]
  public override string Type => "Actors/Devices/Selmelix/Requests/FirmwareList";

  #endregion

  #region ToNotification

  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
  {
    // The notification is built from this request message, the response and the target actor, the
    // same three inputs ControlStatusCallbackNotificationMessage takes.
    return new FirmwareListNotificationMessage(this, response, targetActorId);
  } // end of ToNotification

  #endregion

  #region ToString

  /// <inheritdoc />
  public override string ToString()
  {
    var sb = new StringBuilder();
    sb.Append("FirmwareListRequestMessage");
    sb.Append(" { ");
    // A false result leaves "FirmwareListRequestMessage { }" with no extra space.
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
    // Hashing stays with the base, which keeps it consistent with Equals, since Equals also defers
    // to the base.
    return base.GetHashCode();
  } // end of GetHashCode

  #endregion

  #region Equality testing

  public bool Equals(FirmwareListRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #region Clone

  /// <summary>
  /// With-expressions clone through this constructor, and this record has no members of its own to
  /// copy.
  /// </summary>
  private FirmwareListRequestMessage(FirmwareListRequestMessage original) : base(original)
  {
  } // end of FirmwareListRequestMessage

  #endregion
} // end of record FirmwareListRequestMessage
