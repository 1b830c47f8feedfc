/*
 * Immutable record for a surface type that can be built from plain values, a JsonElement or an
 * XmlElement, and written back to JSON or XML under the same names: albedoValue, index and kind.
 * The JSON extension methods reach the record through its internal constructors. ToXmlAsync wraps
 * the attribute writer and the element writer in one start and end element of the record's
 * namespace.
 */
namespace Torrinix.Common.Services.Catalog.Models;

using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

/// <summary>PV panel surface description.</summary>
[XmlType(TypeName = "SolarPanelSurfaceTypeModel", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record SolarPanelSurfaceTypeModel : ISolarPanelSurfaceTypeModel
{
	/// <summary>PV panel surface description.</summary>
	/// <remarks>Units = per Unit</remarks>
	[JsonPropertyName("albedoValue")]
	[XmlElement("albedoValue")]
	public double AlbedoValue { get; init; }
	/// <summary>Identifies the surface type</summary>
	[JsonPropertyName("index")]
	[XmlElement("index")]
	public string Index { get; init; }
	/// <summary>Named surface type</summary>
	[JsonPropertyName("kind")]
	[XmlElement("kind")]
	public string Kind { get; init; }

	public SolarPanelSurfaceTypeModel(double albedoValue, string index, string kind)
	{
		this.AlbedoValue = albedoValue;
		this.Index = index;
		this.Kind = kind;
	}

	/// <summary>
	/// Reads each of the three properties by name with the Torrinix.Text.Json getters; only code
	/// inside the assembly, such as the JSON extension methods, can call this constructor.
	/// </summary>
	internal SolarPanelSurfaceTypeModel(JsonElement json)
	{
		this.AlbedoValue = json.GetDouble("albedoValue");
		this.Index = json.GetString("index");
		this.Kind = json.GetString("kind");
	}

	internal SolarPanelSurfaceTypeModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		this.AlbedoValue = xmlElement.GetDoubleFromElement("albedoValue", defaultPrefix, nsmgr);
		this.Index = xmlElement.GetStringFromElement("index", defaultPrefix, nsmgr);
		this.Kind = xmlElement.GetStringFromElement("kind", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Writes only the three properties, with no start or end object, so the caller must already
	/// have opened the enclosing JSON object.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteDouble("albedoValue", this.AlbedoValue);
		writer.WriteString("index", this.Index);
		writer.WriteString("kind", this.Kind);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "SolarPanelSurfaceTypeModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Order matters: attributes must follow the start element and come before any child
		// element, which is why WriteXmlAttributesAsync runs first even though it writes nothing
		// for this type.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteDoubleToElementAsync("albedoValue", default, default, this.AlbedoValue).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("index", default, default, this.Index).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("kind", default, default, this.Kind).ConfigureAwait(false);
	}
}
