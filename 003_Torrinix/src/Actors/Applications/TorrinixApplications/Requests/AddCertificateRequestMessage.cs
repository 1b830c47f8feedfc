/*
 * Request record asking an actor to add an ICertificate. It is built from a correlation message,
 * an actor id, the certificate and an optional source, or rebuilt from JSON or XML. The
 * certificate is read from the "request" property or child element, and the base RequestMessage
 * constructor handles the rest of the payload. When a response exists, ToNotification wraps this
 * request, that response and a target actor into an AddCertificateNotificationMessage, whose `_rt`
 * matches this record's `_t`.
 */
using Torrinix.Authentication.Certificates;
using Torrinix.Messaging;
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
/// Same namespace as the notification record, so both message kinds are read and written in one XML
/// namespace.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddCertificateRequestMessage")]
public sealed record AddCertificateRequestMessage : RequestMessage<ICertificate>, IAddCertificateRequestMessage
{
  /// <inheritdoc />
  protected override Type EqualityContract => typeof(AddCertificateRequestMessage);


  /// <summary>
  /// initializes a new instance of the <see cref="T:AddCertificateRequestMessage" /> class.
  /// </summary>
  /// <param name="correlation">The correlation.</param>
  /// <param name="actorId">The actor identifier.</param>
  /// <param name="request">The request.</param>
  /// <param name="source">The source.</param>
  public AddCertificateRequestMessage(IMessage correlation, Guid actorId, ICertificate request, RequestSource?    source=default)
      : base(correlation, actorId, request, source) { }

  /// <summary>
  /// The certificate is parsed from "request" while the constructor arguments are evaluated, so it
  /// exists before the base constructor reads the other fields from the same element.
  /// </summary>
  internal AddCertificateRequestMessage(JsonElement json)
      : base(request:   json.GetCertificate(propertyName: "request"),
             json:      json) { }


  /// <summary>
  /// The certificate child is looked up with its own prefix argument, while the caller's
  /// defaultPrefix goes to the base. The same nsmgr serves both reads.
  /// </summary>
  internal AddCertificateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(request:    xmlElement.GetCertificateFromElement(propertyName: "request", "", nsmgr),
           xmlElement: xmlElement,
           defaultPrefix,
           nsmgr) { }

  /// <inheritdoc />
  public override void ToJson(Utf8JsonWriter writer)
    => base.ToJson(writer);

  /// <inheritdoc />
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(prefix: null, localName: "AddCertificateRequestMessage", ns: @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // Same order as in the notification record: attributes go first while the start tag is still
    // open, then child elements.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <inheritdoc />
  [JsonPropertyName("_t"), XmlElement("_t")]
  public override string Type => "Actors/Applications/TorrinixApplications/Requests/AddCertificate";

  /// <inheritdoc />
  protected internal override NotificationMessage ToNotification(IResponseMessage response,
                                                                 Guid              targetActorId)
    => new AddCertificateNotificationMessage(this, response, targetActorId);


  #region ToString / Equals / GetHashCode

  /// <inheritdoc />
  public override string ToString()
  {
    var builder = new StringBuilder();

    builder.Append(value: @"AddCertificateRequestMessage");
    builder.Append(value: @" { ");

    // With no members the output is "AddCertificateRequestMessage { }". Otherwise the added space
    // balances the one written after the opening brace.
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
  /// Private copy constructor that backs with-expressions on this sealed record; all copied state
  /// lives in the base.
  /// </summary>
  private AddCertificateRequestMessage(AddCertificateRequestMessage original)
    : base(original) { }
}
