/*
 * Represents a graph edge leaving a vertex that carries a device's effective date range on top of
 * EdgeOut, and converts it between objects, JSON and IEEE 2030.5 XML. Instances come from the
 * public constructor or from the internal JsonElement and XmlElement constructors, which the
 * static serializer classes at the end of the file expose as extension methods. Output goes
 * through ToJson and ToXmlAsync, each of which writes the base data before the two dates.
 * Equality, hashing and printing all chain to EdgeOut first and then add the dates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Edges;


/// <summary>
/// Sealed record whose value equality covers the EdgeOut members plus both dates; the properties
/// are init-only, so changed copies come from with-expressions, which use the private copy
/// constructor.
/// </summary>
[XmlType(TypeName="Device", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record Device : EdgeOut, IDevice
{
	/// <summary>
	/// Returning the exact type makes the inherited record equality treat a Device and any other
	/// EdgeOut record as unequal, even when their shared members match.
	/// </summary>
	protected override Type EqualityContract => typeof(Device);


	#region Constructors


	/// <summary>
	/// The end date is optional and defaults to null, meaning no end is set; nothing here checks
	/// that it falls after the start date.
	/// </summary>
	public Device(DateTimeOffset effectiveStartDate, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId, DateTimeOffset? effectiveEndDate = null)
		: base(id, relatedPartitionKey, sinkId, vertexId)
	{
		EffectiveEndDate = effectiveEndDate;
		EffectiveStartDate = effectiveStartDate;
	}

	/// <summary>
	/// Base members are read from the same element first; the end date goes through the Try reader
	/// to match its nullable type, while the start date uses the plain reader.
	/// </summary>
	internal Device(JsonElement json)
		: base(json)
	{
		EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
		EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
	}

	/// <summary>
	/// Passes the same prefix and namespace manager to the base, so every child element is resolved
	/// in one namespace scope.
	/// </summary>
	internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
		EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
	}


	#endregion Constructors


	#region Serialization


	/// <summary>
	/// Each property is written under the camel-case name that the JsonElement constructor reads,
	/// so GetDevice can read this output back.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);

		writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
		writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
	}

	/// <summary>
	/// Attributes are written before any child element because XmlWriter accepts attributes only
	/// directly after a start element; the null prefix leaves the choice of prefix for the 2030.5
	/// namespace to the writer.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Children appear in this order: base elements, then effectiveEndDate, then
	/// effectiveStartDate. The prefix and namespace are passed as null rather than repeated for
	/// each child.
	/// </summary>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate).ConfigureAwait(false);
		await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate).ConfigureAwait(false);
	}

	#endregion Serialization


	[JsonPropertyName("effectiveEndDate")]
	[XmlElement("effectiveEndDate")]
	public DateTimeOffset? EffectiveEndDate { get; init; }

	[JsonPropertyName("effectiveStartDate")]
	[XmlElement("effectiveStartDate")]
	public DateTimeOffset EffectiveStartDate { get; init; }

	/// <summary>
	/// A fixed type tag, serialized under the short name r, that identifies this kind of edge.
	/// </summary>
	[JsonPropertyName("r")]
	[XmlElement("r")]
	public override string Relationship => "Actors/Devices/Selmelix/Device";

	/// <summary>
	/// Mirrors the compiler's record format, for example Device { ..., EffectiveEndDate = ,
	/// EffectiveStartDate = ... }; a null end date leaves nothing after its equals sign, because
	/// StringBuilder appends nothing for a null object.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		_ = builder.Append(nameof(Device));
		_ = builder.Append(" { ");
		if (this.PrintMembers(builder))
			_ = builder.Append(' ');
		_ = builder.Append('}');
		return builder.ToString();
	}

	/// <summary>
	/// Always returns true because it always appends both dates; the separating comma is added only
	/// when the base printed something.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
			_ = builder.Append(", ");

		_ = builder.Append($"{nameof(EffectiveEndDate)} = ").Append(EffectiveEndDate);
		_ = builder.Append($", {nameof(EffectiveStartDate)} = ").Append(EffectiveStartDate);
		return true;
	}

	/// <summary>
	/// Folds each date into the base hash with the multiplier -1521134295 inside unchecked, so
	/// overflow wraps instead of throwing. Equal instances hash alike because Equals uses the same
	/// members and default comparers.
	/// </summary>
	public override int GetHashCode()
	{
		var hash = base.GetHashCode();
		unchecked
		{
			hash = (hash * -1521134295) + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(EffectiveEndDate);
			hash = (hash * -1521134295) + EqualityComparer<DateTimeOffset>.Default.GetHashCode(EffectiveStartDate);
		}
		return hash;
	}


	#region Equality


	/// <summary>
	/// A reference match returns true at once; otherwise the dates of other are read only after
	/// base.Equals has succeeded.
	/// </summary>
	public bool Equals(Device? other)
	{
		return ReferenceEquals(this, other)
			|| (base.Equals(other)
				&& EqualityComparer<DateTimeOffset?>.Default.Equals(EffectiveEndDate, other!.EffectiveEndDate)
				&& EqualityComparer<DateTimeOffset>.Default.Equals(EffectiveStartDate, other.EffectiveStartDate));
	}


	#endregion Equality


	#region Clone Constructor


	/// <summary>
	/// Copy constructor used by with-expressions; the base copies its own state first, then both
	/// dates are copied.
	/// </summary>
	private Device(Device original)
		: base(original)
	{
		EffectiveEndDate = original.EffectiveEndDate;
		EffectiveStartDate = original.EffectiveStartDate;
	}


	#endregion Clone Constructor
}



#region Device JSON Serializer


public static class DeviceJsonSerializer
{
	/// <summary>
	/// The single-element reader calls the internal constructor, and the property and array forms
	/// pass it as the per-item factory to the shared JSON helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device GetDevice(this JsonElement element) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device GetDevice(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDevice);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device? TryGetDevice(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDevice);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element) => element.GetObjectArray(GetDevice);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Device> GetDeviceArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDevice);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Device>? TryGetDeviceArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDevice);
}


#endregion Device JSON Serializer


#region Device XML Serializer


[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Type factory method.")]
public static class DeviceXmlSerializer
{
	/// <summary>
	/// When no prefix or manager is supplied, the prefix ns is used and a manager that binds ns to
	/// the 2030.5 namespace is built; because of ??, that manager is created only when nsmgr is
	/// null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device GetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Device? TryGetDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Device> GetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeviceFromElement);
}


#endregion Device XML Serializer
