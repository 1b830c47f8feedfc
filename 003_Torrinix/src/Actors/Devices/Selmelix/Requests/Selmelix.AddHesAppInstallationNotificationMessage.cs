using System;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Messaging;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Represents a notification message for adding a Hes application installation.
/// </summary>
[XmlType("AddHesAppInstallationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHesAppInstallationNotificationMessage
  : NotificationMessage<IHesApplicationInstallationDefinition>, IEquatable<AddHesAppInstallationNotificationMessage>
{
  #region Constructors

  /// <summary>
  /// Copy Constructor
  /// </summary>
  /// <param name="original">object to copy</param>
  private AddHesAppInstallationNotificationMessage(AddHesAppInstallationNotificationMessage original)
    : base(original)
  {
  }

  /// <summary>
  /// Constructs a new instance of the AddHesAppInstallationNotificationMessage class.
  /// </summary>
  /// <param name="request">The request message.</param>
  /// <param name="response">The response message.</param>
  /// <param name="targetActorId">The target actor ID.</param>
  public AddHesAppInstallationNotificationMessage(
    IAddHesAppInstallationRequestMessage request, IResponseMessage response, Guid targetActorId)
    : base(request, request.Request, response, targetActorId) { }

  /// <summary>
  /// Reads the installation definition from the "request" property, the same name the request
  /// message uses, so a notification carries the payload of the request it came from. As in the
  /// request, a missing value is not rejected here.
  /// </summary>
  internal AddHesAppInstallationNotificationMessage(JsonElement json)
    : base(HesApplicationInstallationDefinitionJsonSerializer.GetHesApplicationInstallationDefinition(json, "request")!, json)
  {
  }

  /// <summary>
  /// XML Element constructor.
  /// </summary>
  /// <param name="xmlElement">The element to copy</param>
  /// <param name="defaultPrefix">Default prefix to use</param>
  /// <param name="nsmgr">Namespace management object</param>
  /// <exception cref="ArgumentNullException">source is null</exception>
  /// <exception cref="InvalidOperationException">Encountering unhandled / unrecognized element types or when required element types are missing</exception>
  internal AddHesAppInstallationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(HesApplicationInstallationDefinitionXmlSerializer.GetHesApplicationInstallationDefinitionFromElement(xmlElement, "request", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
  {
  }

  #endregion

  #region Json Serialization

  /// <summary>
  /// Writes the current instance to the specified JSON writer in JSON format.
  /// </summary>
  /// <param name="writer">The Utf8JsonWriter to which the current instance will be serialized as JSON.</param>
  public override void ToJson(Utf8JsonWriter writer)
  {
    // Nothing extra is written; the base writes the payload together with the request, response
    // and target fields.
    base.ToJson(writer);
  }

  #endregion

  #region Xml Serialization

  /// <summary>
  /// Write the element to the specified XmlWriter instance.
  /// </summary>
  /// <param name="writer">The current XmlWriter instance for the serialized element to be serialized to.</param>
  /// <returns>ValueTask</returns>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // Name and namespace must match the XmlType attribute on this record so the element reads back
    // as a notification and not as the request.
    await writer.WriteStartElementAsync(null, "AddHesAppInstallationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes come before child elements because XmlWriter will not accept attributes after
    // content has been written.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Ends the element opened above so that later output sits as a sibling of this notification,
    // not inside it.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region Properties

  /// <summary>
  /// Serialized as "_rt"; it must equal the Type value of AddHesAppInstallationRequestMessage so a
  /// notification can be traced back to the request kind that raised it.
  /// </summary>
  [JsonPropertyName("_rt"), XmlElement("_rt")]
  public override string RequestType => "Actors/Devices/Selmelix/Requests/AddHesAppInstallation";

  #endregion

  #region Overrides

  /// <summary>
  /// Returns a string representation of the AddHesAppInstallationNotificationMessage class.
  /// </summary>
  /// <returns>A string that represents the AddHesAppInstallationNotificationMessage class.</returns>
  public override string ToString()
  {
    // Builds "AddHesAppInstallationNotificationMessage { ... }" using this sealed type name, with
    // members supplied by the base PrintMembers.
    var builder = new StringBuilder();
    builder.Append(nameof(AddHesAppInstallationNotificationMessage));
    builder.Append(" { ");
    
    // A trailing space is added only when the base printed something, so an instance with no
    // members prints as "{ }" with no doubled space.
    if (this.PrintMembers(builder))
      builder.Append(' ');

    // The closing brace is always written, so the output stays balanced even when there are no
    // members.
    builder.Append('}');
    return builder.ToString();
  }

  /// <summary>
  /// Sets the additional values for the AddHesAppInstallationNotificationMessage object in the provided StringBuilder instance.
  /// </summary>
  /// <param name="builder">The StringBuilder instance to set the additional values in.</param>
  /// <returns>True if any additional values were set in the StringBuilder instance; otherwise, false.</returns>
  protected  override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <summary>
  /// Returns a hash code value for the current object instance.
  /// </summary>
  /// <returns>An <see cref="int" /> representing the hash code value of the AddHesAppInstallationNotificationMessage object.</returns>
  public override int GetHashCode() => base.GetHashCode();

  /// <summary>
  /// Gets the type of the contract for equality.
  /// </summary>
  protected override Type EqualityContract => typeof(AddHesAppInstallationNotificationMessage);

  #region IEquatable<T>

  /// <summary>
  /// Determines whether the specified <see cref="AddHesAppInstallationNotificationMessage" />
  /// is equal to the current <see cref="AddHesAppInstallationNotificationMessage" />.
  /// </summary>
  /// <param name="other">The <see cref="AddHesAppInstallationNotificationMessage" /> object to compare against the current object.</param>
  /// <returns>True if the specified object is equal to the current object; otherwise, false.</returns>
  public bool Equals(AddHesAppInstallationNotificationMessage? other)
    => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #endregion
}
