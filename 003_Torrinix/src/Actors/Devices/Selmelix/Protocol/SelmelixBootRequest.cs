/*
 * Holds a boot request made of a charging station and a boot reason as an immutable record. The
 * record reads itself from JSON or XML through its internal constructors and writes itself back
 * through ToJson or ToXmlAsync.
 */
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

[XmlType("SelmelixBootRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixBootRequest
: ISelmelixBootRequest
{
	/// <summary>
	/// Both arguments are stored as given, without checks.
	/// </summary>
	public SelmelixBootRequest(ISelmelixChargingStation chargingStation, SelmelixBootReason reason)
	{
		ChargingStation = chargingStation;
		Reason = reason;
	}

	internal SelmelixBootRequest(JsonElement json)
	{
		ChargingStation = json.GetSelmelixChargingStation("chargingStation");
		Reason = json.GetSelmelixBootReason("reason");
	}

	/// <summary>
	/// defaultPrefix is not used here: both children are looked up with an empty prefix and the
	/// shared nsmgr.
	/// </summary>
	internal SelmelixBootRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		ChargingStation = xmlElement.GetSelmelixChargingStationFromElement("chargingStation", "", nsmgr);
		Reason = xmlElement.GetSelmelixBootReasonFromElement("reason", "", nsmgr);
	}

	/// <summary>
	/// Writes only the two properties, so the caller must already have opened a JSON object on
	/// writer.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteObject("chargingStation", ChargingStation);
		writer.WriteStringEnum("reason", Reason);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes must be written before child elements, as XmlWriter requires, and the start
		// and end calls must stay paired.
		await writer.WriteStartElementAsync(null, "SelmelixBootRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// No attributes exist, so no work is done.
		return ValueTask.CompletedTask;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteObjectToElementAsync("chargingStation", default, default, ChargingStation).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("reason", default, default, Reason).ConfigureAwait(false);
	}

	[JsonPropertyName("chargingStation")]
	[XmlElement("chargingStation")]
	public ISelmelixChargingStation ChargingStation { get; init; }

	[JsonPropertyName("reason")]
	[XmlElement("reason")]
	public SelmelixBootReason Reason { get; init; }
}
