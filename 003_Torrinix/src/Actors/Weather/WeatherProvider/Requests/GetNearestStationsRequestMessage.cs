/*
 * A sealed request record that carries an IGetNearestStationsRequest inside the
 * GrainRequestMessage envelope. It is created from JSON, from XML, or from a correlation message,
 * actor id, request and optional source. Each deserializing constructor reads the inner request
 * from its "request" member before passing the remaining data to the base. Type gives a fixed
 * route string under "_t". ToNotification turns the request and a response into a
 * GetNearestStationsNotificationMessage.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;

[XmlType("GetNearestStationsRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetNearestStationsRequestMessage : GrainRequestMessage<IGetNearestStationsRequest>, IGetNearestStationsRequestMessage
{
  /// <summary>
  /// The inner request is read from the "request" property, and the same JSON element also goes to
  /// the base for the envelope fields.
  /// </summary>
  internal GetNearestStationsRequestMessage(JsonElement json) : base(json.GetGetNearestStationsRequest("request"), json)
  { }

  /// <summary>
  /// The inner request lookup uses an empty prefix, while defaultPrefix goes only to the base. This
  /// constructor needs a non-null manager, which the XML extension methods always supply.
  /// </summary>
  internal GetNearestStationsRequestMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetGetNearestStationsRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
  { }

  public GetNearestStationsRequestMessage(IMessage correlation, Guid actorId, IGetNearestStationsRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
  { }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "GetNearestStationsRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  [JsonPropertyName("_t")]
  [XmlElement("_t")]
  public override String Type => "Actors/Weather/WeatherProvider/Requests/GetNearestStations";

  /// <summary>
  /// The notification keeps this request together with the response and target actor id.
  /// </summary>
  protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
  {
    return new GetNearestStationsNotificationMessage(this, response, targetActorId);
  }

  public override String ToString()
  {
    StringBuilder builder = new StringBuilder();

    builder.Append("GetNearestStationsRequestMessage");

    builder.Append(" { ");

    if (PrintMembers(builder))
      builder.Append(' ');

    builder.Append('}');

    return builder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    return base.PrintMembers(builder);
  }

  public override int GetHashCode() => base.GetHashCode();

  public bool Equals(GetNearestStationsRequestMessage? other) => ((object)this == other) || base.Equals(other);
}
