/*
 * Abstract base for data-transfer requests that carry a string discriminator (MessageId, which
 * each subclass supplies) and an optional VendorId, and that can be built from or written to JSON
 * and XML in the urn:ieee:std:2030.5:ns namespace. The JSON and XML constructors check that the
 * incoming messageId equals the subclass's own value before reading vendorId, so a subclass can
 * only be built from input tagged for it. ToXmlAsync wraps WriteXmlAttributesAsync and
 * WriteXmlElementsAsync, which subclasses override to add their own members.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using Graph;
using Text.Json;

[XmlType("DataTransferRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record DataTransferRequest
	: IDataTransferRequest
{
	[JsonPropertyName("messageId")]
	[XmlElement("messageId")]
	public abstract string MessageId { get; }

	protected virtual Type EqualityContract => typeof(DataTransferRequest);

	protected DataTransferRequest(string? vendorId = null)
	{
		VendorId = vendorId;
	}

	protected DataTransferRequest(JsonElement json)
	{
		// MessageId is a virtual call made before any subclass constructor body runs, so
		// implementations must return a fixed value that does not depend on their own fields.
		if(json.GetString("messageId") != MessageId)
		{
			throw new JsonException("Invalid discriminator specified.");
		}

		VendorId = json.TryGetString("vendorId");
	}

	protected DataTransferRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		if(xmlElement.GetStringFromElement("messageId", defaultPrefix, nsmgr) != MessageId)
		{
			throw new JsonException("Invalid discriminator specified.");
		}

		VendorId = xmlElement.TryGetStringFromElement("vendorId", defaultPrefix, nsmgr);
	}

	public virtual void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteString("messageId", MessageId);
		writer.SafeWriteString("vendorId", VendorId);
	}

	public virtual async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "DataTransferRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before elements, because XmlWriter only accepts attributes
		// before any child content of the start element.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

	public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringToElementAsync("messageId", default, default, MessageId).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("vendorId", default, default, VendorId).ConfigureAwait(false);
	}

	[JsonPropertyName("vendorId")]
	[XmlElement("vendorId")]
	public string? VendorId { get; init; }

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(DataTransferRequest));
		builder.Append(" { ");
		if(PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected virtual bool PrintMembers(StringBuilder builder)
	{
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("MessageId = ");
		builder.Append(MessageId);
		builder.Append(", VendorId = ");
		builder.Append(VendorId);
		return true;
	}
}
