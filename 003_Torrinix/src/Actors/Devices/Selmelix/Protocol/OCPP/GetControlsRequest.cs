/*
 * Carries one optional name for a controls request and converts it to and from JSON and XML,
 * placing the XML wrapper element in the urn:ieee:std:2030.5:ns namespace. The record is sealed,
 * so its attribute and element writers are plain methods rather than override points.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(TypeName = "GetControlsRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetControlsRequest : IGetControlsRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	[JsonPropertyName("name")]
	[XmlElement("name")]
	public string Name { get; init; }

	/// <summary>
	/// Name defaults to null, so code that reads Name, including the two writers below, must allow
	/// for it being null.
	/// </summary>
	public GetControlsRequest(string name = null)
	{
		Name = name;
	}

	internal GetControlsRequest(JsonElement json)
	{
		Name = json.TryGetString("name");
	}

	internal GetControlsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteString("name", Name);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "GetControlsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// No attributes are written, and the already-completed default ValueTask avoids allocating a
	/// task.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default(ValueTask);
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
	}
}
