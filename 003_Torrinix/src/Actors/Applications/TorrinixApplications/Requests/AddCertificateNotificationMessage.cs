/*
 * Notification record that carries an add-certificate request, its response and the actor to
 * notify. It can be built from those three parts, from a JSON element or from an XML element, and
 * it writes itself back out as JSON or XML. NotificationMessage reads and writes every shared
 * field; this record adds only its element name, its namespace and its `_rt` string. That string
 * is the same text as the request record's `_t`, which ties each notification to the kind of
 * request that produced it.
 */
using Torrinix.Messaging;
using NotificationMessage = Torrinix.Messaging.NotificationMessage;
using System;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// The XML type name and namespace here match the element that ToXmlAsync writes, so reading and
/// writing use one qualified name.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddCertificateNotificationMessage")]
public sealed record AddCertificateNotificationMessage : NotificationMessage
{
  /// <inheritdoc />
  protected override Type EqualityContract => typeof(AddCertificateNotificationMessage);


  /// <summary>
  /// initializes a new instance of the <see cref="T:AddCertificateNotificationMessage" /> class.
  /// </summary>
  /// <param name="request">The request.</param>
  /// <param name="response">The response.</param>
  /// <param name="targetActorId">The target actor identifier.</param>
  public AddCertificateNotificationMessage(IAddCertificateRequestMessage request, IResponseMessage response,
                                           Guid                          targetActorId)
      : base(request, response, targetActorId) { }

  /// <summary>
  /// Called by the JSON serializer's extension methods through new Generator(element); this record
  /// reads no fields of its own, so all parsing is done by the base constructor.
  /// </summary>
  internal AddCertificateNotificationMessage(JsonElement json)
      : base(json) { }

  /// <summary>
  /// The caller passes the prefix and namespace manager already resolved, and they go unchanged to
  /// the base.
  /// </summary>
  internal AddCertificateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr) { }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer)
    => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix lets the writer choose how to bind the 2030.5 namespace URN, so the element is
    // qualified by namespace rather than by a fixed prefix.
    await writer.WriteStartElementAsync(prefix: null, localName: "AddCertificateNotificationMessage", ns: @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // Keep this call before the element call: XmlWriter accepts attributes only while the start
    // tag is open, and it throws if an attribute follows child content.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    // Closes the element opened above, so the base writers' output always sits inside one
    // AddCertificateNotificationMessage element.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc />
  [JsonPropertyName("_rt"), XmlElement("_rt")]
  public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddCertificate";


  #region ToString / Equals / GetHashCode

  /// <inheritdoc />
  public override string ToString()
  {
    var builder = new StringBuilder();

    builder.Append(value: @"AddCertificateNotificationMessage");
    builder.Append(value: @" { ");

    // The space is added only when PrintMembers returns true. With members the result looks like
    // "AddCertificateNotificationMessage { X = 1 }", and with none it is
    // "AddCertificateNotificationMessage { }".
    if (this.PrintMembers(builder))
    {
      builder.Append(value: @" ");
    }

    builder.Append(value: @"}");

    return builder.ToString();
  }


  /// <inheritdoc />
  protected override bool PrintMembers(StringBuilder builder)
    => base.PrintMembers(builder);


  /// <inheritdoc />
  public override int GetHashCode()
    => base.GetHashCode();


  #endregion


  /// <summary>
  /// Copy constructor used by the record's clone for with-expressions; it copies through the base
  /// because this record has no fields of its own.
  /// </summary>
  private AddCertificateNotificationMessage(AddCertificateNotificationMessage original)
    : base(original) { }
}
