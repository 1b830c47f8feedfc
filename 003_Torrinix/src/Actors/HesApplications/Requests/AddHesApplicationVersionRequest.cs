/*
 * Holds one HES application version for an add request and moves it between objects, JSON and XML.
 * Public code builds it from a version, and internal constructors read it back from a JSON object
 * or an XML element. ToXmlAsync writes the wrapper element and then calls two virtual hooks, one
 * for attributes and one for child elements, so a derived record can extend either part.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// AddHesApplicationVersionRequest carries the HES application version to add.
/// </summary>
[XmlType("AddHesApplicationVersionRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public record AddHesApplicationVersionRequest : IAddHesApplicationVersionRequest
{
	/// <summary>
	/// AddHesApplicationVersionRequest carries the HES application version to add.
	/// </summary>
	public AddHesApplicationVersionRequest(IHesApplicationVersion hesApplicationVersion)
	{
		HesApplicationVersion = hesApplicationVersion;
	}

	internal AddHesApplicationVersionRequest(JsonElement json)
	{
		// Reads the nested object under the same "hesApplicationVersion" key that ToJson writes,
		// so reading and writing use one property name.
		HesApplicationVersion = json.GetHesApplicationVersion("hesApplicationVersion");
	}

	internal AddHesApplicationVersionRequest(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr)
	{
		// The child element is read with defaultPrefix.
		HesApplicationVersion = xmlElement.GetHesApplicationVersionFromElement("hesApplicationVersion", defaultPrefix, nsmgr);
	}

	/// <inheritdoc />
	public virtual void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteObject("hesApplicationVersion", HesApplicationVersion);
	}

	private const string XmlNamespace = "urn:ieee:std:2030.5:ns";

	/// <inheritdoc />
	public virtual async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AddHesApplicationVersionRequest", XmlNamespace)
			.ConfigureAwait(false);
		// Attributes go before child elements because XmlWriter rejects an attribute once element
		// content has started.
		await WriteXmlAttributesAsync(writer)
			.ConfigureAwait(false);
		await WriteXmlElementsAsync(writer)
			.ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public virtual ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
	{
		// Writes nothing. A completed default ValueTask avoids an async state machine while
		// leaving an override point for derived records.
		return default;
	}

	/// <inheritdoc />
	public virtual async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
	{
		await writer.WriteObjectToElementAsync("hesApplicationVersion", null, null, HesApplicationVersion).ConfigureAwait(false);
	}

	/// <summary>
	/// HesApplicationVersion of type IHesApplicationVersion
	/// </summary>
	[JsonPropertyName("hesApplicationVersion")]
	[XmlElement("hesApplicationVersion")]
	public IHesApplicationVersion HesApplicationVersion { get; init; }

	/// <inheritdoc />
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("AddHesApplicationVersionRequest");
		builder.Append(" { ");
		// PrintMembers is the record-synthesized member printer and returns true when it wrote
		// something, so the output reads "AddHesApplicationVersionRequest { HesApplicationVersion
		// = ... }".
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}
}
