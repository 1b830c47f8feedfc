/*
 * A request record for uninstalling a HES app installation, and JSON readers for it. The record
 * extends RequestMessage over an IHesAppInstallationRequest payload and implements
 * IUninstallHesAppInstallationRequestMessage. It is built from a correlation message, an actor id,
 * the payload and an optional source, or deserialized from JSON or XML, where the payload sits
 * under "request". ToNotification wraps it in UninstallHesAppInstallationNotificationMessage,
 * which reads the payload back through the interface's Request member. The static serializer class
 * turns JsonElement values into these records, and every path ends in the internal JsonElement
 * constructor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The name and namespace must match the start element written in ToXmlAsync.
/// </summary>
[XmlType(TypeName = "UninstallHesAppInstallationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UninstallHesAppInstallationRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest>,
                                                                 global::Torrinix.Actors.Devices.Selmelix.Requests.IUninstallHesAppInstallationRequestMessage,
                                                                 System.IEquatable<UninstallHesAppInstallationRequestMessage>
{
  #region Properties

  /// <summary>
  /// The notification record uses this same string as its RequestType, so keep the two identical.
  /// </summary>
  [JsonPropertyName("_t")]
  [XmlElement("_t")]
  public override string Type => "Actors/Devices/Selmelix/Requests/UninstallHesAppInstallation";

  /// <summary>
  /// Fixing the contract to this type keeps instances of other RequestMessage subtypes from
  /// comparing equal to this one.
  /// </summary>
  protected override System.Type EqualityContract => typeof(UninstallHesAppInstallationRequestMessage);

  #endregion

  #region Constructors

  /// <summary>
  /// The source argument defaults to null and is passed to the base unchanged, so the base decides
  /// what a missing source means.
  /// </summary>
  public UninstallHesAppInstallationRequestMessage(
    global::Torrinix.Messaging.IMessage                                                 correlation
    , global::System.Guid                                                             actorId
    , global::Torrinix.Actors.Devices.Selmelix.IHesAppInstallationRequest         request
    , global::Torrinix.Messaging.RequestSource?                                         source = null)
    : base(
      correlation
      , actorId
      , request
      , source) { }

  #endregion

  #region Deserialization Constructors

  /// <summary>
  /// The payload comes from the "request" property, and the remaining fields are left to the base
  /// JsonElement constructor.
  /// </summary>
  internal UninstallHesAppInstallationRequestMessage(JsonElement json)
    : base(
      json.GetHesAppInstallationRequest("request")
      , json) { }

  /// <summary>
  /// The payload is read with an empty prefix, while defaultPrefix and nsmgr go to the base for the
  /// other fields.
  /// </summary>
  internal UninstallHesAppInstallationRequestMessage(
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
  /// No extra fields are written here, so the JSON for this type is whatever the base writes.
  /// </summary>
  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  #endregion

  #region XML

  /// <summary>
  /// The start element uses a null prefix, so the writer picks one bound to the namespace.
  /// </summary>
  public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer
           .WriteStartElementAsync(
              null
              , "UninstallHesAppInstallationRequestMessage"
              , "urn:ieee:std:2030.5:ns")
           .ConfigureAwait(false);

    // Attributes have to precede child elements on the XmlWriter, so this order cannot be swapped.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region To Notification

  /// <summary>
  /// Returns the notification form of this request. The notification's constructor reads
  /// this.Request, so the same payload object reaches the notification together with the response
  /// and target actor id.
  /// </summary>
  protected internal override NotificationMessage
    ToNotification(global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
    => new UninstallHesAppInstallationNotificationMessage(this, response, targetActorId);

  #endregion

  #region ToString and Equality

  /// <inheritdoc />
  public override string ToString()
  {
    var builder = new StringBuilder();
    builder.Append("UninstallHesAppInstallationRequestMessage");
    builder.Append(" { ");
    // A space is appended only when PrintMembers wrote members, so an empty record prints as
    // "UninstallHesAppInstallationRequestMessage { }".
    if (PrintMembers(builder)) { builder.Append(' '); }

    builder.Append('}');
    return builder.ToString();
  }

  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <inheritdoc />
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc />
  public bool Equals(UninstallHesAppInstallationRequestMessage? other)
    => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #region Clone Constructors

  /// <summary>
  /// Record with-expressions call this copy constructor, and all state is copied through the base.
  /// </summary>
  private UninstallHesAppInstallationRequestMessage(UninstallHesAppInstallationRequestMessage original)
    : base(original) {}

  #endregion
}

/// <summary>
/// These extensions sit in the same assembly as the record, which lets them reach its internal
/// JsonElement constructor.
/// </summary>
public static class UninstallHesAppInstallationRequestMessageJsonSerializer
{
  /// <summary>
  /// This is the base reader, and every other method in the class reaches the constructor through
  /// it.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage GetUninstallHesAppInstallationRequestMessage(this JsonElement element) => new(element);

  /// <summary>
  /// The helper finds propertyName and converts it through the base reader. The static lambda
  /// captures nothing, so no closure is allocated.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage GetUninstallHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObject(
         element
         , propertyName
         , static e => e.GetUninstallHesAppInstallationRequestMessage());

  /// <summary>
  /// This is the nullable-result form of the named read, done through TryGetObject.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage? TryGetUninstallHesAppInstallationRequestMessage(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject(
         element
         , propertyName
         , static e => e.GetUninstallHesAppInstallationRequestMessage());

  /// <summary>
  /// The element itself is read as an array, and each item is converted by the base reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage> GetUninstallHesAppInstallationRequestMessageArray(this JsonElement element)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(
         element
         , static e => e.GetUninstallHesAppInstallationRequestMessage());

  /// <summary>
  /// The array is taken from propertyName and each item is converted by the base reader.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage> GetUninstallHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(
         element
         , propertyName
         , static e => e.GetUninstallHesAppInstallationRequestMessage());

  /// <summary>
  /// This is the Try form of the named-array read, and the whole list may come back null.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.UninstallHesAppInstallationRequestMessage>? TryGetUninstallHesAppInstallationRequestMessageArray(this JsonElement element, string propertyName)
    => global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(
         element
         , propertyName
         , static e => e.GetUninstallHesAppInstallationRequestMessage());
}
