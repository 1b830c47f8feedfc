/*
 * An immutable record holding two optional schedules, one for availability and one for
 * unavailability, that can be built directly, read from JSON or XML, and written back to JSON or
 * XML. It has no base record, so PrintMembers is private and the XML writers are non-virtual.
 * Reading and writing both use the names availabilitySchedule and unavailabilitySchedule. Each
 * schedule is read through the SelmelixEventAvailabilitySchedule serializers and written through
 * the SafeWriteObject helpers.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

// urn:ieee:std:2030.5:ns/complexType::SelmelixEventAvailability
[XmlType("SelmelixEventAvailability", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixEventAvailability : ISelmelixEventAvailability
{
	/// <summary>
	/// Both schedules default to null, so new SelmelixEventAvailability() is a record with neither
	/// schedule set.
	/// </summary>
	public SelmelixEventAvailability(ISelmelixEventAvailabilitySchedule? availabilitySchedule = default, ISelmelixEventAvailabilitySchedule? unavailabilitySchedule = default)
	{
		AvailabilitySchedule = availabilitySchedule;
		UnavailabilitySchedule = unavailabilitySchedule;
	}

	internal SelmelixEventAvailability(JsonElement json)
	{
		// Each schedule is read independently, and the nullable property types allow either one to
		// be left unset.
		AvailabilitySchedule = SelmelixEventAvailabilityScheduleJsonSerializer.TryGetSelmelixEventAvailabilitySchedule(json, "availabilitySchedule");
		UnavailabilitySchedule = SelmelixEventAvailabilityScheduleJsonSerializer.TryGetSelmelixEventAvailabilitySchedule(json, "unavailabilitySchedule");
	}

	internal SelmelixEventAvailability(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		AvailabilitySchedule = xmlElement.TryGetSelmelixEventAvailabilityScheduleFromElement("availabilitySchedule", "", nsmgr);
		UnavailabilitySchedule = xmlElement.TryGetSelmelixEventAvailabilityScheduleFromElement("unavailabilitySchedule", "", nsmgr);
	}

	[JsonPropertyName("availabilitySchedule")]
	[XmlElement("availabilitySchedule")]
	public ISelmelixEventAvailabilitySchedule? AvailabilitySchedule { get; init; }

	[JsonPropertyName("unavailabilitySchedule")]
	[XmlElement("unavailabilitySchedule")]
	public ISelmelixEventAvailabilitySchedule? UnavailabilitySchedule { get; init; }

	/// <summary>
	/// Produces "SelmelixEventAvailability { AvailabilitySchedule = ..., UnavailabilitySchedule =
	/// ... }". PrintMembers always returns true, so the trailing space is always written.
	/// </summary>
	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("SelmelixEventAvailability");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
		// bounds recursion when the schedules' own ToString output nests further records.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("AvailabilitySchedule = ");
		builder.Append(AvailabilitySchedule);
		builder.Append(", UnavailabilitySchedule = ");
		builder.Append(UnavailabilitySchedule);
		return true;
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		// Writes two properties into an object the caller has opened; no start or end object is
		// emitted here.
		writer.SafeWriteObject("availabilitySchedule", AvailabilitySchedule);
		writer.SafeWriteObject("unavailabilitySchedule", UnavailabilitySchedule);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "SelmelixEventAvailability", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// This type has no attributes, so a completed default ValueTask is returned without
	/// allocating.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteObjectToElementAsync("availabilitySchedule", default, default, AvailabilitySchedule).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync("unavailabilitySchedule", default, default, UnavailabilitySchedule).ConfigureAwait(false);
	}
}
