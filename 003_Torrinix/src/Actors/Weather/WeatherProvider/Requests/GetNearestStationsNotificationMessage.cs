/*
 * A sealed notification record for the get-nearest-stations request, built from JSON, from an XML
 * element, or from a request with its response and target actor id, with every constructor handing
 * straight to NotificationMessage. It adds no fields, so JSON output, printing, hashing and
 * equality are the base record's. XML output puts the base's attributes and then its child
 * elements inside an element of the same name in the 2030.5 namespace. RequestType gives a fixed
 * route string under "_rt".
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

[XmlType("GetNearestStationsNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetNearestStationsNotificationMessage : NotificationMessage
{
  internal GetNearestStationsNotificationMessage( JsonElement json) : base(json)
  { }

  internal GetNearestStationsNotificationMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
   { }

  public GetNearestStationsNotificationMessage(IGetNearestStationsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
  { }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "GetNearestStationsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // XmlWriter accepts attributes only before any child content, so this call has to precede the
    // element writing.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Weather/WeatherProvider/Requests/GetNearestStations";

  public override String ToString()
  {
    StringBuilder builder = new StringBuilder();

    builder.Append("GetNearestStationsNotificationMessage");

    builder.Append(" { ");

    // The extra space is added only when PrintMembers reports output, so the text ends in "{ ...
    // }" or "{ }".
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

  /// <summary>
  /// An identical reference short-circuits to true; anything else goes to the base record's
  /// equality.
  /// </summary>
  public bool Equals(GetNearestStationsNotificationMessage? other) => ((object)this == other) || base.Equals(other);
}
