/*
 * Sealed record that carries one HES application version and converts it to and from JSON and XML.
 * Internal constructors read the "hesApplicationVersion" child from a JSON object or an XML
 * element, and ToJson writes that property back. ToXmlAsync wraps the child in a
 * HesApplicationVersionRequest element in the urn:ieee:std:2030.5:ns namespace, writing attributes
 * first and child elements second.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// HesApplicationVersionRequest carries a HES application version.
/// </summary>
[XmlType("HesApplicationVersionRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationVersionRequest : IHesApplicationVersionRequest
{
	/// <summary>
	/// HesApplicationVersionRequest carries a HES application version.
	/// </summary>
	public HesApplicationVersionRequest(IHesApplicationVersion hesApplicationVersion)
	{
		HesApplicationVersion = hesApplicationVersion;
	}

	internal HesApplicationVersionRequest(JsonElement json)
	{
		// Uses the same key that ToJson writes, so JSON reading and writing share one property
		// name.
		HesApplicationVersion = json.GetHesApplicationVersion("hesApplicationVersion");
	}

	internal HesApplicationVersionRequest(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr)
	{
		HesApplicationVersion = xmlElement.GetHesApplicationVersionFromElement("hesApplicationVersion", "", nsmgr);
	}

	/// <inheritdoc />
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteObject("hesApplicationVersion", HesApplicationVersion);
	}

	/// <summary>
	/// Used by ToXmlAsync and matches the namespace given in the XmlType attribute.
	/// </summary>
	private const string XmlNamespace = "urn:ieee:std:2030.5:ns";

	/// <inheritdoc />
	public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		// A null prefix leaves the choice of prefix for the given namespace to the writer.
		await writer.WriteStartElementAsync(null, "HesApplicationVersionRequest", XmlNamespace)
			.ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer)
			.ConfigureAwait(false);
		await WriteXmlElementsAsync(writer)
			.ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
	{
		// No attributes are written. The method stays because ToXmlAsync calls it before the child
		// elements.
		return default;
	}

	/// <inheritdoc />
	public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
	{
		await writer.WriteObjectToElementAsync("hesApplicationVersion", null, null, HesApplicationVersion).ConfigureAwait(false);
	}

	/// <summary>
	/// HesApplicationVersion of type IHesApplicationVersion
	/// </summary>
	[JsonPropertyName("hesApplicationVersion")]
	[XmlElement("hesApplicationVersion")]
	public IHesApplicationVersion HesApplicationVersion { get; init; }
}
