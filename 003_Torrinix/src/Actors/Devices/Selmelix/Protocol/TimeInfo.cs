using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;




#nullable enable


/// <summary>
/// Time zone and daylight-saving data as the device reports it, serialized under the IEEE 2030.5
/// namespace. The JSON and XML readers, the writers and the attributes all use the same four names:
/// diff, dstEndTime, dstStartTime and offset. Renaming a key in one place without the others breaks
/// round trips in that format.
/// </summary>
[XmlType(TypeName = "TimeInfo", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TimeInfo : ITimeInfo, global::Torrinix.Graph.IGraphSerializable
{

	public TimeInfo
	(
		int differenceSeconds,
		long dstEndTime,
		long dstStartTime,
		int offset
	)
	{
		DifferenceSeconds = differenceSeconds;
		DstEndTime = dstEndTime;
		DstStartTime = dstStartTime;
		Offset = offset;
	}

	/// <summary>
	/// Reads the four fields by their JSON keys. The JSON name for DifferenceSeconds is "diff", not
	/// the property name.
	/// </summary>
	internal TimeInfo
	(
		JsonElement json
	)
	{
		// The two DST times are read as 64-bit and the other two fields as 32-bit. The writers use
		// the same widths, and they must stay matched.
		DifferenceSeconds = json.GetInt32("diff");
		DstEndTime = json.GetInt64("dstEndTime");
		DstStartTime = json.GetInt64("dstStartTime");
		Offset = json.GetInt32("offset");
	}

	/// <summary>
	/// Reads the same four keys as child elements, using the prefix and namespace manager the
	/// caller supplies. The XML serializer class fills these in when the caller leaves them empty.
	/// </summary>
	internal TimeInfo
	(
		XmlElement xmlElement,
		string defaultPrefix,
		XmlNamespaceManager nsmgr
	)
	{
		DifferenceSeconds = xmlElement.GetInt32FromElement("diff", defaultPrefix, nsmgr);
		DstEndTime = xmlElement.GetInt64FromElement("dstEndTime", defaultPrefix, nsmgr);
		DstStartTime = xmlElement.GetInt64FromElement("dstStartTime", defaultPrefix, nsmgr);
		Offset = xmlElement.GetInt32FromElement("offset", defaultPrefix, nsmgr);
	}

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
		writer.WriteInt32("diff", DifferenceSeconds);
		writer.WriteInt64("dstEndTime", DstEndTime);
		writer.WriteInt64("dstStartTime", DstStartTime);
		writer.WriteInt32("offset", Offset);
	}

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
		// Only the outer element carries the namespace. The children below are written with a null
		// prefix and namespace.
		await writer.WriteStartElementAsync(null, "TimeInfo", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
	/// <inheritdoc />
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// This type has no XML attributes, so this step writes nothing. It is kept so the write
		// sequence in ToXmlAsync stays the same as in other types.
		return ValueTask.CompletedTask;
	}

	/// <inheritdoc />
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Elements are written in the same order the readers and the JSON writer use.
		await writer.WriteInt32ToElementAsync("diff", null, null, DifferenceSeconds).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("dstEndTime", null, null, DstEndTime).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("dstStartTime", null, null, DstStartTime).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("offset", null, null, Offset).ConfigureAwait(false);
	}

	/// <summary>
	/// This is the XML ELEMENT: DifferenceSeconds
	/// </summary>
	[JsonPropertyName("diff")]
	[XmlElement("diff")]
	public int DifferenceSeconds { get; init; }

	/// <summary>
	/// This is the XML ELEMENT: DstEndTime
	/// </summary>
	[JsonPropertyName("dstEndTime")]
	[XmlElement("dstEndTime")]
	public long DstEndTime { get; init; }

	/// <summary>
	/// This is the XML ELEMENT: DstStartTime
	/// </summary>
	[JsonPropertyName("dstStartTime")]
	[XmlElement("dstStartTime")]
	public long DstStartTime { get; init; }

	/// <summary>
	/// This is the XML ELEMENT: Offset
	/// </summary>
	[JsonPropertyName("offset")]
	[XmlElement("offset")]
	public int Offset { get; init; }
    
    /// <inheritdoc />
    public override string ToString()
    {
		// Hand-written version of the record's generated ToString. The output looks like "TimeInfo
		// { DifferenceSeconds = 0, DstEndTime = 0, DstStartTime = 0, Offset = 0 }".
		var builder = new StringBuilder();
		builder.Append("TimeInfo");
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
		// Throws instead of overflowing the stack when deeply nested records print each other.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("DifferenceSeconds = ");
		builder.Append(DifferenceSeconds.ToString());
		builder.Append(", DstEndTime = ");
		builder.Append(DstEndTime.ToString());
		builder.Append(", DstStartTime = ");
		builder.Append(DstStartTime.ToString());
		builder.Append(", Offset = ");
		builder.Append(Offset.ToString());
		return true;
	}
    
    /// <inheritdoc />
    public override int GetHashCode()
	{
		// Mixes the equality contract and then each field, using the multiplier the compiler uses
		// for records. Any field added to Equals must be added here as well, or equal records
		// could hash differently.
		return (((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<int>.Default.GetHashCode(DifferenceSeconds)) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(DstEndTime)) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(DstStartTime)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(Offset));
	}

	/// <inheritdoc />
	public bool Equals(TimeInfo? other)
	{
		// Two records are equal only if they have the same runtime type and all four fields match.
		// Reference equality is checked first.
		return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(DifferenceSeconds, other.DifferenceSeconds) && EqualityComparer<long>.Default.Equals(DstEndTime, other.DstEndTime) && EqualityComparer<long>.Default.Equals(DstStartTime, other.DstStartTime) && EqualityComparer<int>.Default.Equals(Offset, other.Offset));
	}
	
	/// <summary>
	/// Copy constructor that the with-expression uses. Every property has to be copied here, or a
	/// with-copy would silently reset it to zero.
	/// </summary>
	private TimeInfo(TimeInfo original)
	{
		DifferenceSeconds = original.DifferenceSeconds;
		DstEndTime = original.DstEndTime;
		DstStartTime = original.DstStartTime;
		Offset = original.Offset;
	}
}
#nullable restore
/// <summary>
/// JSON readers for TimeInfo. Every overload goes through GetTimeInfo, so every overload reads the
/// same keys.
/// </summary>
public static class TimeInfoJsonSerializer
{
	/// <summary>
	/// Convert a <see cref="JsonElement"/> containing <see cref="TimeInfo"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo GetTimeInfo(this JsonElement element) =>
		new TimeInfo(element);

	/// <summary>
	/// Convert a child <see cref="JsonElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo GetTimeInfo(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetTimeInfo);
		
	/// <summary>
	/// Try convert a child <see cref="JsonElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo TryGetTimeInfo(this JsonElement element, string propertyName) =>
		element.TryGetObject<TimeInfo>(propertyName, GetTimeInfo);
	
	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TimeInfo> GetTimeInfoArray(this JsonElement element) =>
		element.GetObjectArray(GetTimeInfo);
	
	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TimeInfo> GetTimeInfoArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetTimeInfo);

	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TimeInfo> TryGetTimeInfoArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetTimeInfo);
}

/// <summary>
/// XML readers for TimeInfo. A null prefix or manager falls back to "ns" bound to the IEEE 2030.5
/// namespace.
/// </summary>
public static class TimeInfoXmlSerializer
{
	/// <summary>
	/// Convert an <see cref="XmlElement"/> containing <see cref="TimeInfo"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo GetTimeInfoFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		new TimeInfo(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	/// <summary>
	/// Try convert a child <see cref="XmlElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo GetTimeInfoFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectFromElement<TimeInfo>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeInfoFromElement);
	
	/// <summary>
	/// Try convert a child <see cref="XmlElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeInfo TryGetTimeInfoFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<TimeInfo>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeInfoFromElement);
	
	/// <summary>
	/// Try convert all child <see cref="XmlElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TimeInfo> GetTimeInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<TimeInfo>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeInfoFromElement);
	
	/// <summary>
	/// Try convert all child <see cref="XmlElement"/> containing <see cref="TimeInfo"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<TimeInfo> TryGetTimeInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<TimeInfo>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTimeInfoFromElement);
}
