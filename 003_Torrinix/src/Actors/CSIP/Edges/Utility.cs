/*
 * Record for an edge whose relationship is the fixed string Actors/CSIP/Utility, carrying an
 * effective date range. It can be built from arguments, a JSON element or an XML element, and
 * written back to JSON or XML. Each constructor runs the EdgeIn base constructor before filling
 * the two dates. The writers likewise emit base content first and then append the end date
 * followed by the start date. The XML writer wraps all of this in a Utility element in the 2030.5
 * namespace.
 */
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Edges;

[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Utility")]
public sealed record Utility
	: EdgeIn, IUtility
{
	public Utility
	(
		DateTimeOffset effectiveStartDate,
		Guid id, 
		String relatedPartitionKey, 
		Guid sinkId, 
		Guid vertexId,
		DateTimeOffset? effectiveEndDate = null) 
		: base(id, relatedPartitionKey, sinkId, vertexId)
	{
		EffectiveEndDate = effectiveEndDate;
		EffectiveStartDate = effectiveStartDate;
	}
    
	internal Utility(JsonElement json) : base(json)
	{
		// The end date is read with the Try reader into a nullable property, while the start date
		// uses the plain reader; this matches the optional and mandatory parameters of the public
		// constructor.
		EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
		EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
	}

	internal Utility(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
		EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		// SafeWrite takes the nullable end date; the start date always has a value.
		writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
		writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "Utility", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate)
			.ConfigureAwait(false);

		await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate)
			.ConfigureAwait(false);

	}

	[JsonPropertyName("effectiveEndDate")]
	[XmlElementAttribute("effectiveEndDate")]
	public DateTimeOffset? EffectiveEndDate { get; init; }

	[JsonPropertyName("effectiveStartDate")]
	[XmlElementAttribute("effectiveStartDate")]
	public DateTimeOffset EffectiveStartDate { get; init; }

	[JsonPropertyName("r")]
	[XmlElement("r")]
	public override string Relationship
	{
		get => "Actors/CSIP/Utility";
	}
}
