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
/// Request message record for adding a Hes application installation.
/// </summary>
[XmlType("AddHesAppInstallationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHesAppInstallationRequestMessage
  : RequestMessage<IHesApplicationInstallationDefinition>, IAddHesAppInstallationRequestMessage,  IEquatable<AddHesAppInstallationRequestMessage>
{
  #region Constructors

  /// <summary>
  /// Constructs a new instance of the AddHesAppInstallationRequestMessage record.
  /// </summary>
  /// <param name="correlation">Message reference for response, error, and notification correlation.</param>
  /// <param name="actorId">ActorId Guid.</param>
  /// <param name="request">Request to receive.</param>
  /// <param name="source">Supplies the message source information.</param>
  public AddHesAppInstallationRequestMessage(IMessage correlation, Guid actorId, IHesApplicationInstallationDefinition request, RequestSource? source = null)
    : base(correlation, actorId, request, source)
  {
  }

  /// <summary>
  /// Copy Constructor
  /// </summary>
  /// <param name="original">object to copy</param>
  private AddHesAppInstallationRequestMessage(AddHesAppInstallationRequestMessage original)
    : base(original)
  {
  }

  /// <summary>
  /// JSON constructor: the "request" property is read as the installation definition before the
  /// base reads the remaining envelope fields from the same element. The null-forgiving operator
  /// means a missing "request" is not rejected here, so any check for it has to happen in the base.
  /// </summary>
  internal AddHesAppInstallationRequestMessage(JsonElement json)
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
  internal AddHesAppInstallationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(HesApplicationInstallationDefinitionXmlSerializer.GetHesApplicationInstallationDefinitionFromElement(xmlElement, "request", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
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
    // Adds no fields of its own; the request payload and envelope are written entirely by the
    // base, so the JSON shape matches what the JSON constructor reads back.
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
    // The element name and namespace must stay equal to the XmlType attribute on this record and
    // to the namespace the XML helpers register for the "ns" prefix, or the written XML will not
    // read back.
    await writer.WriteStartElementAsync(null, "AddHesAppInstallationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes have to be written straight after the start element and before any child element,
    // because XmlWriter cannot add attributes once content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the element opened above; leaving this out would nest any following output inside
    // this message.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  #endregion

  #region Properties

  /// <summary>
  /// This string is the type discriminator serialized as "_t"; it must stay identical to
  /// RequestType on the matching notification, which is the same literal.
  /// </summary>
  [JsonPropertyName("_t"), XmlElement("_t")]
  public override string Type => "Actors/Devices/Selmelix/Requests/AddHesAppInstallation";

  /// <summary>
  /// Creates a NotificationMessage object based on the current request message, response message, and target actor ID.
  /// </summary>
  /// <param name="response">The response message to use in creating the NotificationMessage object.</param>
  /// <param name="targetActorId">The target actor ID to use in creating the NotificationMessage object.</param>
  /// <returns>The created NotificationMessage object.</returns>
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    => new AddHesAppInstallationNotificationMessage(this, response, targetActorId);

  #endregion

  #region Overrides

  /// <summary>
  /// Returns a string representation of the AddHesAppInstallationRequestMessage object.
  /// </summary>
  /// <returns>
  /// A string representation of the AddHesAppInstallationRequestMessage object, including any additional members of the object.
  /// </returns>
  public override string ToString()
  {
    // Keeps the usual record layout "Name { members }", but the name is always this sealed type,
    // whatever EqualityContract the base would report.
    var builder = new StringBuilder();
    builder.Append(nameof(AddHesAppInstallationRequestMessage));
    builder.Append(" { ");
    
    // The extra space goes in only when members were printed, so an empty record prints as
    // "AddHesAppInstallationRequestMessage { }".
    if (this.PrintMembers(builder))
      builder.Append(' ');

    builder.Append('}');
    return builder.ToString();
  }

  /// <summary>
  /// Sets the additional values for the AddHesAppInstallationRequestMessage object in the provided StringBuilder instance.
  /// </summary>
  /// <param name="builder">The StringBuilder instance to set the additional values in.</param>
  /// <returns>True if any additional values were set in the StringBuilder instance; otherwise, false.</returns>
  protected  override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <summary>
  /// Returns a hash code value for the current object instance.
  /// </summary>
  /// <returns>An <see cref="int" /> representing the hash code value of the AddHesAppInstallationRequestMessage object.</returns>
  public override int GetHashCode() => base.GetHashCode();

  /// <summary>
  /// Gets the type of the contract for equality.
  /// </summary>
  protected override Type EqualityContract => typeof(AddHesAppInstallationRequestMessage);

  #region IEquatable<T>

  /// <summary>
  /// Determines whether the specified <see cref="AddHesAppInstallationRequestMessage" />
  /// is equal to the current <see cref="AddHesAppInstallationRequestMessage" />.
  /// </summary>
  /// <param name="other">The <see cref="AddHesAppInstallationRequestMessage" /> object to compare against the current object.</param>
  /// <returns>True if the specified object is equal to the current object; otherwise, false.</returns>
  public bool Equals(AddHesAppInstallationRequestMessage? other)
    => ReferenceEquals(this, other) || base.Equals(other);

  #endregion

  #endregion
}
