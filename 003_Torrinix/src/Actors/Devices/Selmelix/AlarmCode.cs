/*
 * AlarmCode is an immutable record for one alarm: a code, a source, an Int64 time, and an optional
 * alarm type and severity. It is built from a JsonElement, or from an XmlElement with a prefix and
 * a namespace manager. It writes itself back out as JSON properties, or as an XML element in the
 * urn:ieee:std:2030.5:ns namespace. Both writers emit the five fields in the same order:
 * alarmType, code, severity, source, time.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;


[XmlType("AlarmCode", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AlarmCode : IAlarmCode
{
	/// <summary>
	/// The arguments are stored as given and no field is checked, so code and source can be null
	/// here.
	/// </summary>
	public AlarmCode(String code, String source, Int64 time, AlarmType? alarmType = default, EventSeverityType? severity = default)
	{
		AlarmType = alarmType;
		Code = code;
		Severity = severity;
		Source = source;
		Time = time;
	}

	/// <summary>
	/// Named arguments are evaluated in the order they are written, so the properties are read as
	/// alarmType, code, severity, source, then time. The two optional fields use the TryGet
	/// readers.
	/// </summary>
	internal AlarmCode(JsonElement json) : this(
		alarmType: json.TryGetAlarmType("alarmType"),
		code: json.GetString("code"),
		severity: json.TryGetEventSeverityType("severity"),
		source: json.GetString("source"),
		time: json.GetInt64("time")
	)
	{
	}

	/// <summary>
	/// alarmType and severity are looked up with defaultPrefix, like the other three fields.
	/// </summary>
	internal AlarmCode(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : this(
		alarmType: xmlElement.TryGetAlarmTypeFromElement("alarmType", defaultPrefix, nsmgr),
		code: xmlElement.GetStringFromElement("code", defaultPrefix, nsmgr),
		severity: xmlElement.TryGetEventSeverityTypeFromElement("severity", defaultPrefix, nsmgr),
		source: xmlElement.GetStringFromElement("source", defaultPrefix, nsmgr),
		time: xmlElement.GetInt64FromElement("time", defaultPrefix, nsmgr)
	)
	{
	}

	[JsonPropertyName("alarmType")]
	[XmlElement("alarmType")]
	public AlarmType? AlarmType { get; init; }

	[JsonPropertyName("code")]
	[XmlElement("code")]
	public String Code { get; init; }

	[JsonPropertyName("severity")]
	[XmlElement("severity")]
	public EventSeverityType? Severity { get; init; }

	[JsonPropertyName("source")]
	[XmlElement("source")]
	public String Source { get; init; }

	[JsonPropertyName("time")]
	[XmlElement("time")]
	public Int64 Time { get; init; }


	/// <summary>
	/// Only the properties are written, with no WriteStartObject or WriteEndObject, so the caller
	/// must already have opened the enclosing JSON object. The nullable fields go through
	/// SafeWriteStringEnum and the others use the plain writers.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteStringEnum("alarmType", AlarmType);
		writer.WriteString("code", Code);
		writer.SafeWriteStringEnum("severity", Severity);
		writer.WriteString("source", Source);
		writer.WriteInt64("time", Time);
	}

	/// <summary>
	/// The order matters: attributes must come after the start element and before any child
	/// element, and the end element closes the element opened here.
	/// </summary>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AlarmCode", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// AlarmCode has no XML attributes, so this returns an already completed ValueTask.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteStringEnumToElementAsync("alarmType", default, default, AlarmType).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("code", default, default, Code).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync("severity", default, default, Severity).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("source", default, default, Source).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("time", default, default, Time).ConfigureAwait(false);
	}
}
