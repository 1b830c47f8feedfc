/*
 * Models an interval as a 32-bit duration and a 64-bit start, and converts it to and from JSON and
 * XML in the urn:ieee:std:2030.5:ns namespace. The record has no base type, so it defines its own
 * equality contract, hashing, equality, text form and copy constructor over just those two fields.
 * Two static extension classes handle reading: they build an Interval by passing a JsonElement or
 * an XmlElement to the matching internal constructor, and their named, list and Try forms all
 * reuse that single-element builder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;



#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Controls;


/// <remarks>Extensible Markup Language Root</remarks>
[XmlType("Interval", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Interval : IInterval, IEquatable<Interval>
{
	/// <summary>
	/// Since the record is sealed this is always typeof(Interval); it seeds the hash and is
	/// compared in Equals.
	/// </summary>
	private Type EqualityContract => typeof(Interval);
	/// <summary>
	/// Duration of the interval.
	/// </summary>
	/// <remarks>custom</remarks>
	[JsonPropertyName("duration")]
	[XmlElement("duration")]
	public int Duration { get; init; }


	/// <summary>
	/// Start of the interval.
	/// </summary>
	/// <remarks>custom</remarks>
	[JsonPropertyName("start")]
	[XmlElement("start")]
	public long Start { get; init; }

	/// <inheritdoc />
	public Interval(  int duration, long start )
	{
		// There are no range checks, so any duration and start, negative ones included, are stored
		// as given.
		Duration = duration;
		Start = start;
	}

	/// <summary>
	/// Special constructor for deserialization from Xml or Json.
	/// <seealso cref="IntervalXmlSerializer.GetIntervalFromElement"/>.
	/// </summary>
	/// <remarks>for internal deserialization</remarks>
	internal Interval( JsonElement json )
	{
		// Keys come from the property names through the camel-case policy, giving "duration" and
		// "start"; both are read with the non-Try readers, so neither field is treated as
		// optional.
		Duration = json.GetInt32( JsonNamingPolicy.CamelCase.ConvertName( nameof( Duration ) ) );
		Start = json.GetInt64( JsonNamingPolicy.CamelCase.ConvertName( nameof( Start ) ) );
	}

	/// <summary>
	/// Special constructor for deserialization from Xml or Json.
	/// <seealso cref="IntervalXmlSerializer.GetIntervalFromElement"/>.
	/// </summary>
	/// <remarks>for internal deserialization</remarks>
	internal Interval(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// Duration is read as Int32 and start as Int64, matching the property types and the JSON
		// readers.
		Duration = xmlElement.GetInt32FromElement(@"duration", defaultPrefix, nsmgr);
		Start = xmlElement.GetInt64FromElement(@"start", defaultPrefix, nsmgr);
	}

	/// <inheritdoc/>
	public void ToJson( Utf8JsonWriter writer )
	{
		// Only the two properties are written, with no start or end object, so the caller must
		// already have opened a JSON object on the writer and must close it afterwards.
		writer.WriteInt32( JsonNamingPolicy.CamelCase.ConvertName( nameof( Duration ) ), Duration );
		writer.WriteInt64( JsonNamingPolicy.CamelCase.ConvertName( nameof( Start ) ), Start );
	}

	/// <inheritdoc />
	public async ValueTask ToXmlAsync( XmlWriter writer )
	{
		await writer.WriteStartElementAsync(null, @"Interval", @"urn:ieee:std:2030.5:ns").ConfigureAwait( false );
		// Attributes must directly follow the start element; this call returns at once because
		// Interval writes none.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <inheritdoc />
	public ValueTask WriteXmlAttributesAsync( XmlWriter writer )
	{
	    // default is an already completed ValueTask, so awaiting it writes nothing.
	    return default;
	}

	/// <inheritdoc />
	public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
	{
		// duration is written before start, the same order the JSON writer uses.
		await writer.WriteInt32ToElementAsync(@"duration", null, null, Duration).ConfigureAwait( false );
		await writer.WriteInt64ToElementAsync(@"start", null, null, Start).ConfigureAwait( false );
	}

	/// <inheritdoc />
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Interval");
		builder.Append(" { ");
		// For duration 300 and start 1000 this builds "Interval { Duration = 300, Start = 1000 }";
		// PrintMembers always returns true, so the space before the brace is always added.
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when little stack remains, so deeply nested
		// printing fails with that exception instead of overflowing the stack.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("Duration = ");
		builder.Append(Duration);
		builder.Append(", Start = ");
		builder.Append(Start);
		return true;
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// The hash starts from the contract type and folds in Duration and then Start, multiplying
		// the running value by -1521134295 at each step; equal intervals hash equally because
		// Equals compares the same inputs.
		return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(Duration)) * -1521134295 + EqualityComparer<long>.Default.GetHashCode(Start);
	}

	/// <inheritdoc />
	public bool Equals( Interval? other )
	{
		// && binds tighter than ||, so the null check guards every read of other, and an identical
		// reference returns true without comparing fields.
		return ReferenceEquals( this, other ) || other is not null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(Duration, other.Duration) && EqualityComparer<long>.Default.Equals(Start, other.Start);
	}

	/// <inheritdoc />
	private Interval( Interval original )
	{
		// with-expressions copy an Interval through this constructor, so any field added to the
		// record also has to be copied here.
		Duration = original.Duration;
		Start = original.Start;
	}

}




/// <summary>
/// Support for "System.Text.Json" deserialization for classes and records defined in ControlApiResources.
/// </summary>
/// <remarks>for backward compatibility serialization</remarks>
[SuppressMessage( "ReSharper", "UnusedMethodReturnValue.Global" )]
public static class IntervalJsonSerializer
{
	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval GetInterval(this JsonElement element)
	{
		// Each of the other JSON helpers in this class passes this method as the builder for one
		// element.
		return new Interval(element);
	}

	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval GetInterval(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetInterval);
	}

	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval? TryGetInterval(this JsonElement element, string propertyName)
	{
		return element.TryGetObject( propertyName, GetInterval);
	}

	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Interval> GetIntervalArray(this JsonElement element)
	{
		return element.GetObjectArray(GetInterval);
	}

	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Interval> GetIntervalArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetInterval);
	}

	/// <inheritdoc cref="IntervalJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Interval>? TryGetIntervalArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetInterval);
	}

}


/// <summary>
/// Support for "System.Xml" de-serialization for classes and records defined in ControlApiResources.
/// </summary>
[SuppressMessage( "ReSharper", "UnusedMethodReturnValue.Global" )]
public static class IntervalXmlSerializer
{

	/// <inheritdoc cref="IntervalXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval GetIntervalFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// With no arguments the prefix defaults to "ns" and the manager binds "ns" to the
		// namespace. A caller-supplied manager used with the default prefix must bind "ns" itself,
		// because the element lookups use that prefix.
		return new Interval(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns") );
	}

	/// <inheritdoc cref="IntervalXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval GetIntervalFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The defaults are settled before delegating, so the callback that builds the named child
		// gets the resolved prefix and manager.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetIntervalFromElement);
	}

	/// <inheritdoc cref="IntervalXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Interval? TryGetIntervalFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetIntervalFromElement);
	}

	/// <inheritdoc cref="IntervalXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Interval> GetIntervalArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetIntervalFromElement);
	}

	/// <inheritdoc cref="IntervalXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Interval>? TryGetIntervalArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetIntervalFromElement);
	}
}
