/*
 * Holds a request to start a transaction as an immutable record. It has a required id token and
 * remote start id, plus an optional EVSE id and trigger source. The record reads itself from JSON
 * or XML and writes itself back to either. Optional values go through Try readers and
 * Safe-prefixed writers, while required ones use the plain forms.
 */
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

[XmlType("SelmelixStartTransactionRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStartTransactionRequest
: ISelmelixStartTransactionRequest
{
	/// <summary>
	/// Values are stored as given with no checks; evseId and triggerSource default to null.
	/// </summary>
	public SelmelixStartTransactionRequest(IIdTokenType idToken, long remoteStartId, long? evseId = default, ITriggerSource? triggerSource = default)
	
	{
		EvseId = evseId;
		IdToken = idToken;
		RemoteStartId = remoteStartId;
		TriggerSource = triggerSource;
	}

	internal SelmelixStartTransactionRequest(JsonElement json)
	{
		EvseId = json.TryGetInt64("evseId");
		IdToken = json.GetIdTokenType("idToken");
		RemoteStartId = json.GetInt64("remoteStartId");
		TriggerSource = json.TryGetTriggerSource("triggerSource");
	}

	/// <summary>
	/// The scalar children evseId and remoteStartId are looked up with defaultPrefix. The object
	/// children idToken and triggerSource get an empty prefix instead. All four lookups share
	/// nsmgr.
	/// </summary>
	internal SelmelixStartTransactionRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		EvseId = xmlElement.TryGetInt64FromElement("evseId", defaultPrefix, nsmgr);
		IdToken = xmlElement.GetIdTokenTypeFromElement("idToken", "", nsmgr);
		RemoteStartId = xmlElement.GetInt64FromElement("remoteStartId", defaultPrefix, nsmgr);
		TriggerSource = xmlElement.TryGetTriggerSourceFromElement("triggerSource", "", nsmgr);
	}

	/// <summary>
	/// Writes the properties only, in the order evseId, idToken, remoteStartId, triggerSource, so
	/// the caller must already have opened a JSON object.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteInt64("evseId", EvseId);
		writer.WriteObject("idToken", IdToken);
		writer.WriteInt64("remoteStartId", RemoteStartId);
		writer.SafeWriteObject("triggerSource", TriggerSource);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens the element in the 2030.5 namespace with a null prefix. Attributes then come
		// before children, as XmlWriter requires.
		await writer.WriteStartElementAsync(null, "SelmelixStartTransactionRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// No attributes exist, so an already-completed ValueTask is returned.
		return ValueTask.CompletedTask;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Children are written in the same order as the JSON properties, with default prefix and
		// namespace passed to each helper.
		await writer.SafeWriteInt64ToElementAsync("evseId", default, default, EvseId).ConfigureAwait(false);
		await writer.WriteObjectToElementAsync("idToken", default, default, IdToken).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("remoteStartId", default, default, RemoteStartId).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync("triggerSource", default, default, TriggerSource).ConfigureAwait(false);
	}

	[JsonPropertyName("evseId")]
	[XmlElement("evseId")]
	public long? EvseId { get; init; }

	[JsonPropertyName("idToken")]
	[XmlElement("idToken")]
	public IIdTokenType IdToken { get; init; }

	[JsonPropertyName("remoteStartId")]
	[XmlElement("remoteStartId")]
	public long RemoteStartId { get; init; }

	[JsonPropertyName("triggerSource")]
	[XmlElement("triggerSource")]
	public ITriggerSource? TriggerSource { get; init; }
}
