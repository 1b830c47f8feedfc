/*
 * Holds a start/end time window as an immutable record and converts it to and from JSON and XML.
 * Instances come from the public constructor or from the internal constructors, which read a
 * parsed JSON object or an XML element. Output goes through ToJson or ToXmlAsync, and both write
 * endDateUtc before startDateUtc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
  [XmlType(TypeName = "SelmelixCompositeScheduleRequest", Namespace = "urn:ieee:std:2030.5:ns")]
  public sealed record SelmelixCompositeScheduleRequest : ISelmelixCompositeScheduleRequest
  {

    /// <summary>
    /// Stores the two dates as given, with no check that the start precedes the end.
    /// </summary>
    public SelmelixCompositeScheduleRequest(DateTimeOffset endDateUtc, DateTimeOffset startDateUtc)
    {
      EndDateUtc = endDateUtc;
      StartDateUtc = startDateUtc;
    }

    /// <summary>
    /// Reads both dates with the non-Try getters, so both properties count as required here.
    /// </summary>
    internal SelmelixCompositeScheduleRequest(JsonElement json)
    {
      EndDateUtc = json.GetDateTimeOffset("endDateUtc");
      StartDateUtc = json.GetDateTimeOffset("startDateUtc");
    }

    /// <summary>
    /// Looks up each child element by name through defaultPrefix and nsmgr, so the caller must bind
    /// that prefix to the namespace the elements use.
    /// </summary>
    internal SelmelixCompositeScheduleRequest(XmlElement xmlElement,string defaultPrefix, XmlNamespaceManager nsmgr)
    {
      EndDateUtc = xmlElement.GetDateTimeOffsetFromElement("endDateUtc", defaultPrefix, nsmgr);
      StartDateUtc = xmlElement.GetDateTimeOffsetFromElement("startDateUtc", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties, so the caller must already have opened the enclosing JSON
    /// object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
      writer.WriteDateTimeOffset("endDateUtc", EndDateUtc);
      writer.WriteDateTimeOffset("startDateUtc", StartDateUtc);
    }

    /// <summary>
    /// Wraps the attribute and element output in one element in the urn:ieee:std:2030.5:ns
    /// namespace, matching the XmlType attribute above.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
      await writer.WriteStartElementAsync(null, "SelmelixCompositeScheduleRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed ValueTask, so no attributes are written.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
      return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
      await writer.WriteDateTimeOffsetToElementAsync("endDateUtc", default, default, EndDateUtc).ConfigureAwait(false);
      await writer.WriteDateTimeOffsetToElementAsync("startDateUtc", default, default, StartDateUtc).ConfigureAwait(false);
    }

    [JsonPropertyName("endDateUtc")]
    [XmlElement("endDateUtc")]
    public DateTimeOffset EndDateUtc { get; init; }

    [JsonPropertyName("startDateUtc")]
    [XmlElement("startDateUtc")]
    public DateTimeOffset StartDateUtc { get; init; }

    /// <summary>
    /// Produces "SelmelixCompositeScheduleRequest { EndDateUtc = …, StartDateUtc = … }", where each
    /// date uses DateTimeOffset.ToString.
    /// </summary>
    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append(nameof(SelmelixCompositeScheduleRequest));
      sb.Append(" { ");
      if (PrintMembers(sb))
      {
        sb.Append(' ');
      }
      sb.Append('}');
      return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
      // Throws InsufficientExecutionStackException when little stack remains, rather than
      // overflowing during deep nested printing.
      RuntimeHelpers.EnsureSufficientExecutionStack();
      builder.Append("EndDateUtc");
      builder.Append(" = ");
      builder.Append(EndDateUtc.ToString());
      builder.Append(", ");
      builder.Append("StartDateUtc");
      builder.Append(" = ");
      builder.Append(StartDateUtc.ToString());
      return true;
    }
  }
}
