/*
 * Converts between typed .NET values and JSON through System.Text.Json, with JsonElement readers
 * on one side and Utf8JsonWriter writers on the other. The Get* readers require the property and
 * throw when it is absent or holds the wrong kind of value. The TryGet* readers return null for an
 * absent property but still throw on a present value they cannot convert. The Write* writers
 * always emit output and reject null collections, while the SafeWrite* writers leave out a
 * property whose value is null. Most typed helpers feed into a few shared loops (WriteArray,
 * WriteEnumerable, SafeWriteArray, WriteNullable), and both sides share encodings: enums as
 * unsigned numbers or names, TimeSpan as whole seconds, Guid and Uri as strings.
 */
using System.Buffers;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Numerics;

namespace Torrinix.Text.Json;

/// <summary>
/// Has no fields, so every method works only on its own arguments and calls share no state.
/// </summary>
public static class JsonElementExtensions
{
	/// <summary>
	/// Applies allocator to each element of an array-valued element and collects the results in
	/// document order. EnumerateArray throws InvalidOperationException when the element is not a
	/// JSON array. ToImmutableArray reads every element before the using block disposes the
	/// enumerator, so no lazy sequence outlives it. An empty JSON array gives an empty
	/// ImmutableArray, not a default one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<T> GetArray<T>(this JsonElement element, Func<JsonElement, T> allocator)
	{
		using var enumerator = element.EnumerateArray();
		return enumerator.Select(allocator).ToImmutableArray();
	}

	/// <summary>
	/// Works like the overload above after looking up propertyName. GetProperty throws
	/// KeyNotFoundException when the object lacks the property and InvalidOperationException when
	/// element is not an object.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<T> GetArray<T>(this JsonElement element, string propertyName, Func<JsonElement, T> allocator)
	{
		using var enumerator = element.GetProperty(propertyName).EnumerateArray();
		return enumerator.Select(allocator).ToImmutableArray();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool GetBoolean(this JsonElement element, string property)
		=> element.GetProperty(property).GetBoolean();

	/// <summary>
	/// Each item must be JSON true or false. Any other kind makes GetBoolean throw
	/// InvalidOperationException partway through, and nothing is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<bool> GetBooleanArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetBoolean())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<bool> GetBooleanArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetBooleanArray();

	/// <summary>
	/// Reads the number as Int32 and keeps only its low 8 bits, so out-of-range values wrap instead
	/// of failing: 300 gives 44 and -1 gives 255. A fractional number such as 1.5, or one beyond
	/// the Int32 range, still throws FormatException from GetInt32.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static byte GetByte(this JsonElement element, string property)
		=> unchecked((byte)element.GetProperty(property).GetInt32());

	/// <summary>
	/// Applies the same Int32-then-truncate rule as GetByte to every item, so [1, 256, -1] yields
	/// [1, 0, 255].
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<byte> GetByteArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => unchecked((byte)e.GetInt32()))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<byte> GetByteArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetByteArray();

	/// <summary>
	/// JsonElement.GetDateTimeOffset accepts only a JSON string in ISO 8601 form and throws
	/// FormatException for other text.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DateTimeOffset GetDateTimeOffset(this JsonElement element, string property)
		=> element.GetProperty(property).GetDateTimeOffset();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<DateTimeOffset> GetDateTimeOffsetArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetDateTimeOffset())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<DateTimeOffset> GetDateTimeOffsetArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetDateTimeOffsetArray();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static decimal GetDecimal(this JsonElement element, string property)
		=> element.GetProperty(property).GetDecimal();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<decimal> GetDecimalArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetDecimal())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<decimal> GetDecimalArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetDecimalArray();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double GetDouble(this JsonElement element, string property)
		=> element.GetProperty(property).GetDouble();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<double> GetDoubleArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetDouble())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<double> GetDoubleArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetDoubleArray();

	/// <summary>
	/// Reads the number as UInt64 and turns it into TValue with Enum.ToObject, which does not check
	/// that the value names a defined member: 7 becomes (TValue)7 even when the enum stops at 3.
	/// Negative or fractional JSON numbers make GetUInt64 throw FormatException. A TValue that
	/// meets the constraint but is not an enum makes Enum.ToObject throw ArgumentException.
	/// WriteEnum and SafeWriteEnum produce the numbers this reads.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue GetEnum<TValue>(this JsonElement element)
		where TValue : struct, IConvertible
		=> (TValue)Enum.ToObject(typeof(TValue), element.GetUInt64());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue GetEnum<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> GetEnum<TValue>(element.GetProperty(property));

	/// <summary>
	/// Passes GetEnum as a method group, so each item follows the same numeric rules and the same
	/// failures.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue> GetEnumArray<TValue>(this JsonElement element)
		where TValue : struct, IConvertible
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(GetEnum<TValue>)];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue> GetEnumArray<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
	{
		using var enumerator = element.GetProperty(property).EnumerateArray();
		return [.. enumerator.Select(GetEnum<TValue>)];
	}

	/// <summary>
	/// Parses the JSON string without regard to case, so "red", "RED" and "Red" all map to the
	/// member Red. Enum.Parse also accepts comma-separated flag names and numeric text such as "3".
	/// A JSON null makes GetString return null, which is turned into NullReferenceException. A name
	/// that matches no member throws ArgumentException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue GetStringEnum<TValue>(this JsonElement element)
		where TValue : struct
		=> (TValue)Enum.Parse(typeof(TValue), element.GetString() ?? throw new NullReferenceException(nameof(element)), true);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue GetStringEnum<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> GetStringEnum<TValue>(element.GetProperty(property));

	/// <summary>
	/// Each item goes through GetStringEnum, so one unknown name or null entry fails the whole
	/// array.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue> GetStringEnumArray<TValue>(this JsonElement element)
		where TValue : struct, IConvertible
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(GetStringEnum<TValue>)];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue> GetStringEnumArray<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> GetStringEnumArray<TValue>(element.GetProperty(property));

	/// <summary>
	/// Verify turns a JSON null into ArgumentNullException before Guid.Parse sees it. A string that
	/// is not a GUID throws FormatException, whereas TryGetGuid returns null for malformed text.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Guid GetGuid(this JsonElement element, string property)
		=> Guid.Parse(Verify(element.GetProperty(property).GetString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Guid> GetGuidArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => Guid.Parse(Verify(e.GetString())))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Guid> GetGuidArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetGuidArray();

	/// <summary>
	/// Narrows the Int32 it reads to 16 bits without overflow checks, so 40000 becomes -25536 and
	/// 70000 becomes 4464.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static short GetInt16(this JsonElement element, string property)
		=> unchecked((short)element.GetProperty(property).GetInt32());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<short> GetInt16Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => unchecked((short)e.GetInt32()))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<short> GetInt16Array(this JsonElement element, string property)
		=> element.GetProperty(property).GetInt16Array();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int GetInt32(this JsonElement element, string property)
		=> element.GetProperty(property).GetInt32();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<int> GetInt32Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetInt32())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<int> GetInt32Array(this JsonElement element, string property)
		=> element.GetProperty(property).GetInt32Array();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static long GetInt64(this JsonElement element, string property)
		=> element.GetProperty(property).GetInt64();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<long> GetInt64Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetInt64())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<long> GetInt64Array(this JsonElement element, string property)
		=> element.GetProperty(property).GetInt64Array();

	/// <summary>
	/// Looks up the property and hands the sub-element to allocator, which decides how to build T.
	/// A JSON null value is passed to allocator unchanged. A missing property throws
	/// KeyNotFoundException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static T GetObject<T>(this JsonElement element, string propertyName, Func<JsonElement, T> allocator)
		=> allocator(element.GetProperty(propertyName));

	/// <summary>
	/// Gives the same result as GetArray with an allocator: each element is passed to allocator in
	/// document order.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<T> GetObjectArray<T>(this JsonElement element, Func<JsonElement, T> allocator)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => allocator(e))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<T> GetObjectArray<T>(this JsonElement element, string propertyName, Func<JsonElement, T> allocator)
		=> GetObjectArray<T>(element.GetProperty(propertyName), allocator);

	/// <summary>
	/// Keeps the low 8 bits as a signed value, so 200 becomes -56 and 128 becomes -128.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte GetSByte(this JsonElement element, string property)
		=> unchecked((sbyte)element.GetProperty(property).GetInt32());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<sbyte> GetSByteArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => unchecked((sbyte)e.GetInt32()))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<sbyte> GetSByteArray(this JsonElement element, string property)
		=> GetSByteArray(element.GetProperty(property));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float GetSingle(this JsonElement element, string property)
		=> element.GetProperty(property).GetSingle();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<float> GetSingleArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetSingle())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<float> GetSingleArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetSingleArray();

	/// <summary>
	/// Unlike JsonElement.GetString, a present JSON null throws ArgumentNullException through
	/// Verify, so callers always receive a non-null string. A non-string kind such as a number
	/// throws InvalidOperationException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static string GetString(this JsonElement element, string property)
		=> Verify(element.GetProperty(property).GetString());

	/// <summary>
	/// Each item goes through Verify, so one null entry fails the whole read.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<string> GetStringArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => Verify(e.GetString()))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<string> GetStringArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetStringArray();

	/// <summary>
	/// The property holds a whole number of seconds, so 90 reads as 1 minute 30 seconds. Fractional
	/// seconds such as 1.5 throw FormatException from GetInt32, which matches WriteTimeSpan writing
	/// only whole seconds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeSpan GetTimeSpan(this JsonElement element, string property)
		=> TimeSpan.FromSeconds(element.GetProperty(property).GetInt32());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TimeSpan> GetTimeSpanArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => TimeSpan.FromSeconds(e.GetInt32()))];
	}

	/// <summary>
	/// Reads through UInt32 and keeps the low 16 bits, so 70000 becomes 4464. A negative number
	/// throws FormatException because GetUInt32 rejects it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ushort GetUInt16(this JsonElement element, string property)
		=> unchecked((ushort)element.GetProperty(property).GetUInt32());

	/// <summary>
	/// Items are read through GetInt32 instead of GetUInt32, so negatives wrap rather than fail: -1
	/// becomes 65535 and 70000 becomes 4464.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ushort> GetUInt16Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => unchecked((ushort)e.GetInt32()))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ushort> GetUInt16Array(this JsonElement element, string property)
		=> GetUInt16Array(element.GetProperty(property));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint GetUInt32(this JsonElement element, string property)
		=> element.GetProperty(property).GetUInt32();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<uint> GetUInt32Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetUInt32())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<uint> GetUInt32Array(this JsonElement element, string property)
		=> element.GetProperty(property).GetUInt32Array();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ulong GetUInt64(this JsonElement element, string property)
		=> element.GetProperty(property).GetUInt64();

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ulong> GetUInt64Array(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => e.GetUInt64())];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ulong> GetUInt64Array(this JsonElement element, string property) 
		=> GetUInt64Array(element.GetProperty(property));

	/// <summary>
	/// The Uri(string) constructor throws UriFormatException for relative or malformed text, so the
	/// string must be an absolute URI. Verify rejects null before the constructor runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Uri GetUri(this JsonElement element, string property)
		=> new(Verify(element.GetProperty(property).GetString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Uri> GetUriArray(this JsonElement element)
	{
		using var enumerator = element.EnumerateArray();
		return [.. enumerator.Select(e => new Uri(Verify(e.GetString())))];
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Uri> GetUriArray(this JsonElement element, string property)
		=> element.GetProperty(property).GetUriArray();

	/// <summary>
	/// Always writes an array value, even for null: a null collection gives [] rather than JSON
	/// null, and callback writes each element. Because no property name is written, call this only
	/// where a bare value is allowed, such as inside another array or after WritePropertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteArray<T>(this Utf8JsonWriter writer, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
	{
		writer.WriteStartArray();
		if (values is not null)
		{
			foreach (var value in values)
			{
				callback(writer, value);
			}
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Unlike the overload above, a null collection writes nothing, so the property is absent from
	/// the output. An empty collection still writes "name": []. The TryGet*Array readers pair with
	/// this, since they return null for an absent property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
	{
		if (values is not null)
		{
			writer.WriteStartArray(propertyName);
			foreach (var value in values)
			{
				callback(writer, value);
			}
			writer.WriteEndArray();
		}
	}

	/// <summary>
	/// Writes the BigInteger as hex text through WriteBigInteger and leaves out the property when
	/// value is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteBigInteger(this Utf8JsonWriter writer, string property, BigInteger? value)
		=> writer.WriteNullable(property, value, WriteBigInteger);

	/// <summary>
	/// Passes the static WriteBoolean method group as the callback, because its (writer, property,
	/// value) shape matches what WriteNullable invokes. The other scalar SafeWrite helpers below
	/// follow the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteBoolean(this Utf8JsonWriter writer, string property, bool? value)
		=> writer.WriteNullable(property, value, WriteBoolean);

	/// <summary>
	/// The element callbacks here are static lambdas and capture nothing, so no closure is
	/// allocated per call. Each one writes to the writer it receives.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteBooleanArray(this Utf8JsonWriter writer, string property, IEnumerable<bool>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteBooleanValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteByte(this Utf8JsonWriter writer, string property, byte? value)
		=> writer.WriteNullable(property, value, WriteByte);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteByteArray(this Utf8JsonWriter writer, string property, IEnumerable<byte>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDateTimeOffset(this Utf8JsonWriter writer, string property, DateTimeOffset? value)
		=> writer.WriteNullable(property, value, WriteDateTimeOffset);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDateTimeOffsetArray(this Utf8JsonWriter writer, string property, IEnumerable<DateTimeOffset>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteStringValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDecimal(this Utf8JsonWriter writer, string property, decimal? value)
		=> writer.WriteNullable(property, value, WriteDecimal);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDecimalArray(this Utf8JsonWriter writer, string property, IEnumerable<decimal>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDouble(this Utf8JsonWriter writer, string property, double? value)
		=> writer.WriteNullable(property, value, WriteDouble);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteDoubleArray(this Utf8JsonWriter writer, string property, IEnumerable<double>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Writes the enum as its underlying value converted to UInt64, which GetEnum and TryGetEnum
	/// read back; for example, a member with value 3 becomes 3. A null value writes no property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteEnum<T>(this Utf8JsonWriter writer, string propertyName, T? value)
		where T : struct, IConvertible
	{
		if (value.HasValue)
		{
			writer.WriteNumber(propertyName, Convert.ToUInt64(value.Value));
		}
	}

	/// <summary>
	/// A null sequence leaves out the property. Otherwise each member is converted lazily while
	/// WriteUInt64Array writes, so if a conversion throws, the array has already been started on
	/// the writer.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteEnumArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : struct, IConvertible
	{
		if (values is not null)
		{
			writer.WriteUInt64Array(propertyName, values.Select(static x => Convert.ToUInt64(x)));
		}
	}

	/// <summary>
	/// Writes the text from Convert.ToString: Red becomes "Red", an undefined value such as 7
	/// becomes "7", and combined flags become "A, B". GetStringEnum parses all three forms back. A
	/// null value writes nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteStringEnum<T>(this Utf8JsonWriter writer, string propertyName, T? value)
		where T : struct, IConvertible
	{
		if (value.HasValue)
		{
			writer.WriteString(propertyName, Convert.ToString(value.Value));
		}
	}

	/// <summary>
	/// Each item gets the same text as SafeWriteStringEnum would give it. string.Empty is used only
	/// if ToString returns null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteStringEnumArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : struct, IConvertible
	{
		if (values is not null)
		{
			writer.WriteStringArray(propertyName, values.Select(static v => v.ToString() ?? string.Empty));
		}
	}

	/// <summary>
	/// WriteGuid formats with Guid.ToString(), the hyphenated 36-character form, which Guid.Parse
	/// in GetGuid accepts.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteGuid(this Utf8JsonWriter writer, string property, Guid? value)
		=> writer.WriteNullable(property, value, WriteGuid);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteGuidArray(this Utf8JsonWriter writer, string property, IEnumerable<Guid>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteStringValue(v.ToString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt16(this Utf8JsonWriter writer, string property, short? value)
		=> writer.WriteNullable(property, value, WriteInt16);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt16Array(this Utf8JsonWriter writer, string property, IEnumerable<short>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt32(this Utf8JsonWriter writer, string property, int? value)
		=> writer.WriteNullable(property, value, WriteInt32);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt32Array(this Utf8JsonWriter writer, string property, IEnumerable<int>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt64(this Utf8JsonWriter writer, string property, long? value)
		=> writer.WriteNullable(property, value, WriteInt64);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteInt64Array(this Utf8JsonWriter writer, string property, IEnumerable<long>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Leaves out the property for null. Otherwise it opens a named object and calls value.ToJson
	/// between the braces, so ToJson writes only the object's members, not its own braces.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteObject<T>(this Utf8JsonWriter writer, string propertyName, T? value)
		where T : Graph.IJsonSerialize
	{
		if (value is not null)
		{
			writer.WriteStartObject(propertyName);
			value.ToJson(writer);
			writer.WriteEndObject();
		}
	}

	/// <summary>
	/// Works like the overload above, except that callback writes the members, so T need not
	/// implement Graph.IJsonSerialize.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteObject<T>(this Utf8JsonWriter writer, string propertyName, T? value, Action<Utf8JsonWriter, T> callback)
		where T : class
	{
		if (value is not null)
		{
			writer.WriteStartObject(propertyName);
			callback(writer, value);
			writer.WriteEndObject();
		}
	}

	/// <summary>
	/// A null sequence leaves out the property. Each item becomes an unnamed object: the braces are
	/// written here and ToJson writes the members. The writer captured by the lambda is the same
	/// instance as w, because SafeWriteArray passes its own writer to the callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteObjectArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : Graph.IJsonSerialize
		=> writer.SafeWriteArray(propertyName, values, (w, v) =>
		{
			writer.WriteStartObject();
			v.ToJson(w);
			writer.WriteEndObject();
		});

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteObjectArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
		where T : class
		=> writer.SafeWriteArray(propertyName, values, (w, v) =>
		{
			writer.WriteStartObject();
			callback(w, v);
			writer.WriteEndObject();
		});

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteSByte(this Utf8JsonWriter writer, string property, sbyte? value)
		=> writer.WriteNullable(property, value, WriteSByte);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteSingle(this Utf8JsonWriter writer, string property, float? value)
		=> writer.WriteNullable(property, value, WriteSingle);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteSingleArray(this Utf8JsonWriter writer, string property, IEnumerable<float>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Uses the reference-type WriteNullable overload because string is a class, so a null value
	/// skips the property instead of writing JSON null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteString(this Utf8JsonWriter writer, string property, string? value)
		=> writer.WriteNullable(property, value, WriteString);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteStringArray(this Utf8JsonWriter writer, string property, IEnumerable<string?>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteStringValue(v));

	/// <summary>
	/// Writes whole seconds through WriteTimeSpan and leaves out the property for null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteTimeSpan(this Utf8JsonWriter writer, string property, TimeSpan? value)
		=> writer.WriteNullable(property, value, WriteTimeSpan);

	/// <summary>
	/// Casting TotalSeconds to int truncates toward zero, so 90.7 seconds writes 90 and -1.5
	/// seconds writes -1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteTimeSpanArray(this Utf8JsonWriter writer, string property, IEnumerable<TimeSpan>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue((int)v.TotalSeconds));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt16(this Utf8JsonWriter writer, string property, ushort? value)
		=> writer.WriteNullable(property, value, WriteUInt16);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt16Array(this Utf8JsonWriter writer, string property, IEnumerable<ushort>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt32(this Utf8JsonWriter writer, string property, uint? value)
		=> writer.WriteNullable(property, value, WriteUInt32);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt32Array(this Utf8JsonWriter writer, string property, IEnumerable<uint>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt64(this Utf8JsonWriter writer, string property, ulong? value)
		=> writer.WriteNullable(property, value, WriteUInt64);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUInt64Array(this Utf8JsonWriter writer, string property, IEnumerable<ulong>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Converts the Uri to text first, so a null Uri reaches SafeWriteString as null and the
	/// property is skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUri(this Utf8JsonWriter writer, string property, Uri? value)
		=> writer.SafeWriteString(property, value?.ToString());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SafeWriteUriArray(this Utf8JsonWriter writer, string property, IEnumerable<Uri?>? value)
		=> writer.SafeWriteArray(property, value, static (w, v) => w.WriteStringValue(v.ToString()));

	/// <summary>
	/// Returns null only when the property is absent. A property that is present but holds JSON
	/// null or a non-boolean kind still throws InvalidOperationException from GetBoolean. The
	/// numeric and boolean TryGet readers below follow the same absent-versus-present rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool? TryGetBoolean(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetBoolean() : null;

	/// <summary>
	/// An absent property gives null rather than an empty array, so callers can tell a missing list
	/// from an empty one. A present JSON null makes EnumerateArray throw InvalidOperationException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<bool>? TryGetBooleanArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetBoolean())]
		: null;

	/// <summary>
	/// Uses JsonElement.GetByte, which throws FormatException for values outside 0 to 255, whereas
	/// GetByte and TryGetByteArray in this class truncate through Int32.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static byte? TryGetByte(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetByte() : null;

	/// <summary>
	/// Items wrap the same way as in GetByteArray, so 256 becomes 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<byte>? TryGetByteArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => unchecked((byte)e.GetInt32()))]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DateTimeOffset? TryGetDateTimeOffset(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetDateTimeOffset() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<DateTimeOffset>? TryGetDateTimeOffsetArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetDateTimeOffset())]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static decimal? TryGetDecimal(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetDecimal() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<decimal>? TryGetDecimalArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetDecimal())]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double? TryGetDouble(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetDouble() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<double>? TryGetDoubleArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetDouble())]
		: null;

	/// <summary>
	/// Reuses GetEnum for a present property, so its numeric rules apply. An absent property gives
	/// null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue? TryGetEnum<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> element.TryGetProperty(property, out var e)
		? GetEnum<TValue>(e)
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue>? TryGetEnumArray<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> element.TryGetProperty(property, out var e)
		? GetEnumArray<TValue>(e)
		: null;

	/// <summary>
	/// Reuses GetStringEnum, so a present JSON null throws NullReferenceException and an unknown
	/// name throws ArgumentException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TValue? TryGetStringEnum<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> element.TryGetProperty(property, out var e)
		? GetStringEnum<TValue>(e)
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TValue>? TryGetStringEnumArray<TValue>(this JsonElement element, string property)
		where TValue : struct, IConvertible
		=> element.TryGetProperty(property, out var e)
		? GetStringEnumArray<TValue>(e)
		: null;

	/// <summary>
	/// Returns the same result as TryGetDateTimeOffset.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DateTimeOffset? TryGetGetDateTimeOffset(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetDateTimeOffset() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<DateTimeOffset>? TryGetGetDateTimeOffsetArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetDateTimeOffset())]
		: null;

	/// <summary>
	/// Returns null in three cases: the property is absent, it holds JSON null (GetString gives
	/// null and TryParse fails), or its text is not a GUID. A present number or other non-string
	/// kind still throws InvalidOperationException from GetString.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Guid? TryGetGuid(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) && Guid.TryParse(e.GetString(), out var v) ? v : null;

	/// <summary>
	/// Items use Guid.Parse after Verify, so one null or malformed item throws rather than being
	/// skipped or mapped to null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Guid>? TryGetGuidArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => Guid.Parse(Verify(e.GetString())))]
		: null;

	/// <summary>
	/// JsonElement.GetInt16 rejects values outside -32768 to 32767 with FormatException, unlike
	/// GetInt16 and TryGetInt16Array here, which truncate through Int32.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static short? TryGetInt16(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetInt16() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<short>? TryGetInt16Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => unchecked((short)e.GetInt32()))]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int? TryGetInt32(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetInt32() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<int>? TryGetInt32Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetInt32())]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static long? TryGetInt64(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetInt64() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<long>? TryGetInt64Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetInt64())]
		: null;

	/// <summary>
	/// A present property always reaches allocator, even when it holds JSON null, so allocator
	/// decides how to handle that case. Only an absent property gives null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static T? TryGetObject<T>(this JsonElement element, string propertyName, Func<JsonElement, T> allocator)
		where T : class
	{
		return element.TryGetProperty(propertyName, out var e)
			? allocator(e)
			: null;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<T>? TryGetObjectArray<T>(this JsonElement element, string propertyName, Func<JsonElement, T> allocator)
		where T : class
		=> element.TryGetProperty(propertyName, out var e)
		? [.. e.EnumerateArray().Select(e => allocator(e))]
		: null;

	/// <summary>
	/// JsonElement.GetSByte throws FormatException outside -128 to 127 instead of wrapping the way
	/// GetSByte here does.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte? TryGetSByte(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetSByte() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float? TryGetSingle(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetSingle() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<float>? TryGetSingleArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetSingle())]
		: null;

	/// <summary>
	/// Returns null both when the property is absent and when it holds JSON null, since GetString
	/// returns null for a null token. It does not go through Verify, unlike GetString in this
	/// class.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static string? TryGetString(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetString() : null;

	/// <summary>
	/// Items still go through Verify, so a null entry throws ArgumentNullException even though an
	/// absent property is allowed.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<string>? TryGetStringArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => Verify(e.GetString()))]
		: null;

	/// <summary>
	/// Uses the same whole-seconds encoding as GetTimeSpan: 90 gives 1 minute 30 seconds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static TimeSpan? TryGetTimeSpan(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? TimeSpan.FromSeconds(e.GetInt32()) : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<TimeSpan>? TryGetTimeSpanArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var ele)
		? [.. ele.EnumerateArray().Select(e => TimeSpan.FromSeconds(e.GetInt32()))]
		: null;

	/// <summary>
	/// JsonElement.GetUInt16 rejects negatives and values above 65535 with FormatException, while
	/// TryGetUInt16Array wraps through Int32 the same way GetUInt16Array does.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ushort? TryGetUInt16(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetUInt16() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ushort>? TryGetUInt16Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => unchecked((ushort)e.GetInt32()))]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint? TryGetUInt32(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetUInt32() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<uint>? TryGetUInt32Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetUInt32())]
		: null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ulong? TryGetUInt64(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? e.GetUInt64() : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<ulong>? TryGetUInt64Array(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => e.GetUInt64())]
		: null;

	/// <summary>
	/// An absent property gives null. A present JSON null still throws ArgumentNullException from
	/// Verify, and relative text throws UriFormatException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Uri? TryGetUri(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e) ? new Uri(Verify(e.GetString())) : null;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ImmutableArray<Uri>? TryGetUriArray(this JsonElement element, string property)
		=> element.TryGetProperty(property, out var e)
		? [.. e.EnumerateArray().Select(e => new Uri(Verify(e.GetString())))]
		: null;

	/// <summary>
	/// Writes value as one top-level JSON object into buffer, with callback supplying the members,
	/// and returns the number of bytes this writer committed, narrowed to int. A null value throws
	/// before anything is written.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int WiteObject<T>(this IBufferWriter<byte> buffer, T value, Action<Utf8JsonWriter, T> callback)
		where T : class
	{
		if (value is null)
		{
			throw new ArgumentNullException(nameof(value));
		}

		// A new writer with default options writes compact output with structural validation
		// turned on. It appends at the buffer's current position and is disposed when the method
		// exits.
		using var writer = new Utf8JsonWriter(buffer);
		writer.WriteStartObject();
		callback(writer, value);
		writer.WriteEndObject();
		// Flush must come before BytesCommitted is read, because bytes still held in the writer
		// count as pending, not committed. Without it the result would be too small or zero.
		writer.Flush();

		return unchecked((int)writer.BytesCommitted);
	}

	/// <summary>
	/// Writes an unnamed array. Elements are passed to callback as they are, including null entries
	/// for reference types, because the ! only silences the nullable warning. A null writer or
	/// array throws ArgumentNullException before anything is written.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, T?[] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var value in values)
		{
			callback(writer, value!);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Uses the same loop for any sequence, which is enumerated once while writing. The typed
	/// Write*Array helpers without a property name come here, so a null collection passed to them
	/// throws ArgumentNullException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, IEnumerable<T?> values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var value in values)
		{
			callback(writer, value!);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Each inner array is written through the one-level overload, so [[1, 2], [3]] comes out as
	/// nested arrays of the same shape. A null inner array throws ArgumentNullException from that
	/// overload after the outer array has already been opened on the writer.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, T?[][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Recurses one level at a time: each item goes to the two-level overload, which passes its
	/// items to the one-level one, so nesting depth in the output matches the jagged depth.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, T?[][][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Four-level form of the same recursion: each item is written through the three-level
	/// overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, T?[][][][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Writes the array as the value of propertyName, so call this only inside an object. A null
	/// array throws before the property name is written.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, string propertyName, T?[] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray(propertyName);
		foreach (var value in values)
		{
			callback(writer, value!);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// The outer array is named and its inner arrays are written unnamed through the one-level
	/// overload, because items of an array carry no property names.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, string propertyName, T?[][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray(propertyName);
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, string propertyName, T?[][][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray(propertyName);
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray<T>(this Utf8JsonWriter writer, string propertyName, T?[][][][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray(propertyName);
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Produces the same output as the unnamed two-level WriteArray overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteArray2<T>(this Utf8JsonWriter writer, T?[][] values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(writer);
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray();
		foreach (var array in values)
		{
			writer.WriteArray(array, callback);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Writes the integer as a big-endian hexadecimal string of its two's-complement bytes.
	/// ToByteArray is little-endian, so reversing it puts the most significant byte first. For
	/// example, 255 becomes "00FF" because a zero sign byte is added, 256 becomes "0100", and -1
	/// becomes "FF". A null separator makes string.Join put nothing between the pairs.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteBigInteger(this Utf8JsonWriter writer, string property, BigInteger value)
		=> writer.WriteString(property, string.Join(null, [.. value.ToByteArray().Reverse().Select(b => b.ToString("X2"))]));

	/// <summary>
	/// Overload resolution prefers the instance method Utf8JsonWriter.WriteBoolean(string, bool)
	/// over this extension, so the body calls the library and does not recurse. The wrapper
	/// supplies a method group with the (writer, property, value) shape that WriteNullable expects.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteBoolean(this Utf8JsonWriter writer, string property, bool value) => writer.WriteBoolean(property, value);

	/// <summary>
	/// A null sequence reaches WriteArray and throws ArgumentNullException. SafeWriteBooleanArray
	/// instead leaves out the property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteBooleanArray(this Utf8JsonWriter writer, IEnumerable<bool>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteBooleanValue(v));

	/// <summary>
	/// Named arrays go through WriteEnumerable, which rejects null before writing the property
	/// name.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteBooleanArray(this Utf8JsonWriter writer, string property, IEnumerable<bool>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteBooleanValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteByte(this Utf8JsonWriter writer, string property, byte value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteByteArray(this Utf8JsonWriter writer, IEnumerable<byte>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteByteArray(this Utf8JsonWriter writer, string property, IEnumerable<byte>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Utf8JsonWriter.WriteString writes the DateTimeOffset in ISO 8601 form, which
	/// GetDateTimeOffset reads back.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDateTimeOffset(this Utf8JsonWriter writer, string propertyName, DateTimeOffset value)
		=> writer.WriteString(propertyName, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDateTimeOffsetArray(this Utf8JsonWriter writer, IEnumerable<DateTimeOffset>? values)
		=> writer.WriteArray(values, static (w, v) => w.WriteStringValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDateTimeOffsetArray(this Utf8JsonWriter writer, string propertyName, IEnumerable<DateTimeOffset>? values)
		=> writer.WriteEnumerable(propertyName, values, static (w, v) => w.WriteStringValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDecimal(this Utf8JsonWriter writer, string property, decimal value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDecimalArray(this Utf8JsonWriter writer, IEnumerable<decimal>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDecimalArray(this Utf8JsonWriter writer, string property, IEnumerable<decimal>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDouble(this Utf8JsonWriter writer, string property, double value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDoubleArray(this Utf8JsonWriter writer, IEnumerable<double>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteDoubleArray(this Utf8JsonWriter writer, string property, IEnumerable<double>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Writes the underlying enum value widened to UInt64, the encoding GetEnum reads; for example,
	/// a member with value 2 writes 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteEnum<T>(this Utf8JsonWriter writer, string propertyName, T value)
		where T : struct, IConvertible
		=> writer.WriteNumber(propertyName, Convert.ToUInt64(value));

	/// <summary>
	/// The lambda writes through the captured writer instead of w. Both are the same object,
	/// because WriteArray passes its own writer to the callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteEnumArray<T>(this Utf8JsonWriter writer, IEnumerable<T>? values)
		where T : struct, IConvertible
		=> writer.WriteArray(values, (w, v) => writer.WriteNumberValue(Convert.ToUInt64(v)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteEnumArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : struct, IConvertible
		=> writer.WriteEnumerable(propertyName, values, (w, v) => writer.WriteNumberValue(Convert.ToUInt64(v)));

	/// <summary>
	/// Checks for null before WriteStartArray, so a null sequence throws without leaving a
	/// half-written property. The named typed array writers in this class come here.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteEnumerable<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
	{
		ArgumentNullException.ThrowIfNull(values);

		writer.WriteStartArray(propertyName);
		foreach (var value in values)
		{
			callback(writer, value);
		}
		writer.WriteEndArray();
	}

	/// <summary>
	/// Convert.ToString yields the member name, the number as text for an undefined value, or
	/// comma-joined names for flags, and GetStringEnum accepts all three.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteStringEnum<T>(this Utf8JsonWriter writer, string propertyName, T value)
		where T : struct, IConvertible
		=> writer.WriteString(propertyName, Convert.ToString(value));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteStringEnumArray<T>(this Utf8JsonWriter writer, IEnumerable<T>? values)
		where T : struct, IConvertible
		=> writer.WriteArray(values, (w, v) => writer.WriteStringValue(Convert.ToString(v)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteStringEnumArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : struct, IConvertible
		=> writer.WriteEnumerable(propertyName, values, (w, v) => writer.WriteStringValue(Convert.ToString(v)));

	/// <summary>
	/// Guid.ToString() gives lowercase hex digits in 8-4-4-4-12 groups separated by hyphens.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteGuid(this Utf8JsonWriter writer, string property, Guid value)
		=> writer.WriteString(property, value.ToString());

	/// <summary>
	/// Maps each Guid to its hyphenated text and passes the result to WriteStringArray. Select runs
	/// directly on value, so a null sequence throws ArgumentNullException there.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteGuidArray(this Utf8JsonWriter writer, IEnumerable<Guid>? value)
		=> writer.WriteStringArray(value.Select(v => v.ToString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteGuidArray(this Utf8JsonWriter writer, string property, IEnumerable<Guid>? value)
		=> writer.WriteStringArray(property, value.Select(v => v.ToString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt16(this Utf8JsonWriter writer, string property, short value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt16Array(this Utf8JsonWriter writer, IEnumerable<short>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt16Array(this Utf8JsonWriter writer, string property, IEnumerable<short>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt32(this Utf8JsonWriter writer, string property, int value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt32Array(this Utf8JsonWriter writer, IEnumerable<int>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt32Array(this Utf8JsonWriter writer, string property, IEnumerable<int>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt64(this Utf8JsonWriter writer, string property, long value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt64Array(this Utf8JsonWriter writer, IEnumerable<long>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteInt64Array(this Utf8JsonWriter writer, string property, IEnumerable<long>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// For nullable value types, calls callback(writer, property, value) only when a value exists,
	/// so null leaves out the property rather than writing JSON null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteNullable<T>(this Utf8JsonWriter writer, string property, T? value, Action<Utf8JsonWriter, string, T> callback)
		where T : struct
	{
		if (value.HasValue)
		{
			callback(writer, property, value.Value);
		}
	}

	/// <summary>
	/// Reference-type counterpart, chosen for class types such as string. Null again leaves out the
	/// property.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteNullable<T>(this Utf8JsonWriter writer, string property, T? value, Action<Utf8JsonWriter, string, T> callback)
		where T : class
	{
		if (value is not null)
		{
			callback(writer, property, value);
		}
	}

	/// <summary>
	/// Writes an unnamed object and lets ToJson fill in its members, so it suits array items or a
	/// root value. A null value throws before any output.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObject<T>(this Utf8JsonWriter writer, T value)
		where T : Graph.IJsonSerialize
	{
		if (value is null)
		{
			throw new ArgumentNullException(nameof(value));
		}
			
		writer.WriteStartObject();
		value.ToJson( writer);
		writer.WriteEndObject();
	}

	/// <summary>
	/// Works like WiteObject, except that the members come from Graph.IJsonSerialize.ToJson and the
	/// committed byte count is returned as a long. Each call creates its own writer, so the count
	/// covers only this object, not bytes already in buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static long WriteObject<T>(this IBufferWriter<byte> buffer, T value)
		where T : Graph.IJsonSerialize
	{
		if (value is null)
		{
			throw new ArgumentNullException(nameof(value));
		}

		using var writer = new Utf8JsonWriter(buffer);
		writer.WriteStartObject();
		value.ToJson(writer);
		writer.WriteEndObject();
		// Flushing before reading BytesCommitted moves pending bytes into buffer, so the returned
		// count includes them.
		writer.Flush();

		return writer.BytesCommitted;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObject<T>(this Utf8JsonWriter writer, string propertyName, T value)
		where T : Graph.IJsonSerialize
	{
		if (value is null)
		{
			throw new ArgumentNullException(nameof(value));
		}

		writer.WriteStartObject(propertyName);
		value.ToJson(writer);
		writer.WriteEndObject();
	}

	/// <summary>
	/// Throws for null instead of skipping, which is what separates it from SafeWriteObject with a
	/// callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObject<T>(this Utf8JsonWriter writer, string propertyName, T value, Action<Utf8JsonWriter, T> callback)
		where T : class
	{
		if (value is null)
		{
			throw new ArgumentNullException(nameof(value));
		}

		writer.WriteStartObject(propertyName);
		callback(writer, value);
		writer.WriteEndObject();
	}

	/// <summary>
	/// Writes an unnamed array and wraps each item's ToJson output in braces. A null sequence
	/// throws ArgumentNullException from WriteArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObjectArray<T>(this Utf8JsonWriter writer, IEnumerable<T>? values)
		where T : Graph.IJsonSerialize
		=> writer.WriteArray(values, (w, v) =>
		{
			writer.WriteStartObject();
			v.ToJson(writer);
			writer.WriteEndObject();
		});

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObjectArray<T>(this Utf8JsonWriter writer, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
		where T : class
		=> writer.WriteArray(values, (w, v) =>
		{
			writer.WriteStartObject();
			callback(w, v);
			writer.WriteEndObject();
		});

	/// <summary>
	/// Named form of the writer above. WriteEnumerable rejects a null sequence before the property
	/// name is written.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObjectArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values)
		where T : Graph.IJsonSerialize
		=> writer.WriteEnumerable(propertyName, values, (w, v) =>
		{
			writer.WriteStartObject();
			v.ToJson(w);
			writer.WriteEndObject();
		});

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteObjectArray<T>(this Utf8JsonWriter writer, string propertyName, IEnumerable<T>? values, Action<Utf8JsonWriter, T> callback)
		where T : class
		=> writer.WriteEnumerable(propertyName, values, (w, v) =>
		{
			writer.WriteStartObject();
			callback(w, v);
			writer.WriteEndObject();
		});

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteSByte(this Utf8JsonWriter writer, string property, sbyte value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteSingle(this Utf8JsonWriter writer, string property, float value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteSingleArray(this Utf8JsonWriter writer, IEnumerable<float>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteSingleArray(this Utf8JsonWriter writer, string property, IEnumerable<float>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// Resolves to the instance method Utf8JsonWriter.WriteString(string, string?), which writes
	/// JSON null for a null value. The wrapper serves as a method group for WriteNullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteString(this Utf8JsonWriter writer, string property, string? value) => writer.WriteString(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteStringArray(this Utf8JsonWriter writer, IEnumerable<string?>? values)
		=> writer.WriteArray(values, static (w, v) => w.WriteStringValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteStringArray(this Utf8JsonWriter writer, string propertyName, IEnumerable<string?>? values)
		=> writer.WriteEnumerable(propertyName, values, static (w, v) => w.WriteStringValue(v));

	/// <summary>
	/// Truncates to whole seconds and writes them as an Int32 number, so 2 minutes 5.9 seconds
	/// writes 125.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteTimeSpan(this Utf8JsonWriter writer, string property, TimeSpan value)
		=> WriteInt32(writer, property, (int)value.TotalSeconds);

	/// <summary>
	/// Seconds are computed lazily while WriteInt32Array writes. A null sequence throws from Select
	/// before any output.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WritetTimeSpanArray(this Utf8JsonWriter writer, IEnumerable<TimeSpan>? value)
		=> WriteInt32Array(writer, value.Select(v => (int)v.TotalSeconds));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WritetTimeSpanArray(this Utf8JsonWriter writer, string property, IEnumerable<TimeSpan>? value)
		=> WriteInt32Array(writer, property, value.Select(v => (int)v.TotalSeconds));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt16(this Utf8JsonWriter writer, string property, ushort value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt16Array(this Utf8JsonWriter writer, IEnumerable<ushort>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt16Array(this Utf8JsonWriter writer, string property, IEnumerable<ushort>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt32(this Utf8JsonWriter writer, string property, uint value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt32Array(this Utf8JsonWriter writer, IEnumerable<uint>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt32Array(this Utf8JsonWriter writer, string property, IEnumerable<uint>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt64(this Utf8JsonWriter writer, string property, ulong value) => writer.WriteNumber(property, value);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt64Array(this Utf8JsonWriter writer, IEnumerable<ulong>? value)
		=> writer.WriteArray(value, static (w, v) => w.WriteNumberValue(v));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUInt64Array(this Utf8JsonWriter writer, string property, IEnumerable<ulong>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteNumberValue(v));

	/// <summary>
	/// A null Uri writes the property as JSON null instead of leaving it out, which is what
	/// separates this method from SafeWriteUri.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUri(this Utf8JsonWriter writer, string property, Uri? value)
		=> writer.WriteString(property, value?.ToString());

	/// <summary>
	/// Each Uri is written with ToString(), the same text that GetUri and TryGetUri pass to the Uri
	/// constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUriArray(this Utf8JsonWriter writer, IEnumerable<Uri?>? values)
		=> writer.WriteArray(values, static (w, v) => w.WriteStringValue(v.ToString()));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void WriteUriArray(this Utf8JsonWriter writer, string property, IEnumerable<Uri?>? value)
		=> writer.WriteEnumerable(property, value, static (w, v) => w.WriteStringValue(v.ToString()));

	/// <summary>
	/// Returns value unchanged, or throws ArgumentNullException naming the parameter value. Readers
	/// call it after GetString so that a JSON null never reaches Guid.Parse or the Uri constructor
	/// and never comes back as a non-null string result.
	/// </summary>
	private static string Verify(string? value)
	{
		ArgumentNullException.ThrowIfNull(value);
		return value;
	}
}
