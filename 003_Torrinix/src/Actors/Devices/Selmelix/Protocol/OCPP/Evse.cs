/*
 * Immutable value holding a required Id and an optional ConnectorId. It is read from JSON or XML
 * through internal constructors and written back to both formats. Reading and writing use the same
 * property names, with connectorId first, and the XML form is an Evse element in the
 * urn:ieee:std:2030.5:ns namespace. ToString produces record-style text through PrintMembers.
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

[XmlType("Evse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Evse
	: IEvse
{
	private Type EqualityContract => typeof(Evse);

	public Evse(long id, long? connectorId = null)
	{
		ConnectorId = connectorId;
		Id = id;
	}

	internal Evse(JsonElement json)
	{
		// connectorId is read with TryGetInt64 into the nullable property, while id uses GetInt64
		// and is the required value.
		ConnectorId = json.TryGetInt64("connectorId");
		Id = json.GetInt64("id");
	}

	internal Evse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		ConnectorId = xmlElement.TryGetInt64FromElement("connectorId", defaultPrefix, nsmgr);
		Id = xmlElement.GetInt64FromElement("id", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteInt64("connectorId", ConnectorId);
		writer.WriteInt64("id", Id);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "Evse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteInt64ToElementAsync("connectorId", default, default, ConnectorId).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("id", default, default, Id).ConfigureAwait(false);
	}

	[JsonPropertyName("connectorId")]
	[XmlElement("connectorId")]
	public long? ConnectorId { get; init; }

	[JsonPropertyName("id")]
	[XmlElement("id")]
	public long Id { get; init; }

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(Evse));
		builder.Append(" { ");
		if(PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when the stack is nearly exhausted, instead
		// of letting a deep ToString chain overflow it.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("ConnectorId = ");
		// Calling ToString on a null long? yields an empty string, so new Evse(5) prints "Evse {
		// ConnectorId = , Id = 5 }".
		builder.Append(ConnectorId.ToString());
		builder.Append(", Id = ");
		builder.Append(Id.ToString());
		return true;
	}
}
