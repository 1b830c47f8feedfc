/*
 * Holds the single status of a data transfer response and moves it to and from JSON and XML. It
 * can be built directly, from a JsonElement, or from an XmlElement with a prefix and a namespace
 * manager. The XML writer emits a wrapper element in the urn:ieee:std:2030.5:ns namespace and
 * fills it through two virtual hooks that derived records can override.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(TypeName = "DataTransferResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public record DataTransferResponse : IDataTransferResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	[JsonPropertyName("status")]
	[XmlElement("status")]
	public DataTransferStatus Status { get; init; }

	public DataTransferResponse(DataTransferStatus status)
	{
		Status = status;
	}

	internal DataTransferResponse(JsonElement json)
	{
		Status = json.GetDataTransferStatus("status");
	}

	internal DataTransferResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Status = xmlElement.GetDataTransferStatusFromElement("status", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Writes only the status property, with no enclosing braces, so the caller must already have
	/// started a JSON object.
	/// </summary>
	public virtual void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteStringEnum("status", Status);
	}

	public virtual async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "DataTransferResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go before child elements because XmlWriter accepts attributes only directly
		// after a start element.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default(ValueTask);
	}

	public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
	}
}
