namespace Torrinix.Actors.Groups.Requests;

using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
///   Indicates a DCB list response message notification.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSelmelixNotificationMessage")]
public sealed record AddSelmelixNotificationMessage : NotificationMessage
{
  /// <inheritdoc />
  protected override Type EqualityContract => typeof(AddSelmelixNotificationMessage);

  /// <summary>
  ///   Initializes a new <see cref="AddSelmelixNotificationMessage" />.
  /// </summary>
  /// <param name="request">
  ///   The original request message.
  /// </param>
  /// <param name="response">
  ///   The service response message.
  /// </param>
  /// <param name="targetActorId">
  ///   The target actor identifier.
  /// </param>
  public AddSelmelixNotificationMessage(IAddSelmelixRequestMessage request, IResponseMessage response, Guid targetActorId)
    : base(request, response, targetActorId)
  {
  }

  /// <summary>
  ///   Initializes a new <see cref="AddSelmelixNotificationMessage" />.
  /// </summary>
  /// <param name="json">
  ///   The JSON element to deserialize from.
  /// </param>
  internal AddSelmelixNotificationMessage(JsonElement json)
    : base(json)
  {
  }

  /// <summary>
  ///   Intializes a new <see cref="AddSelmelixNotificationMessage" />.
  /// </summary>
  /// <param name="xmlElement">
  ///   The XML element to deserialize from.
  /// </param>
  /// <param name="defaultPrefix">
  ///   The default document namespace prefix.
  /// </param>
  /// <param name="nsmgr">
  ///   The namespace manager for the document.
  /// </param>
  internal AddSelmelixNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
  {
  }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element name must equal the XmlType TypeName so readers find the notification by the
    // same name it was written under.
    await writer.WriteStartElementAsync(default, "AddSelmelixNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must precede child elements while the start tag is open.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    // Writes the inherited notification fields, including the request type value below.
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // Closes the element opened above.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc />
  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Groups/Requests/AddSelmelix";

  /// <inheritdoc />
  public override string ToString()
  {
    // Overridden so the printed name is AddSelmelixNotificationMessage rather than the base record
    // name.
    StringBuilder builder = new();
    builder.Append("AddSelmelixNotificationMessage");
    builder.Append(" { ");
    // A separating space is added only when PrintMembers wrote at least one member, so an empty
    // notification prints as "AddSelmelixNotificationMessage { }".
    if (PrintMembers(builder))
      builder.Append(' ');

    // The closing brace is always appended, keeping the output balanced.
    builder.Append('}');
    // Built fresh on each call; nothing is cached.
    return builder.ToString();
  }

  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <inheritdoc />
  public override int GetHashCode() => base.GetHashCode();

  /// <inheritdoc />
  public bool Equals(AddSelmelixNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}
