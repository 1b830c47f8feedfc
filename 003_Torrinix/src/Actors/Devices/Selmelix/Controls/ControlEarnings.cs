/*
 * Holds three optional text values about a control's cost and price as an immutable record, and
 * moves them between objects, JSON and XML. An instance is built from arguments, from a
 * JsonElement or from an XmlElement, and each of these reads the same three names. ToJson and
 * ToXmlAsync write those names back. ToXmlAsync wraps the child elements in a ControlEarnings
 * element in the IEEE 2030.5 namespace, while ToJson writes only the properties.
 */
namespace Torrinix.Actors.Devices.Selmelix.Controls;

using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;


/// <summary>
/// Earning information for a given control
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlEarnings")]
public sealed record ControlEarnings : IControlEarnings
{
	/// <summary>
	/// Final cost.
	/// Type: String
	/// </summary>
	[XmlElement("finalCost")]
	[JsonPropertyName("finalCost")]
	public String? FinalCost { get; init; }

	/// <summary>
	/// Price description.
	/// Type: String
	/// </summary>
	[XmlElement("priceDescription")]
	[JsonPropertyName("priceDescription")]
	public String? PriceDescription { get; init; }

	/// <summary>
	/// Running cost.
	/// Type: String
	/// </summary>
	[XmlElement("runningCost")]
	[JsonPropertyName("runningCost")]
	public String? RunningCost { get; init; }

	/// <summary>
	/// Every argument defaults to null, so an empty record can be created and filled later with
	/// init setters or a with expression.
	/// </summary>
	public ControlEarnings(String? finalCost = default, String? priceDescription = default, String? runningCost = default)
	{
		FinalCost = finalCost;
		PriceDescription = priceDescription;
		RunningCost = runningCost;
	}

	/// <summary>
	/// Each property is looked up by its JSON name on the given object, and all three go through
	/// the Try helpers because none of them is required.
	/// </summary>
	internal ControlEarnings(JsonElement json)
	{
		FinalCost = json.TryGetString("finalCost");
		PriceDescription = json.TryGetString("priceDescription");
		RunningCost = json.TryGetString("runningCost");
	}

	/// <summary>
	/// defaultPrefix and nsmgr are passed on to each lookup so the namespaced names can be
	/// resolved, and the caller has to supply both.
	/// </summary>
	internal ControlEarnings(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
	{
		FinalCost = xmlElement.TryGetStringFromElement("finalCost", defaultPrefix, nsmgr);
		PriceDescription = xmlElement.TryGetStringFromElement("priceDescription", defaultPrefix, nsmgr);
		RunningCost = xmlElement.TryGetStringFromElement("runningCost", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Only the three properties are written, with no start or end object, so the caller must
	/// already have opened a JSON object on writer.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteString("finalCost", FinalCost);
		writer.SafeWriteString("priceDescription", PriceDescription);
		writer.SafeWriteString("runningCost", RunningCost);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(
			prefix: default,
			localName: "ControlEarnings",
			ns: "urn:ieee:std:2030.5:ns"
			).ConfigureAwait(false);

		// Attributes come before child elements because XmlWriter accepts attributes only while
		// the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// This type has no attributes, so nothing is written and a task that is already complete is
	/// returned.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{ return ValueTask.CompletedTask; }

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteStringToElementAsync("finalCost", default, default, FinalCost).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("priceDescription", default, default, PriceDescription).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("runningCost", default, default, RunningCost).ConfigureAwait(false);
	}
}
