using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Represents an energy data point for netZero.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyNetZeroDataPoint")]
public sealed record EnergyNetZeroDataPoint : EnergyProductionDataPoint, IEnergyNetZeroDataPoint
{
	/// <summary>
	/// Initializes a new instance of the <see cref="EnergyNetZeroDataPoint"/> record.
	/// </summary>
	/// <param name="cO2Saving">The co2Saving.</param>
	/// <param name="energySaving">The energySaving.</param>
	/// <param name="essIn">The essIn.</param>
	/// <param name="essOut">The essOut.</param>
	/// <param name="evAcIn">The evAcIn.</param>
	/// <param name="evAcOut">The evAcOut.</param>
	/// <param name="evDcIn">The evDcIn.</param>
	/// <param name="evDcOut">The evDcOut.</param>
	/// <param name="gridIn">The gridIn.</param>
	/// <param name="gridOut">The gridOut.</param>
	/// <param name="homeIn">The homeIn.</param>
	/// <param name="homeOut">The homeOut.</param>
	/// <param name="netZero">The netZero.</param>
	/// <param name="pvIn">The pvIn.</param>
	/// <param name="pvOut">The pvOut.</param>
	/// <param name="endDate">The endDate</param>
	/// <param name="startDate">The startDate</param>
	public EnergyNetZeroDataPoint(
		long endDate,
		long startDate,
		double? cO2Saving = null,
		double? energySaving = null,
		double? essIn = null,
		double? essOut = null,
		double? evAcIn = null,
		double? evAcOut = null,
		double? evDcIn = null,
		double? evDcOut = null,
		double? gridIn = null,
		double? gridOut = null,
		double? homeIn = null,
		double? homeOut = null,
		double? netZero = null,
		double? pvIn = null,
		double? pvOut = null) : base(endDate, startDate, cO2Saving, energySaving, essIn, essOut, evAcIn, evAcOut, evDcIn, evDcOut, gridIn, gridOut, homeIn, homeOut, pvIn, pvOut)
	{
		// Only NetZero is set here; every other flow and both dates go to the base constructor, so
		// a new field must be added in both places.
		NetZero = netZero;
	}

	/// <summary>
	/// A missing "netZero" property leaves NetZero null rather than failing, because TryGetDouble
	/// is the optional read.
	/// </summary>
	internal EnergyNetZeroDataPoint(JsonElement json) : base(json)
	{
		NetZero = json.TryGetDouble("netZero");
	}

	internal EnergyNetZeroDataPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		// The element is looked up under defaultPrefix through nsmgr, so both must match the
		// namespace the document actually binds.
		NetZero = xmlElement.TryGetDoubleFromElement("netZero", defaultPrefix, nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		// The base fields are written first, so "netZero" always follows them in the JSON object.
		writer.SafeWriteDouble("netZero", NetZero);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is always written in the "urn:ieee:std:2030.5:ns" namespace with a null
		// prefix, leaving the writer to choose or reuse a prefix.
		await writer.WriteStartElementAsync(null, "EnergyNetZeroDataPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes have to be written before any child element, otherwise XmlWriter has already
		// closed the start tag.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// NetZero is written after all the base elements, so the order of children stays base
		// first, then "netZero".
		await writer.SafeWriteDoubleToElementAsync("netZero", null, null, NetZero).ConfigureAwait(false);
	}

	/// <inheritdoc />
	[JsonPropertyName("netZero")]
	[XmlElement("netZero")]
	public double? NetZero { get; init; }
}
