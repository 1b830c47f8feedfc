/*
 * Immutable manufacturer model record with a brand name, an integer id and a model name, built
 * from plain values, JSON or XML and written back under the names brandName, id and modelName. The
 * JSON and XML extension classes beside the interface create it through the internal constructors.
 * The XML constructor receives the prefix and namespace manager that those extensions default.
 */
namespace Torrinix.Common.Services.Catalog.Models;

using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

/// <summary>Manufacturer Model information.</summary>
[XmlType(TypeName = "UninterruptedPowerSupplyModel", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record UninterruptedPowerSupplyModel : IUninterruptedPowerSupplyModel
{
	/// <summary>Manufacturer name.</summary>
	[JsonPropertyName("brandName")]
	[XmlElement("brandName")]
	public string BrandName { get; init; }
	/// <summary>Manufacturer's model ID.</summary>
	[JsonPropertyName("id")]
	[XmlElement("id")]
	public int Id { get; init; }
	/// <summary>Manufacturer's friendly model name.</summary>
	[JsonPropertyName("modelName")]
	[XmlElement("modelName")]
	public string ModelName { get; init; }

	public UninterruptedPowerSupplyModel(string brandName, int id, string modelName)
	{
		this.BrandName = brandName;
		this.Id = id;
		this.ModelName = modelName;
	}

	internal UninterruptedPowerSupplyModel(JsonElement json)
	{
		this.BrandName = json.GetString("brandName");
		this.Id = json.GetInt32("id");
		this.ModelName = json.GetString("modelName");
	}

	/// <summary>
	/// defaultPrefix and nsmgr are used together to locate each named child element; the extensions
	/// supply "ns" and the record's namespace when the caller passes neither.
	/// </summary>
	internal UninterruptedPowerSupplyModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		this.BrandName = xmlElement.GetStringFromElement("brandName", defaultPrefix, nsmgr);
		this.Id = xmlElement.GetInt32FromElement("id", defaultPrefix, nsmgr);
		this.ModelName = xmlElement.GetStringFromElement("modelName", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Emits the properties into an object the caller has already started, in the same order that
	/// WriteXmlElementsAsync uses for the child elements.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteString("brandName", this.BrandName);
		writer.WriteInt32("id", this.Id);
		writer.WriteString("modelName", this.ModelName);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "UninterruptedPowerSupplyModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// This type has no attributes, so returning a completed default ValueTask lets ToXmlAsync
		// keep the same call sequence as types that do have attributes.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringToElementAsync("brandName", default, default, this.BrandName).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("id", default, default, this.Id).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("modelName", default, default, this.ModelName).ConfigureAwait(false);
	}
}
