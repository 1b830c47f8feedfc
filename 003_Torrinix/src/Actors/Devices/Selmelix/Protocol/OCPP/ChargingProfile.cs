/*
 * Holds one charging profile as an immutable record and converts it to and from JSON and XML by
 * hand, reading and writing each field by its literal name. The public constructor and the two
 * internal constructors (one from a JsonElement, one from an XmlElement with a prefix and
 * namespace manager) fill the same ten properties. ToJson and WriteXmlElementsAsync emit these
 * properties in the same alphabetical order. Mandatory values are read with Get helpers and
 * optional ones with TryGet helpers, and the nullable properties are written through the Safe
 * variants. ToXmlAsync wraps the element output in a ChargingProfile element in the
 * urn:ieee:std:2030.5:ns namespace.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// The names in these attributes repeat the literal strings used by the hand-written readers and
/// writers below, so renaming a field means changing both places. As a sealed record, equality
/// compares every property, and ChargingSchedule is compared through its own Equals.
/// </summary>
[XmlType("ChargingProfile", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ChargingProfile : IChargingProfile, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	[JsonPropertyName("chargingProfileKind")]
	[XmlElement("chargingProfileKind")]
	public ChargingProfileKind ChargingProfileKind { get; init; }

	[JsonPropertyName("chargingProfilePurpose")]
	[XmlElement("chargingProfilePurpose")]
	public ChargingProfilePurpose ChargingProfilePurpose { get; init; }

	[JsonPropertyName("chargingSchedule")]
	[XmlElement("chargingSchedule")]
	public IChargingSchedule ChargingSchedule { get; init; }

	[JsonPropertyName("id")]
	[XmlElement("id")]
	public int Id { get; init; }

	[JsonPropertyName("primary")]
	[XmlElement("primary")]
	public bool? Primary { get; init; }

	[JsonPropertyName("recurrencyKind")]
	[XmlElement("recurrencyKind")]
	public RecurrencyKind? RecurrencyKind { get; init; }

	[JsonPropertyName("stackLevel")]
	[XmlElement("stackLevel")]
	public int StackLevel { get; init; }

	[JsonPropertyName("transactionId")]
	[XmlElement("transactionId")]
	public string? TransactionId { get; init; }

	[JsonPropertyName("validFrom")]
	[XmlElement("validFrom")]
	public DateTimeOffset? ValidFrom { get; init; }

	[JsonPropertyName("validTo")]
	[XmlElement("validTo")]
	public DateTimeOffset? ValidTo { get; init; }

	/// <summary>
	/// Kind, purpose, schedule, id and stack level are required, and the other five default to null
	/// when omitted. For example, new ChargingProfile(kind, purpose, schedule, 1, 0) yields a
	/// profile with no transaction, recurrence or validity window.
	/// </summary>
	public ChargingProfile(ChargingProfileKind chargingProfileKind, ChargingProfilePurpose chargingProfilePurpose, IChargingSchedule chargingSchedule, int id, int stackLevel, bool? primary = null, RecurrencyKind? recurrencyKind = null, string? transactionId = null, DateTimeOffset? validFrom = null, DateTimeOffset? validTo = null)
	{
		ChargingProfileKind = chargingProfileKind;
		ChargingProfilePurpose = chargingProfilePurpose;
		ChargingSchedule = chargingSchedule;
		Id = id;
		Primary = primary;
		RecurrencyKind = recurrencyKind;
		StackLevel = stackLevel;
		TransactionId = transactionId;
		ValidFrom = validFrom;
		ValidTo = validTo;
	}

	/// <summary>
	/// Mandatory fields use Get helpers and optional ones use TryGet helpers, matching which
	/// properties are nullable; the schedule is parsed into an IChargingSchedule through
	/// GetChargingSchedule.
	/// </summary>
	internal ChargingProfile(JsonElement json) 
	{
		ChargingProfileKind = json.GetChargingProfileKind("chargingProfileKind");
		ChargingProfilePurpose = json.GetChargingProfilePurpose("chargingProfilePurpose");
		ChargingSchedule = json.GetChargingSchedule("chargingSchedule");
		Id = json.GetInt32("id");
		Primary = json.TryGetBoolean("primary");
		RecurrencyKind = json.TryGetRecurrencyKind("recurrencyKind");
		StackLevel = json.GetInt32("stackLevel");
		TransactionId = json.TryGetString("transactionId");
		ValidFrom = json.TryGetDateTimeOffset("validFrom");
		ValidTo = json.TryGetDateTimeOffset("validTo");
	}

	/// <summary>
	/// Writes only the properties, with no WriteStartObject or WriteEndObject here, so the caller
	/// must already have opened the enclosing JSON object and must close it afterwards. The five
	/// nullable values go through Safe writers and the rest through plain ones.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteStringEnum("chargingProfileKind", ChargingProfileKind);
		writer.WriteStringEnum("chargingProfilePurpose", ChargingProfilePurpose);
		writer.WriteObject("chargingSchedule", ChargingSchedule);
		writer.WriteInt32("id", Id);
		writer.SafeWriteBoolean("primary", Primary);
		writer.SafeWriteStringEnum("recurrencyKind", RecurrencyKind);
		writer.WriteInt32("stackLevel", StackLevel);
		writer.SafeWriteString("transactionId", TransactionId);
		writer.SafeWriteDateTimeOffset("validFrom", ValidFrom);
		writer.SafeWriteDateTimeOffset("validTo", ValidTo);
	}

	/// <summary>
	/// Reads the same ten fields as child elements of xmlElement, resolving their names through
	/// nsmgr.
	/// </summary>
	internal ChargingProfile(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		ChargingProfileKind = xmlElement.GetChargingProfileKindFromElement("chargingProfileKind", "", nsmgr);
		ChargingProfilePurpose = xmlElement.GetChargingProfilePurposeFromElement("chargingProfilePurpose", "", nsmgr);
		ChargingSchedule = xmlElement.GetChargingScheduleFromElement("chargingSchedule", "", nsmgr);
		Id = xmlElement.GetInt32FromElement("id", defaultPrefix, nsmgr);
		Primary = xmlElement.TryGetBooleanFromElement("primary", defaultPrefix, nsmgr);
		RecurrencyKind = xmlElement.TryGetRecurrencyKindFromElement("recurrencyKind", "", nsmgr);
		StackLevel = xmlElement.GetInt32FromElement("stackLevel", defaultPrefix, nsmgr);
		TransactionId = xmlElement.TryGetStringFromElement("transactionId", defaultPrefix, nsmgr);
		ValidFrom = xmlElement.TryGetDateTimeOffsetFromElement("validFrom", defaultPrefix, nsmgr);
		ValidTo = xmlElement.TryGetDateTimeOffsetFromElement("validTo", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Attributes are written before the child elements because XmlWriter accepts attributes only
	/// while the start tag is still open; swapping these two calls would break as soon as an
	/// attribute is added.
	/// </summary>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "ChargingProfile", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await 
			WriteXmlAttributesAsync(writer)
		.ConfigureAwait(false);
		await 
			WriteXmlElementsAsync(writer)
		.ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// ChargingProfile has no XML attributes, so this returns an already completed task without
	/// touching the writer.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return ValueTask.CompletedTask;
	}

	/// <summary>
	/// Writes the child elements in the same order as ToJson, with no start or end tag of its own,
	/// so it works inside ToXmlAsync or for a caller that has already opened an element.
	/// </summary>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringEnumToElementAsync("chargingProfileKind", null, null, ChargingProfileKind).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("chargingProfilePurpose", null, null, ChargingProfilePurpose).ConfigureAwait(false);
		await writer.WriteObjectToElementAsync("chargingSchedule", null, null, ChargingSchedule).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("id", null, null, Id).ConfigureAwait(false);
		await writer.SafeWriteBooleanToElementAsync("primary", null, null, Primary).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync("recurrencyKind", null, null, RecurrencyKind).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("stackLevel", null, null, StackLevel).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("transactionId", null, null, TransactionId).ConfigureAwait(false);
		await writer.SafeWriteDateTimeOffsetToElementAsync("validFrom", null, null, ValidFrom).ConfigureAwait(false);
		await writer.SafeWriteDateTimeOffsetToElementAsync("validTo", null, null, ValidTo).ConfigureAwait(false);
	}
}
