/*
 * Holds one IEEE 2030.5 event definition as an immutable record and converts it to and from JSON
 * and XML. Three constructors fill the same ten properties: one from caller values, one from a
 * JsonElement and one from an XmlElement. The companion serializer classes call the last two.
 * ToJson and WriteXmlElementsAsync write the properties back in the same order and under the same
 * names that the parsing constructors read, so the output parses back into an equal value.
 * Equality and hashing are overridden so that the two list properties compare by content rather
 * than by reference.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// This complex type mirrors the Event structure (see 1.3.6.1) while not requiring the use of the IntegerIndexed type. Event Type is used to populate the EventTypeList and identify Events not currently flagged in an EventStatus instance.
/// </summary>
[XmlType("EventType", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record EventType : IEventType, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	#region Constructors

	/// <summary>
	/// Both lists are copied into immutable arrays, so later changes to the caller's sequences do
	/// not show through. A null actions argument is kept as null, while affectedSubsystem is copied
	/// with no null check.
	/// </summary>
	public EventType(IEnumerable<Subsystem> affectedSubsystem, string code, ICultureInformation description, string name, EventSeverityType severity, IEnumerable<IEventAction>? actions = null, AlarmType? alarmType = default, ICultureInformation? longDescription = null, EventSource? source = default, ICultureInformation? uIMessage = null)
	{
		this.Actions = actions == null ? null : actions.ToImmutableArray();
		this.AffectedSubsystem = affectedSubsystem.ToImmutableArray();
		this.AlarmType = alarmType;
		this.Code = code;
		this.Description = description;
		this.LongDescription = longDescription;
		this.Name = name;
		this.Severity = severity;
		this.Source = source;
		this.UIMessage = uIMessage;
	}

	#endregion

	#region Json Constructors

	/// <summary>
	/// Reads each property under the same key that ToJson writes, including "affected" for
	/// AffectedSubsystem and "uiMessage" for UIMessage. The Get helpers fill the non-nullable
	/// properties and the TryGet helpers fill the nullable ones.
	/// </summary>
	internal EventType(JsonElement json)
	{
		Actions = json.TryGetEventActionArray("actions");
		AffectedSubsystem = json.GetSubsystemArray("affected");
		AlarmType = json.TryGetAlarmType("alarmType");
		Code = json.GetString("code");
		Description = json.GetCultureInformation("description");
		LongDescription = json.TryGetCultureInformation("longDescription");
		Name = json.GetString("name");
		Severity = json.GetEventSeverityType("severity");
		Source = json.TryGetEventSource("source");
		UIMessage = json.TryGetCultureInformation("uiMessage");
	}

	#endregion

	#region Xml Constructors

	/// <summary>
	/// Every child is looked up with the default prefix, so changing that choice changes which
	/// elements match.
	/// </summary>
	internal EventType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Actions = xmlElement.TryGetEventActionArrayFromElement("actions", defaultPrefix, nsmgr);
		AffectedSubsystem = xmlElement.GetSubsystemArrayFromElement("affected", defaultPrefix, nsmgr);
		AlarmType = xmlElement.TryGetAlarmTypeFromElement("alarmType", defaultPrefix, nsmgr);
		Code = xmlElement.GetStringFromElement("code", defaultPrefix, nsmgr);
		Description = xmlElement.GetCultureInformationFromElement("description", defaultPrefix, nsmgr);
		LongDescription = xmlElement.TryGetCultureInformationFromElement("longDescription", defaultPrefix, nsmgr);
		Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
		Severity = xmlElement.GetEventSeverityTypeFromElement("severity", defaultPrefix, nsmgr);
		Source = xmlElement.TryGetEventSourceFromElement("source", defaultPrefix, nsmgr);
		UIMessage = xmlElement.TryGetCultureInformationFromElement("uiMessage", defaultPrefix, nsmgr);
	}

	#endregion

	#region Properties

	/// <summary>
	/// Null and empty are separate states here: the caller constructor keeps a null actions
	/// argument as null instead of turning it into an empty list.
	/// </summary>
	[JsonPropertyName("actions")]
	[XmlElement("actions")]
	public IReadOnlyList<IEventAction>? Actions { get; init; }

	[JsonPropertyName("affected")]
	[XmlElement("affected")]
	public IReadOnlyList<Subsystem> AffectedSubsystem { get; init; }

	[JsonPropertyName("alarmType")]
	[XmlElement("alarmType")]
	public AlarmType? AlarmType { get; init; }

	[JsonPropertyName("code")]
	[XmlElement("code")]
	public string Code { get; init; }

	[JsonPropertyName("description")]
	[XmlElement("description")]
	public ICultureInformation Description { get; init; }

	[JsonPropertyName("longDescription")]
	[XmlElement("longDescription")]
	public ICultureInformation? LongDescription { get; init; }

	[JsonPropertyName("name")]
	[XmlElement("name")]
	public string Name { get; init; }

	[JsonPropertyName("severity")]
	[XmlElement("severity")]
	public EventSeverityType Severity { get; init; }

	[JsonPropertyName("source")]
	[XmlElement("source")]
	public EventSource? Source { get; init; }

	[JsonPropertyName("uiMessage")]
	[XmlElement("uiMessage")]
	public ICultureInformation? UIMessage { get; init; }

	#endregion

	#region Equality

	/// <summary>
	/// Compares the scalar and culture-information properties as a tuple with the structural
	/// comparer, UIMessage through a second tuple, and the two lists element by element. Because
	/// the record is sealed, ==, != and Equals(object) all come here.
	/// </summary>
	public bool Equals(EventType? other)
	{
		IEqualityComparer comparer = StructuralComparisons.StructuralEqualityComparer;
		return other is not null
			&& ((IStructuralEquatable)(AlarmType, Code, Description, LongDescription, Name, Severity, Source)).Equals((other.AlarmType, other.Code, other.Description, other.LongDescription, other.Name, other.Severity, other.Source), comparer)
			&& ((IStructuralEquatable)(0, UIMessage)).Equals((0, other.UIMessage), comparer)
			&& Actions.AreSequenceEqual(other.Actions, null)
			&& AffectedSubsystem.AreSequenceEqual(other.AffectedSubsystem, null);
	}

	/// <summary>
	/// Adds up the hashes of exactly the parts that Equals compares, so equal values hash equally.
	/// A property added to Equals must be added here too.
	/// </summary>
	public override int GetHashCode()
	{
		IEqualityComparer comparer = StructuralComparisons.StructuralEqualityComparer;
		return ((IStructuralEquatable)(AlarmType, Code, Description, LongDescription, Name, Severity, Source)).GetHashCode(comparer)
			+ ((IStructuralEquatable)(0, UIMessage)).GetHashCode(comparer)
			+ Actions.GetSequentalHashCode()
			+ AffectedSubsystem.GetSequentalHashCode();
	}

	#endregion

	#region To Json

	/// <summary>
	/// Writes only name and value pairs, with no start or end of object, so the caller must open an
	/// object on the writer first. The Safe variants are used for the nullable properties.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteObjectArray<IEventAction>("actions", Actions);
		writer.WriteStringEnumArray<Subsystem>("affected", AffectedSubsystem);
		writer.SafeWriteStringEnum<AlarmType>("alarmType", AlarmType);
		writer.WriteString("code", Code);
		writer.WriteObject("description", Description);
		writer.SafeWriteObject("longDescription", LongDescription);
		writer.WriteString("name", Name);
		writer.WriteStringEnum<EventSeverityType>("severity", Severity);
		writer.SafeWriteStringEnum<EventSource>("source", Source);
		writer.SafeWriteObject("uiMessage", UIMessage);
	}

	#endregion


	#region To Xml

	/// <summary>
	/// Wraps the content in an EventType element in the 2030.5 namespace. XmlWriter needs
	/// attributes written before child elements, which is why WriteXmlAttributesAsync runs first.
	/// </summary>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "EventType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// The type has no XML attributes, so this completes at once. It keeps ToXmlAsync on the same
	/// start, attributes, elements, end sequence.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return ValueTask.CompletedTask;
	}

	/// <summary>
	/// Writes the children in the same order and under the same names that the XML constructor
	/// reads them. The Safe variants are used for the nullable properties.
	/// </summary>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteObjectArrayToElementAsync<IEventAction>("actions", null, null, Actions).ConfigureAwait(false);
		await writer.WriteStringEnumArrayToElementAsync<Subsystem>("affected", null, null, AffectedSubsystem).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync<AlarmType>("alarmType", null, null, AlarmType).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("code", null, null, Code).ConfigureAwait(false);
		await writer.WriteObjectToElementAsync<ICultureInformation>("description", null, null, Description).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync<ICultureInformation>("longDescription", null, null, LongDescription).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync<EventSeverityType>("severity", null, null, Severity).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync<EventSource>("source", null, null, Source).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync<ICultureInformation>("uiMessage", null, null, UIMessage).ConfigureAwait(false);
	}
	#endregion
}
