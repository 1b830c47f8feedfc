/*
 * A notification record for an uninstall HES app installation request, carrying an
 * IHesAppInstallationRequest payload on top of the NotificationMessage base. It is created either
 * from a request message, a response and a target actor id, or deserialized from JSON or XML. In
 * the deserialized case the payload is read from the "request" property before the base
 * constructor handles the rest. JSON output, member printing, hashing and equality all defer to
 * the base record. The type itself adds its request-type string, its XML element name and
 * namespace, and the record plumbing for equality and cloning.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace  Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The name and namespace here are the same strings ToXmlAsync writes, so a rename must change both
/// places.
/// </summary>
[XmlType(TypeName = "UninstallHesAppInstallationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UninstallHesAppInstallationNotificationMessage : global::Torrinix.Messaging.NotificationMessage<global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>
                                                                    , System.IEquatable<UninstallHesAppInstallationNotificationMessage>
{
  #region Properties

  /// <summary>
  /// This fixed string is identical to the Type value of UninstallHesAppInstallationRequestMessage,
  /// so the request and its notification carry the same identifier.
  /// </summary>
  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation";

  /// <summary>
  /// Returning this exact type makes record equality treat other NotificationMessage subtypes as
  /// unequal, even when all their base members match.
  /// </summary>
  protected override System.Type EqualityContract => typeof(UninstallHesAppInstallationNotificationMessage);

  #endregion

  #region Constructors

  /// <summary>
  /// The payload is taken from request.Request, so the notification carries the same
  /// IHesAppInstallationRequest as the request it came from. A null request throws at that access.
  /// </summary>
  public UninstallHesAppInstallationNotificationMessage(
    global::Torrinix.Actors.Devices.Selmelix.Requests.IUninstallHesAppInstallationRequestMessage request
    , global::Torrinix.Messaging.IResponseMessage                                                                 response
    , global::System.Guid targetActorId)
    : base(
      request
      , request.Request
      , response
      , targetActorId) { }

  #endregion

  #region Deserialization Constructors

  /// <summary>
  /// The payload is read from the "request" property, and this argument is evaluated before the
  /// base constructor receives json.
  /// </summary>
  internal UninstallHesAppInstallationNotificationMessage(JsonElement json)
    : base(
      json.GetHesAppInstallationRequest("request")
      , json) { }

  /// <summary>
  /// The payload is read with an empty prefix, and defaultPrefix goes only to the base constructor.
  /// </summary>
  internal UninstallHesAppInstallationNotificationMessage(
    XmlElement   xmlElement
    , string     defaultPrefix
    , XmlNamespaceManager nsmgr)
    : base(
      xmlElement.GetHesAppInstallationRequestFromElement(
        "request"
        , ""
        , nsmgr)
      , xmlElement
      , defaultPrefix
      , nsmgr) { }

  #endregion

  #region JSON

  /// <summary>
  /// No type-specific fields are written, so the JSON shape is entirely the base record's.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  #endregion

  #region XML

  /// <summary>
  /// The wrapper element is written with a null prefix, so the XmlWriter chooses the prefix for the
  /// namespace from what is in scope.
  /// </summary>
  public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer
           .WriteStartElementAsync(
              null
              , "UninstallHesAppInstallationNotificationMessage"
              , "urn:ieee:std:2030.5:ns")
           .ConfigureAwait(false);

    // Attributes must be written before any child element. An XmlWriter cannot add attributes to
    // an element once its content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region ToString and Equality

  /// <inheritdoc />
  public override string ToString()
  {
    var builder = new StringBuilder();
    builder.Append("UninstallHesAppInstallationNotificationMessage");
    builder.Append(" { ");
    // PrintMembers returns true when it wrote something, and only then is a space added. For
    // example, this gives "UninstallHesAppInstallationNotificationMessage { A = 1 }" or, with no
    // members, "UninstallHesAppInstallationNotificationMessage { }".
    if (PrintMembers(builder)) { builder.Append(' '); }

    builder.Append('}');
    return builder.ToString();
  }

  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <inheritdoc />
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc />
  public bool Equals(UninstallHesAppInstallationNotificationMessage? other)
    => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #region Clone Constructors

  /// <summary>
  /// This is the copy constructor that record with-expressions use, and it copies state through the
  /// base.
  /// </summary>
  private UninstallHesAppInstallationNotificationMessage(UninstallHesAppInstallationNotificationMessage original)
    : base(original) { }

  #endregion
}
