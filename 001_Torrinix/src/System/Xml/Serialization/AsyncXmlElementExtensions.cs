/*
 * Serializes values to XML asynchronously as extension methods on XmlWriter, usually one element
 * per value with the value's text as its content. Single-value writers funnel into
 * WriteIntinsicToElementAsync, which opens the element, writes culture-independent text chosen by
 * ToXmlText and closes it. Collection writers pass each item to a callback in order, so items
 * become sibling elements that share one name, with no wrapper element. The Safe variants write
 * nothing for a null value or null sequence, while the plain sequence and object writers reject a
 * null argument. IXmlSerialize objects write their own attributes and children inside an element
 * opened here, and a few methods add enum names as attributes to the element already open.
 */
using Torrinix;
using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace System.Xml.Serialization
{
    /// <summary>
    /// Public writers take the element's local name, then its prefix, then its namespace, and pass
    /// them on in that order. Only where an element is actually opened are they reordered to match
    /// XmlWriter's (prefix, localName, namespace) signature, so a new helper must keep that swap.
    /// </summary>
    public static class AsyncXmlElementExtensions
    {
        /// <summary>
        /// Writes the integer as hex digits of its two's-complement bytes, most significant byte
        /// first, with no prefix or separator. ToByteArray returns the shortest little-endian form
        /// that keeps the sign, so Reverse is what puts the high byte first. For example, 255 gives
        /// bytes FF 00, reversed to "00FF"; -1 gives the single byte FF, so "FF"; zero gives "00".
        /// A positive value whose top bit is set keeps a leading 00 byte, which is what tells it
        /// apart from a negative one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteBigIntegerToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, BigInteger value)
        {
            await writer.WriteStartElementAsync(propertyPrefix, property, propertyNamespace).ConfigureAwait(false);
            // string.Join with a null separator joins the chunks with nothing between them, and X2
            // pads each byte to two uppercase digits, so every byte takes exactly two characters
            // of the text.
            await writer.WriteStringAsync(string.Join(null, Enumerable.Reverse(value
                .ToByteArray())
                .Select(b => b.ToString("X2")))).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Each bool becomes its own sibling element named property, with the text "true" or
        /// "false". Because the sequence gets no wrapper element, a reader has to group the items
        /// by their repeated name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteBooleanArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<bool> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteBooleanToElementAsync);
        }

        /// <summary>
        /// Writes one element containing the lowercase XML Schema form chosen in ToXmlText, not
        /// bool.ToString's "True"/"False".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteBooleanToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, bool value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one element per byte as decimal text, so {0x0A, 0xFF} becomes two elements "10"
        /// and "255", not a hex or Base64 block. WriteIntinsicToElementAsync is passed directly as
        /// the callback, with its type argument inferred as byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteByteArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<byte> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteIntinsicToElementAsync);
        }

        /// <summary>
        /// The byte is formatted with the invariant culture, giving text from "0" to "255".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteByteToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, byte value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }
        /// <summary>
        /// Writes one sibling element per timestamp through WriteDateTimeOffsetToElementAsync, so
        /// every item keeps its own offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDateTimeOffsetArrayToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<DateTimeOffset> values)
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteDateTimeOffsetToElementAsync);
        }

        /// <summary>
        /// XmlConvert writes the ISO 8601 form and keeps the offset instead of converting to UTC,
        /// so a value at 14:30 with offset +02:00 ends in "T14:30:00+02:00".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDateTimeOffsetToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, DateTimeOffset value)
        {
            return writer.WriteIntinsicToElementAsync(propertyName, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per decimal, in the order the sequence yields them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDecimalArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<decimal> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteDecimalToElementAsync);
        }

        /// <summary>
        /// XmlConvert uses '.' as the decimal separator whatever the thread culture, so 1.5m is
        /// written "1.5" even where the culture uses a comma.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDecimalToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, decimal value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Every item goes through WriteDoubleToElementAsync, so infinities and NaN get the XML
        /// Schema spellings in each element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDoubleArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<double> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteDoubleToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteDoubleToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, double value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// The type argument is inferred for the WriteEnumToElementAsync method group, so each item
        /// is written as its unsigned numeric value, not its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteEnumArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values)
            where T : struct, IConvertible
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteEnumToElementAsync);
        }

        /// <summary>
        /// Core loop for the plain collection writers. The null check sits inside an async method,
        /// so the ArgumentNullException arrives through the returned task instead of at the call.
        /// An empty sequence writes nothing, so an empty sequence leaves no element in the output.
        /// The sequence is enumerated once and lazily: a deferred query runs while writing, and an
        /// exception from it stops output after the items already written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteEnumerableToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            _ = values ?? throw new ArgumentNullException(nameof(values));
            foreach (var value in values)
            {
                // Each callback is awaited before the next item starts. XmlWriter refuses a new
                // async call while one is still pending, and the wait also keeps the elements in
                // sequence order. ConfigureAwait(false) lets the continuation run without the
                // caller's synchronization context.
                await callback(writer, propertyName, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Converts through IConvertible to ulong before any element is opened, so the element
        /// holds the underlying number: a member with value 3 is written "3". A negative underlying
        /// value makes Convert.ToUInt64 throw OverflowException. Because this method is not async,
        /// that exception reaches the caller directly with nothing written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteEnumToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T value)
            where T : struct, IConvertible
        {
            return writer.WriteIntinsicToElementAsync(propertyName, propertyPrefix, propertyNamespace, Convert.ToUInt64(value));
        }

        /// <summary>
        /// Writes one sibling element per Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteGuidArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<Guid> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteGuidToElementAsync);
        }

        /// <summary>
        /// Guid is IFormattable, so ToXmlText calls ToString(null, invariant), which gives the
        /// default "D" format: 32 lowercase hex digits grouped 8-4-4-4-12 with hyphens.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteGuidToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, Guid value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }
        
        /// <summary>
        /// Writes one sibling element per short.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt16ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<short> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt16ToElementAsync);
        }

        /// <summary>
        /// Invariant formatting gives plain digits with a leading "-" for negatives, e.g. -300 is
        /// written "-300".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt16ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, short value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per int; the TimeSpan writers also end up in this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt32ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<int> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt32ToElementAsync);
        }

        /// <summary>
        /// Invariant formatting writes no group separators, so 1200000 is "1200000" in every
        /// culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt32ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, int value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per long.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt64ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<long> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt64ToElementAsync);
        }

        /// <summary>
        /// Invariant formatting writes long.MinValue as "-9223372036854775808".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteInt64ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, long value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Central single-value writer; every scalar writer except the BigInteger one ends here. It
        /// opens, fills and closes exactly one element, and it checks neither the name nor the
        /// namespace, which are left to XmlWriter.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteIntinsicToElementAsync<TValue>(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, TValue value)
        {
            // The start element is awaited first so that the text lands as its content; the
            // element stays open on the writer until the end call below.
            await writer.WriteStartElementAsync(propertyPrefix, property, propertyNamespace).ConfigureAwait(false);
            // Booleans, floating-point numbers, decimals and dates are written in XML Schema form,
            // independent of the current culture; other formattable values use the invariant culture. A null reference value throws
            // NullReferenceException here, after the start element is already written, leaving the
            // element open.
            await writer.WriteStringAsync(ToXmlText(value)).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Boxes the value into object and dispatches on its runtime type, so one generic writer
        /// serves every scalar type. XmlConvert covers the types whose XML Schema form differs from
        /// their culture-invariant ToString.
        /// </summary>
        private static string ToXmlText<TValue>(TValue value)
        {
            object boxed = value;
            switch (boxed)
            {
                case bool b: return XmlConvert.ToString(b);
                case double d: return XmlConvert.ToString(d);
                // float has its own case because XmlConvert has a float overload. Widening to
                // double first would print the float's binary error as extra digits, such as
                // 0.10000000149011612 for 0.1f.
                case float f: return XmlConvert.ToString(f);
                case decimal m: return XmlConvert.ToString(m);
                case DateTimeOffset t: return XmlConvert.ToString(t);
                // Other IFormattable values, such as integers and Guid, use their default format
                // with the invariant culture. Anything else, strings included, uses plain
                // ToString, and a string simply returns itself.
                default: return boxed is IFormattable formattable ? formattable.ToString(null, Globalization.CultureInfo.InvariantCulture) : boxed.ToString();
            }
        }

        /// <summary>
        /// Writes nothing when the nullable struct has no value, so the element is omitted entirely
        /// instead of being written empty. With a value, the unwrapped T goes to the callback: int?
        /// 5 through WriteInt32ToElementAsync gives one element "5".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteNullableElementAsync<T>(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, T? value, Func<XmlWriter, string, string, string, T, Task> callback) where T : struct
        {
            if (value.HasValue)
                await callback(writer, property, propertyPrefix, propertyNamespace, value.Value).ConfigureAwait(false);
        }

        /// <summary>
        /// Counterpart for reference types. A null reference writes no element; any non-null value,
        /// including an empty string, is passed to the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteNullableElementAsync<T>(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, T value, Func<XmlWriter, string, string, string, T, Task> callback) where T : class
        {
            if (value != null)
                await callback(writer, property, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
        }

        /// <summary>
        /// Each item becomes its own element through WriteObjectToElementAsync. A null item throws
        /// ArgumentNullException there after the earlier items have been fully written, leaving the
        /// output partial.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteObjectArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values) where T : class, IXmlSerialize
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteObjectToElementAsync);
        }

        /// <summary>
        /// The same loop with a caller-supplied writer per item, for classes that don't implement
        /// IXmlSerialize or need another layout. Null items are passed to the callback as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteObjectArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values, Func<XmlWriter, string, string, string, T, Task> callback) where T : class
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, callback);
        }

        /// <summary>
        /// Writes one complex element and hands the object the writer while that element is open.
        /// The object writes its attributes first and then its child content; the order matters
        /// because XmlWriter accepts attributes only before any content of the current element. The
        /// object must leave the writer at the depth it found it, because the end call closes
        /// whichever element is innermost.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteObjectToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T value) where T : IXmlSerialize
        {
            // Because the method is async, this throw becomes a faulted task before anything is
            // written.
            value = value ?? throw new ArgumentNullException(nameof(value));
            try 
            {
                await writer.WriteStartElementAsync(propertyPrefix, propertyName, propertyNamespace).ConfigureAwait(false);
                await value.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
                await value.WriteXmlElementsAsync(writer).ConfigureAwait(false);
                await writer.WriteEndElementAsync().ConfigureAwait(false); 
            }
            catch (Exception ex)
            {
                // The exception is printed to the console and rethrown with a bare throw, which
                // keeps the original stack trace. The element opened above stays unclosed, so the
                // output is incomplete after a failure.
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Invariant formatting writes sbyte.MinValue as "-128".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteSByteToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, sbyte value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per float.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteSingleArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<float> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteSingleToElementAsync);
        }

        /// <summary>
        /// ToXmlText sends floats to XmlConvert's float overload, which writes the round-trip form
        /// of the float itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteSingleToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, float value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Strings go straight to WriteIntinsicToElementAsync. Only the sequence is checked for
        /// null; a null item inside it fails as WriteIntinsicToElementAsync describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringArrayToElementAsync(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<string> values)
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteIntinsicToElementAsync);
        }

        /// <summary>
        /// Writes enum names instead of numbers, one sibling element per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringEnumArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values)
            where T : struct, IConvertible
        {
            return writer.WriteEnumerableToElementAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteStringEnumToElementAsync);
        }

        /// <summary>
        /// Writes the enum's ToString, which is its member name. A [Flags] value 3 combining Read =
        /// 1 and Write = 2 is written "Read, Write", and a value with no named member falls back to
        /// its number. ToString runs before the element is opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringEnumToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T value)
            where T : struct, IConvertible
        {
            return writer.WriteIntinsicToElementAsync(propertyName, propertyPrefix, propertyNamespace, value.ToString());
        }

        /// <summary>
        /// A null string fails only after its start element is open; SafeWriteStringToElementAsync
        /// is the variant that omits null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, string value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Stores the duration as whole seconds in an Int32 element. The cast truncates toward
        /// zero, so 90.9 seconds is written "90" and -1.5 seconds is written "-1". Sub-second parts
        /// are lost and can't be recovered when the value is read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteTimeSpanToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, TimeSpan value)
        {
            return writer.WriteInt32ToElementAsync(property, propertyPrefix, propertyNamespace, (int)value.TotalSeconds);
        }

        /// <summary>
        /// Writes one sibling element per TimeSpan, each as whole seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WritetTimeSpanArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<TimeSpan> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteTimeSpanToElementAsync);
        }

        /// <summary>
        /// Writes one sibling element per ushort.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt16ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<ushort> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt16ToElementAsync);
        }

        /// <summary>
        /// The text ranges from "0" to "65535".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt16ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, ushort value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt32ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<uint> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt32ToElementAsync);
        }

        /// <summary>
        /// The text ranges from "0" to "4294967295", with no sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt32ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, uint value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per ulong.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt64ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<ulong> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt64ToElementAsync);
        }

        /// <summary>
        /// The largest value is written "18446744073709551615".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUInt64ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, ulong value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Writes one sibling element per Uri; a null item fails inside
        /// WriteIntinsicToElementAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUriArrayElementToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<Uri> value)
        {
            return writer.WriteEnumerableToElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUriToElementAsync);
        }

        /// <summary>
        /// The Uri is converted to text by ToXmlText. A null Uri is not skipped here, unlike in
        /// SafeWriteUriToElementAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteUriToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, Uri value)
        {
            return writer.WriteIntinsicToElementAsync(property, propertyPrefix, propertyNamespace, value);
        }

        /// <summary>
        /// Passes the null test to Guard.Throw.ArgumentNullException along with the parameter name,
        /// then returns the string unchanged.
        /// </summary>
        private static string Verify(string value)
        {
            Guard.Throw.ArgumentNullException(value == null, nameof(value));
            return value;
        }

        /// <summary>
        /// Writes each array element as a sibling element through the callback, in index order. A
        /// null array throws ArgumentNullException through the returned task, and an empty array
        /// writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, 
            string propertyNamespace, T[] values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            values = values ?? throw new ArgumentNullException(nameof(values));

            foreach (var value in values)
            {
                await callback(writer, propertyName, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Flattens a jagged array by handing each row to the next-lower-rank overload. For
        /// example, {{1, 2}, {3}} writes three sibling elements "1", "2" and "3", and the row
        /// boundaries are not kept in the XML. A null row fails in that inner call after the
        /// earlier rows are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix,
            string propertyNamespace, T[][] values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            values = values ?? throw new ArgumentNullException(nameof(values));

            foreach (var array in values)
            {
                await writer.WriteArrayToElementAsync(propertyName, propertyPrefix, propertyNamespace, array, callback).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The three-rank version passes each slice to the two-rank overload, so all leaves end up
        /// as siblings under one name, outer index first.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix,
            string propertyNamespace, T[][][] values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            values = values ?? throw new ArgumentNullException(nameof(values));

            foreach (var array in values)
            {
                await writer.WriteArrayToElementAsync(propertyName, propertyPrefix, propertyNamespace, array, callback).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// The four-rank version recurses through the three-rank overload, with the same flattening
        /// and null rules at every level.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task WriteArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix,
            string propertyNamespace, T[][][][] values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            values = values ?? throw new ArgumentNullException(nameof(values));

            foreach (var array in values)
            {
                await writer.WriteArrayToElementAsync(propertyName, propertyPrefix, propertyNamespace, array, callback).ConfigureAwait(false);
            }
        }

        #region Safe Overloads

        /// <summary>
        /// A null BigInteger writes nothing; otherwise the value gets the hex form, e.g. 255 as
        /// "00FF".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteBigIntegerToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, BigInteger? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteBigIntegerToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing instead of failing; each bool is written as "true" or
        /// "false".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteBooleanArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<bool> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteBooleanToElementAsync);
        }

        /// <summary>
        /// Skips a null bool. False is still written as "false", so an absent value and false stay
        /// distinct.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteBooleanToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, bool? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteBooleanToElementAsync);
        }

        /// <summary>
        /// Uses WriteByteToElementAsync for each item, which gives the same decimal text as the
        /// plain byte-array writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteByteArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<byte> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteByteToElementAsync);
        }

        /// <summary>
        /// A null byte writes no element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteByteToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, byte? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteByteToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing; each timestamp keeps its offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDateTimeOffsetArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<DateTimeOffset> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteDateTimeOffsetToElementAsync);
        }

        /// <summary>
        /// A null timestamp writes no element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDateTimeOffsetToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, DateTimeOffset? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteDateTimeOffsetToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDecimalArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<decimal> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteDecimalToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDecimalToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, decimal? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteDecimalToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing; NaN and infinities inside it are still written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDoubleArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<double> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteDoubleToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteDoubleToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, double? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteDoubleToElementAsync);
        }

        /// <summary>
        /// Core of the Safe collection writers. A null sequence is treated like an empty one and
        /// writes nothing, whereas WriteEnumerableToElementAsync throws. Null items in a non-null
        /// sequence are still passed to the callback, so handling null items is up to the callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async static Task SafeWriteElementArrayAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values, Func<XmlWriter, string, string, string, T, Task> callback)
        {
            if(values != null)
            {
                foreach (var value in values)
                {
                    await callback(writer, propertyName, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Writes numeric enum values through WriteEnumToElementAsync. A negative value still
        /// throws OverflowException, but inside this async loop, so it arrives through the returned
        /// task after the earlier items are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteEnumArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values)
            where T : struct, IConvertible
        {
            return writer.SafeWriteElementArrayAsync(propertyName, propertyPrefix, propertyNamespace, values, AsyncXmlElementExtensions.WriteEnumToElementAsync);
        }

        /// <summary>
        /// Skips a null enum; a value that is present is written as its number.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteEnumToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T? value)
            where T : struct, IConvertible
        {
            return writer.WriteNullableElementAsync(propertyName, propertyPrefix, propertyNamespace, value, WriteEnumToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteGuidArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<Guid> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteGuidToElementAsync);
        }

        /// <summary>
        /// A null Guid writes no element; Guid.Empty is still written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteGuidToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, Guid? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteGuidToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt16ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<short> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteInt16ToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt16ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, short? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt16ToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt32ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<int> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteInt32ToElementAsync);
        }

        /// <summary>
        /// Skips a null int, while 0 is still written as "0", so absence and zero stay distinct.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt32ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, int? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt32ToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt64ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<long> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteInt64ToElementAsync);
        }

        /// <summary>
        /// A null long writes no element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteInt64ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, long? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteInt64ToElementAsync);
        }

        /// <summary>
        /// A null sequence is skipped, but a null item still throws ArgumentNullException from
        /// WriteObjectToElementAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteObjectArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values)
            where T : class, IXmlSerialize
        {
            return writer.SafeWriteElementArrayAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteObjectToElementAsync);
        }

        /// <summary>
        /// A null sequence is skipped, and each item goes to the caller's writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteObjectArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values, Func<XmlWriter, string, string, string, T, Task> callback)
            where T : class
        {
            return writer.SafeWriteElementArrayAsync(propertyName, propertyPrefix, propertyNamespace, values, callback);
        }

        /// <summary>
        /// Omits the element entirely for a null object, where WriteObjectToElementAsync would
        /// throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async static Task SafeWriteObjectToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T value)
            where T : IXmlSerialize
        {
            if (value != null)
            {
                await writer.WriteObjectToElementAsync(propertyName, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
            }                    
        }

        /// <summary>
        /// The null check runs before the caller's writer, so the callback only ever receives
        /// non-null objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public async static Task SafeWriteObjectToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T value, Func<XmlWriter, string, string, string, T, Task> callback)
            where T : class
        {
            if (value != null)
            {
                await callback(writer, propertyName, propertyPrefix, propertyNamespace, value).ConfigureAwait(false);
            }                
        }

        /// <summary>
        /// A null sbyte writes no element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteSByteToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, sbyte? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteSByteToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteSingleArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<float> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteSingleToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteSingleToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, float? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteSingleToElementAsync);
        }

        /// <summary>
        /// A null sequence is skipped, but a null string item inside it is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<string> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteIntinsicToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing; each item is written as its enum name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringEnumArrayToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, IEnumerable<T> values)
            where T : struct, IConvertible
        {
            return writer.SafeWriteElementArrayAsync(propertyName, propertyPrefix, propertyNamespace, values, WriteStringEnumToElementAsync);
        }

        /// <summary>
        /// A null enum writes no element; otherwise its member name is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringEnumToElementAsync<T>(this XmlWriter writer, string propertyName, string propertyPrefix, string propertyNamespace, T? value)
            where T : struct, IConvertible
        {
            return writer.WriteNullableElementAsync(propertyName, propertyPrefix, propertyNamespace, value, WriteStringEnumToElementAsync);
        }

        /// <summary>
        /// A null string writes no element, while an empty string still writes an element with no
        /// text, so a reader can tell the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, string value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteIntinsicToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing; each item is stored as whole seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteTimeSpanArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<TimeSpan> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteTimeSpanToElementAsync);
        }

        /// <summary>
        /// A null TimeSpan writes nothing; a value that is present is truncated to whole seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteTimeSpanToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, TimeSpan? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteTimeSpanToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt16ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<ushort> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt16ToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt16ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, ushort? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt16ToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt32ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<uint> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt32ToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt32ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, uint? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt32ToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt64ArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<ulong> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt64ToElementAsync);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUInt64ToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, ulong? value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUInt64ToElementAsync);
        }

        /// <summary>
        /// A null sequence writes nothing, but a null Uri inside it is not skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUriArrayToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, IEnumerable<Uri> value)
        {
            return writer.SafeWriteElementArrayAsync(property, propertyPrefix, propertyNamespace, value, WriteUriToElementAsync);
        }

        /// <summary>
        /// A null Uri writes no element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteUriToElementAsync(this XmlWriter writer, string property, string propertyPrefix, string propertyNamespace, Uri value)
        {
            return writer.WriteNullableElementAsync(property, propertyPrefix, propertyNamespace, value, WriteUriToElementAsync);
        }
        #endregion

        /// <summary>
        /// Adds an unprefixed attribute in no namespace, valued with the enum member name, to the
        /// element currently open. It must run after a start element and before any content of that
        /// element, or XmlWriter rejects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringEnumToAttributeAsync<T>(this XmlWriter writer, string propertyName, T value) where T : struct, Enum
            => writer.WriteAttributeStringAsync(null, propertyName, null, value.ToString());

        /// <summary>
        /// A missing value adds no attribute and returns an already completed task without touching
        /// the writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringEnumToAttributeAsync<T>(this XmlWriter writer, string propertyName, T? value) where T : struct, Enum
            => value.HasValue ? writer.WriteStringEnumToAttributeAsync(propertyName, value.Value) : Task.CompletedTask;

        /// <summary>
        /// Joins the enum names with a bare comma, so {Red, Blue} gives "Red,Blue". An empty
        /// sequence still writes the attribute, with an empty value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task WriteStringEnumArrayToAttributeAsync<T>(this XmlWriter writer, string propertyName, IEnumerable<T> values) where T : struct, Enum
            => writer.WriteAttributeStringAsync(null, propertyName, null, string.Join(",", values));

        /// <summary>
        /// Skips the attribute for a null sequence, while an empty but non-null sequence still
        /// writes an empty attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Task SafeWriteStringEnumArrayToAttributeAsync<T>(this XmlWriter writer, string propertyName, IEnumerable<T>? values) where T : struct, Enum
            => values != null ? writer.WriteStringEnumArrayToAttributeAsync(propertyName, values) : Task.CompletedTask;
    }
}
