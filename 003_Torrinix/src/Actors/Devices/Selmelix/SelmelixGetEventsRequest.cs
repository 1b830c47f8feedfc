using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
/// <remarks>
/// Defines the attributes for a <c>Torrinix.Actors.Devices.Selmelix.SelmelixGetEventsRequest</c>
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetEventsRequest")]
public sealed record SelmelixGetEventsRequest
:
	ISelmelixGetEventsRequest,
	Torrinix.Graph.IGraphSerializable,
	Torrinix.Graph.IXmlSerialize,
	Torrinix.Graph.IJsonSerialize
	{
	/// <remarks>
	/// Constructs a new instance of the <see cref="SelmelixGetEventsRequest"/> type.
	/// </remarks>
	public  SelmelixGetEventsRequest(string? name = null)
	{
		// Name is optional, so null is a valid request and is left out when written.
		Name = name;
	}
	
	/// <remarks>
	/// Internal constructor used to deserialize json content of type Torrinix.Actors.Devices.Selmelix.SelmelixGetEventsRequest
	/// </remarks>
	internal  SelmelixGetEventsRequest(JsonElement json)
	{		Name = json.TryGetString("name");
	}
	
	/// <remarks>
	/// Internal constructor used to deserialize xml element content of type Torrinix.Actors.Devices.Selmelix.SelmelixGetEventsRequest
	/// </remarks>
	internal  SelmelixGetEventsRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{		Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
	}

	/// <remarks>Serializes the instance into json format using the provided <see cref="Utf8JsonWriter"/></remarks>
	#nullable enable
	public void ToJson(Utf8JsonWriter writer)
	{
		// SafeWriteString is used for Name because it may be null, unlike the required-value
		// writers used elsewhere.
		writer.SafeWriteString("name", Name);
	}
	#nullable restore
	#nullable enable
	/// <remarks>Serializes the instance into xml format using the provided <see cref="XmlWriter"/></remarks>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The root element always carries the 2030.5 namespace, matching the namespace the readers
		// default to, so written XML reads back with default arguments.
		await writer.WriteStartElementAsync(null, "SelmelixGetEventsRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must go before child elements; an XmlWriter cannot add attributes once
		// element content has started.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Every start element must be closed here, or the writer is left inside this element for
		// whatever the caller writes next.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <remarks>Serializes the xml attributes of the instance</remarks>
	public async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
	}

	/// <remarks>Serializes the xml elements of the instance</remarks>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Null prefix and namespace let the child inherit the namespace of the enclosing element.
		await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
	}
	#nullable restore

	[XmlElement("name")]
	[JsonPropertyName("name")]
	public string? Name { get; init; } = default;
}
