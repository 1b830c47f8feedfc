/*
 * A sealed notification record for the add-weather-station request, built from JSON, from an XML
 * element, or from a request with its response and target actor id, with every constructor handing
 * straight to NotificationMessage. JSON output, printing, hashing and equality all come from the
 * base record. XML output wraps the base's attributes and child elements in an element of the same
 * name in the urn:ieee:std:2030.5:ns namespace. RequestType supplies a fixed route string under
 * the "_rt" name.
 */
namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

[XmlType("AddWeatherStationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddWeatherStationNotificationMessage : NotificationMessage
{
  internal AddWeatherStationNotificationMessage( JsonElement json) : base(json)
  { }

  internal AddWeatherStationNotificationMessage(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager? nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  { }

  public AddWeatherStationNotificationMessage(IAddWeatherStationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
  { }

  public override void ToJson(Utf8JsonWriter writer)
  {
    base.ToJson(writer);
  }

  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    await writer.WriteStartElementAsync(null, "AddWeatherStationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // Attributes have to be written while the start tag is still open, so this step must come
    // before the child elements.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }


  [JsonPropertyName("_rt")]
  [XmlElement("_rt")]
  public override string RequestType => "Actors/Weather/WeatherProvider/Requests/AddWeatherStation";

  public override String ToString()
  {
    StringBuilder builder = new StringBuilder();

    builder.Append("AddWeatherStationNotificationMessage");

    builder.Append(" { ");

    // PrintMembers returns true only when it wrote something, so an empty result still gives
    // "AddWeatherStationNotificationMessage { }" without a doubled space.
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
  /// A reference match returns true at once; otherwise the base record's comparison decides.
  /// </summary>
  public bool Equals(AddWeatherStationNotificationMessage? other) => ((object)this == other) || base.Equals(other);
}
